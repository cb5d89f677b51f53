/*
 * Invoice-line criteria for a package promotion, adding DiscountOrder and SelectionOrder to the
 * base quantity, total and product rules. Values can come from an interface DTO, from JSON through
 * FromJson, or be sent out as a PackageInvoiceDetailCriteriaDto. Changes to the two order
 * properties raise this class's own PropertyChanged event.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.Charm.Objects.Specs.Store.Filters;
using Galtefen.Charm.Objects.Specs.Store.Promotions;
using Galtefen.JSMS.Business.Annotations;

namespace Galtefen.JSMS.Business.Helpers.Filters.Products
{
    [TypeConverter(typeof(MyExpandableObjectConverter))]
    public class PackageInvoiceDetailCriteria: InvoiceDetailFilterCriteria, IPackageInvoiceDetailCriteria, IInvoiceDetailFilterCriteria, INotifyPropertyChanged {
        int _discountOrder;

        public int DiscountOrder {
            get { return _discountOrder; }
            set
            {
                // An unchanged value returns early, so handlers only hear of real changes.
                if (value == _discountOrder) return;
                _discountOrder = value;
                OnPropertyChanged();
            }
        }

        int _selectionOrder;

        public int SelectionOrder
        {
            get { return _selectionOrder; }
            set
            {
                if (value == _selectionOrder) return;
                _selectionOrder = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Builds a DTO from the current values, with the product filter converted by its own
        /// AsCharmObject.
        /// </summary>
        public PackageInvoiceDetailCriteriaDto AsCharmObject() {
            return new PackageInvoiceDetailCriteriaDto() {
                DiscountOrder = this.DiscountOrder,
                SelectionOrder = this.SelectionOrder,
                MinQuantity = this.MinQuantity,
                MinTotal = this.MinTotal,
                PurchaseProductFilterCriteria = this.PurchaseProductFilterCriteria.AsCharmObject()
            };
        }

        /// <summary>
        /// The base constructor copies MinQuantity, MinTotal and the product filter before the two
        /// order values are set.
        /// </summary>
        public PackageInvoiceDetailCriteria(IPackageInvoiceDetailCriteria dto) : base(dto) {
            this.DiscountOrder = dto.DiscountOrder;
            this.SelectionOrder = dto.SelectionOrder;
        }

        /// <summary>
        /// Json.NET uses this parameterless constructor when FromJson deserializes.
        /// </summary>
        public PackageInvoiceDetailCriteria() {

        }

        public static PackageInvoiceDetailCriteria FromJson(string json) {
            // No type names are read from the JSON, and numbers are parsed with the invariant
            // culture, so a decimal point is always ".".
            var settings = new Newtonsoft.Json.JsonSerializerSettings {TypeNameHandling = Newtonsoft.Json.TypeNameHandling.None,
                Culture = System.Globalization.CultureInfo.InvariantCulture
            };
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PackageInvoiceDetailCriteria>(json, settings);
        }

        /// <summary>
        /// This event hides the base event: handlers attached through an
        /// InvoiceDetailFilterCriteria reference go to the base event, which this class's
        /// OnPropertyChanged does not raise.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected new virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
