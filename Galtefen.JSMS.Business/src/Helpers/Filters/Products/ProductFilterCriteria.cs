/*
 * Holds one product filter setting and decides whether a style number and vendor name pass it.
 * IsMatch branches on Type: AllProducts and NoProducts give fixed answers, AdvancedFilter combines
 * the include and exclude definition lists, and the remaining types test SimpleFilterCriteria
 * against the style number. AsCharmObject, UpdateFromCharmObject and FromJson convert to and from
 * the DTO and JSON forms. Name and Type raise PropertyChanged for binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.Charm.Objects.Specs.Store.Filters;

namespace Galtefen.JSMS.Business.Helpers.Filters.Products
{
    // this should be all you need to access a product filter
    // that could be complex
    [TypeConverter(typeof(MyExpandableObjectConverter))]
    public class ProductFilterCriteria : IProductFilterCriteria, INotifyPropertyChanged
    {
        /// <summary>
        /// Applies only to IncludeFilters in advanced mode; exclude filters always reject on any
        /// single match.
        /// </summary>
        public bool AllMustMatch { get; set; }


        private string _name;

        public string Name
        {
            get { return _name; }
            set
            {
                // Skipping equal values keeps PropertyChanged from firing when nothing changed.
                if (value == _name)
                {
                    return;
                }
                _name = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// With this default and empty lists, a new instance matches every product: includes count
        /// as matched and excludes as unmatched.
        /// </summary>
        private ProductFilterCriteriaType _type = ProductFilterCriteriaType.AdvancedFilter;
        public ProductFilterCriteriaType Type
        {
            get { return _type; }
            set
            {
                if (value == _type)
                {
                    return;
                }
                _type = value;
                OnPropertyChanged();
                // TypeName is computed from Type through ToString, so listeners bound to it need
                // their own notice.
                OnPropertyChanged("TypeName");
            }
        }

        // used only to search by a simple strings like a prefix,
        // list of styles or regex
        public string SimpleFilterCriteria { get; set; } // list of styles or prefix

        /// <summary>
        /// Each instance starts with a fresh Guid until UpdateFromCharmObject or deserialized JSON
        /// overwrites it.
        /// </summary>
        public Guid Gid { get; set; } = Guid.NewGuid();

        public override string ToString()
        {
            // Display labels per type; a value outside these cases falls back to the class name.
            switch (Type)
            {
                case ProductFilterCriteriaType.StyleNumberList:
                    return "List of Style Numbers";
                case ProductFilterCriteriaType.StylePrefix:
                    return "List of Prefixes";
                case ProductFilterCriteriaType.StyleNumberRegex:
                    return "Regex Filter";
                case ProductFilterCriteriaType.AdvancedFilter:
                    return "Advanced Filter";
                case ProductFilterCriteriaType.AllProducts:
                    return "All Products";
                case ProductFilterCriteriaType.NoProducts:
                    return "NO Products";
                default:
                    return base.ToString();
            }
        }

        /// <summary>
        /// Hidden from property grids because it only restates Type.
        /// </summary>
        [Browsable(false)]
        public string TypeName => ToString();

        /// <summary>
        /// UpdateFromCharmObject replaces these lists with new ones rather than editing them, so
        /// held references go stale.
        /// </summary>
        public List<ProductFilterDefinition> IncludeFilters { get; set; } = new List<ProductFilterDefinition>();
        public List<ProductFilterDefinition> ExcludeFilters { get; set; } = new List<ProductFilterDefinition>();

        #region Serializable

        public ProductFilterCriteria()
        {
        }

        public ProductFilterCriteria(IProductFilterCriteria dto)
        {
            UpdateFromCharmObject(dto);
        }

        #endregion

        public bool IsMatch(string styleNumber, string vendorName)
        {
            // An undefined value, such as an out-of-range integer cast to the enum, is reset
            // through the setter, so matching can raise PropertyChanged.
            if (!Enum.IsDefined(typeof(ProductFilterCriteriaType), Type))
            {
                Type = ProductFilterCriteriaType.AdvancedFilter;
            }

            if (Type == ProductFilterCriteriaType.AllProducts)
            {
                return true;
            }

            if (Type == ProductFilterCriteriaType.NoProducts)
            {
                return false;
            }

            if (Type == ProductFilterCriteriaType.AdvancedFilter)
            {
                // Example: two include filters where only the first matches give true with
                // AllMustMatch false and false with it true; an empty include list passes
                // everything.
                var includeIsMatch =
                    IncludeFilters.Any()
                        ? (AllMustMatch
                            ? IncludeFilters.All(f => f.IsMatch(styleNumber, vendorName))
                            : IncludeFilters.Any(f => f.IsMatch(styleNumber, vendorName)))
                        : true;

                // Any one matching exclude filter rejects the product, even if it was included.
                var excludeIsMatch =
                    ExcludeFilters.Any() ? ExcludeFilters.Any(f => f.IsMatch(styleNumber, vendorName)) : false;

                return includeIsMatch && !excludeIsMatch;
            }
            // Only the non-advanced types reach here; vendorName is not used on this path.
            var stringFilter = new StringFilterDefinition { FilterString = SimpleFilterCriteria };

            if (Type == ProductFilterCriteriaType.StylePrefix)
            {
                stringFilter.Type = FilterTypes.StartsWith;
            }

            if (Type == ProductFilterCriteriaType.StyleNumberList)
            {
                stringFilter.Type = FilterTypes.EqualsAnyInList;
            }
            if (Type == ProductFilterCriteriaType.StyleNumberRegex)
            {
                stringFilter.Type = FilterTypes.RegexMatch;
            }

            return stringFilter.IsMatch(styleNumber);
        }

        /// <summary>
        /// The filter lists are projected into new lists, so changes to the DTO lists do not reach
        /// this instance.
        /// </summary>
        public ProductFilterCriteriaDto AsCharmObject()
        {
            return new ProductFilterCriteriaDto()
            {
                AllMustMatch = this.AllMustMatch,
                ExcludeFilters = this.ExcludeFilters.Select(x => x.AsCharmObject()).ToList(),
                IncludeFilters = this.IncludeFilters.Select(x => x.AsCharmObject()).ToList(),
                Type = this.Type,
                SimpleFilterCriteria = this.SimpleFilterCriteria,
                Name = this.Name,
                Gid = this.Gid
            };
        }

        /// <summary>
        /// Type, Name and the lists go through their setters, so listeners see PropertyChanged for
        /// each changed property.
        /// </summary>
        public void UpdateFromCharmObject(IProductFilterCriteria dto)
        {
            AllMustMatch = dto.AllMustMatch;
            Type = dto.Type;
            SimpleFilterCriteria = dto.SimpleFilterCriteria;
            ExcludeFilters = dto.ExcludeFilters.Select(x => new ProductFilterDefinition(x)).ToList();
            IncludeFilters = dto.IncludeFilters.Select(x => new ProductFilterDefinition(x)).ToList();
            Name = dto.Name;
            Gid = dto.Gid;
        }

        /// <summary>
        /// TypeNameHandling.None stops the JSON from choosing concrete types, and the invariant
        /// culture keeps number and date parsing the same on every machine.
        /// </summary>
        public static ProductFilterCriteria FromJson(string json)
        {
            var settings = new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.None,
                Culture = CultureInfo.InvariantCulture
            };
            return JsonConvert.DeserializeObject<ProductFilterCriteria>(json, settings);
        }

        public static ProductFilterCriteria ForStyleNumbersBeginningWith(string prefix)
        {
            // Type keeps its AdvancedFilter default, so the single include filter alone decides
            // the match, whatever AllMustMatch is.
            return new ProductFilterCriteria() { IncludeFilters = { ProductFilterDefinition.ForStyleNumbersBeginningWith(prefix) } };
        }

        public static ProductFilterCriteria AllProducts()
        {
            return new ProductFilterCriteria() { Type = ProductFilterCriteriaType.AllProducts };
        }

        /// <summary>
        /// Exposes the lists read-only through the interface, while the public List properties stay
        /// writable.
        /// </summary>
        IEnumerable<IProductFilterDefinition> IProductFilterCriteria.IncludeFilters => IncludeFilters;
        IEnumerable<IProductFilterDefinition> IProductFilterCriteria.ExcludeFilters => ExcludeFilters;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name when none is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns true only when the value differed and the event was raised.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
