/*
 * Builds the lookup documents, one class per kind of store record, each with a fixed Id, a Type
 * label and a schema version set in its constructor. A caller creates the document and passes
 * model records to FillFrom, which replaces Items with a projection into the stored shape. That
 * shape is either a SimpleIdNameLookup built from each record's id and its name or description, or
 * an object made by the record's own conversion method. The shared generic base starts Items as an
 * empty list and supplies an order-insensitive Equals, so two documents of the same shape can be
 * compared item by item.
 */
using System.Collections.Generic;
using Galtefen.JSMS.Business.Model;
using Galtefen.Charm.Objects.DTO.Customer;
using Galtefen.Charm.Objects.DTO.Invoice;
using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.Charm.Objects.Invoices;
using Galtefen.Charm.Objects.Lookups.Base;
using Galtefen.Charm.Objects.Products;
using System.Linq;
using Galtefen.JSMS.Business.Model.Lookups;
using Model = Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.Couch.LookupsSync
{
    public class ProvinceLookup : LookupsDoc<Model.Province, SimpleIdNameLookup>
    {
        /// <summary>
        /// Copied into SchemaVersion by the constructor, so every ProvinceLookup built here is
        /// tagged with version 1.
        /// </summary>
        public const int CurrentSchemaVersion = 1;
        public const string MyId = "lookup:province";

        public ProvinceLookup()
        {
            Type = "Lookup:Province";
            SchemaVersion = CurrentSchemaVersion;
            Id = MyId;
        }

        public override void FillFrom(IEnumerable<Model.Province> models)
        {
            // Items gets a deferred LINQ query, not a list: models is enumerated again, and fresh
            // lookup objects are built, every time Items is read (Count, Any, foreach,
            // serialization), so the source collection must stay usable until the document has
            // been written or compared.
            Items = models.Select(x => new SimpleIdNameLookup { Id = x.id, Name = x.name });
        }
    }

    public class CityLookupDoc : LookupsDoc<City, SimpleIdNameLookup>
    {
        public const int CurrentSchemaVersion = 1;
        public const string MyId = "lookup:city";
        public CityLookupDoc()
        {
            Type = "Lookup:City";
            SchemaVersion = CurrentSchemaVersion;
            Id = MyId;
        }
        public override void FillFrom(IEnumerable<City> models)
        {
            // Cities take their display Name from description rather than name, unlike provinces,
            // countries and states.
            Items = models.Select(x => new SimpleIdNameLookup { Id = x.id, Name = x.description });
        }
    }

    public class InternationalCityLookupDoc : LookupsDoc<CityInternational, SimpleIdNameLookup>
    {
        public const int CurrentSchemaVersion = 1;
        public const string MyId = "lookup:internationalCity";
        public InternationalCityLookupDoc()
        {
            Type = "Lookup:InternationalCity";
            SchemaVersion = CurrentSchemaVersion;
            Id = MyId;
        }
        public override void FillFrom(IEnumerable<CityInternational> models)
        {
            Items = models.Select(x => new SimpleIdNameLookup { Id = x.id, Name = x.description });
        }
    }
    public class CountryLookupDoc : LookupsDoc<Country, SimpleIdNameLookup>
    {
        public const int CurrentSchemaVersion = 1;
        public const string MyId = "lookup:country";
        public CountryLookupDoc()
        {
            Type = "Lookup:Country";
            SchemaVersion = CurrentSchemaVersion;
            Id = MyId;
        }
        public override void FillFrom(IEnumerable<Country> models)
        {
            Items = models.Select(x => new SimpleIdNameLookup { Id = x.id, Name = x.name });
        }
    }

    public class StateLookupDoc : LookupsDoc<Model.State, SimpleIdNameLookup>
    {
        public const int CurrentSchemaVersion = 1;
        public const string MyId = "lookup:state";

        public StateLookupDoc()
        {
            Type = "Lookup:State";
            SchemaVersion = CurrentSchemaVersion;
            Id = MyId;
        }

        public override void FillFrom(IEnumerable<Model.State> models)
        {
            Items = models.Select(x => new SimpleIdNameLookup { Id = x.id, Name = x.name });
        }
    }
    public class CustomerTaxTypeLookupDoc : LookupsDoc<CustomerTaxType, StoreCustomerTaxTypeDto>
    {
        /// <summary>
        /// Version 2 here, while the documents holding SimpleIdNameLookup items stay at 1.
        /// </summary>
        public const int CurrentSchemaVersion = 2;
        public const string MyId = "lookup:customerTaxType";
        public CustomerTaxTypeLookupDoc()
        {
            Type = "Lookup:CustomerTaxType";
            SchemaVersion = CurrentSchemaVersion;
            Id = MyId;
        }
        public override void FillFrom(IEnumerable<CustomerTaxType> models)
        {
            // Each entry is produced by the record's own AsCharmObject, so the stored fields
            // follow that conversion rather than anything chosen in this class.
            Items = models.Cast<CustomerTaxType>().Select(x => x.AsCharmObject());
        }
    }
    public class PhoneTypeLookupDoc : LookupsDoc<PhoneType, SimpleIdNameLookup>
    {
        public const int CurrentSchemaVersion = 1;
        public const string MyId = "lookup:phoneType";

        public PhoneTypeLookupDoc()
        {
            Type = "Lookup:PhoneType";
            SchemaVersion = CurrentSchemaVersion;
            Id = MyId;
        }

        public override void FillFrom(IEnumerable<PhoneType> models)
        {
            // Phone types, like cities, take Name from description.
            Items = models.Cast<PhoneType>().Select(x => new SimpleIdNameLookup { Id = x.id, Name = x.description });
        }
    }
    public class CustomerIdDocumentTypeLookupDoc : LookupsDoc<CustomerIdDocumentType, StoreCustomerIdDocumentTypeDto>
    {
        public const int CurrentSchemaVersion = 2;
        public const string MyId = "lookup:customerIdDocumentType";
        public CustomerIdDocumentTypeLookupDoc()
        {
            Type = "Lookup:CustomerIdDocumentType";
            SchemaVersion = CurrentSchemaVersion;
            Id = MyId;
        }
        public override void FillFrom(IEnumerable<CustomerIdDocumentType> models)
        {
            Items = models.Cast<CustomerIdDocumentType>().Select(x => x.AsCharmObject());
        }
    }
    public class TenderTypeLookupDoc : LookupsDoc<Model.TenderType, StoreTenderTypeDto>
    {
        public const int CurrentSchemaVersion = 1;
        public const string MyId = "lookup:tenderType";
        public TenderTypeLookupDoc()
        {
            Type = "Lookup:TenderType";
            SchemaVersion = CurrentSchemaVersion;
            Id = MyId;
        }
        public override void FillFrom(IEnumerable<Model.TenderType> models)
        {
            Items = models.Cast<Model.TenderType>().Select(x => x.AsCharmObject());
        }
    }
    public class OtherPaymentTypeLookupDoc : LookupsDoc<Model.OtherPaymentType, Charm.Objects.Invoices.OtherPaymentType>
    {
        public const int CurrentSchemaVersion = 1;
        public const string MyId = "lookup:otherPaymentType";
        public OtherPaymentTypeLookupDoc()
        {
            Type = "Lookup:OtherPaymentType";
            SchemaVersion = CurrentSchemaVersion;
            Id = MyId;
        }
        public override void FillFrom(IEnumerable<Model.OtherPaymentType> models)
        {
            // Expired payment types are not filtered out: every record is kept, with returnOnly
            // carried as IsForReturnsOnly and expired as IsExpired, so readers of the list must
            // check those flags themselves.
            Items = models.Select(x => new Charm.Objects.Invoices.OtherPaymentType
            {
                Id = x.id,
                Name = x.description,
                IsForReturnsOnly = x.returnOnly,
                IsExpired = x.expired
            });
        }
    }

    public class ProductLocationLookupDoc : LookupsDoc<Model.ProductLocation, Charm.Objects.Products.ProductLocation>
    {
        public const int CurrentSchemaVersion = 1;
        public const string MyId = "lookup:productLocation";
        public ProductLocationLookupDoc()
        {
            Type = "Lookup:ProductLocation";
            SchemaVersion = CurrentSchemaVersion;
            Id = MyId;
        }
        public override void FillFrom(IEnumerable<Model.ProductLocation> models)
        {
            // Locations are keyed by Gid instead of an integer id; SortOrder is only copied, and
            // Items keeps the input order of models.
            Items = models.Select(x => new Charm.Objects.Products.ProductLocation
            {
                Gid = x.Gid,
                Name = x.description,
                IsSellable = x.isSellable,
                IsReturnBin = x.returnBin,
                SortOrder = x.sortOrder
            });
        }
    }
    public class PromotionLookupDoc : LookupsDoc<Model.Store.Promotions.Promotion, StorePromotionDefinitionDto>
    {
        public const int CurrentSchemaVersion = 1;
        public const string MyId = "lookup:promotion";

        public PromotionLookupDoc()
        {
            Type = "Lookup:Promotion";
            SchemaVersion = CurrentSchemaVersion;
            Id = MyId;
        }

        public override void FillFrom(IEnumerable<Model.Store.Promotions.Promotion> models)
        {
            // Each promotion supplies its own stored definition through
            // GetPromotionDefinitionObject.
            Items = models.Select(x => x.GetPromotionDefinitionObject());
        }
    }

    /// <summary>
    /// Base for every lookup document: TModelType is the store record read from the model,
    /// TCouchType is the item shape held in Items.
    /// </summary>
    public abstract class LookupsDoc<TModelType, TCouchType> : CharmCouchDoc, System.IEquatable<LookupsDoc<TModelType, TCouchType>>
    {
        /// <summary>
        /// Derived classes replace Items wholesale from the given records rather than adding to the
        /// existing list.
        /// </summary>
        public abstract void FillFrom(IEnumerable<TModelType> models);

        protected LookupsDoc()
        {
            // Starts with an empty list so a new document has zero items instead of null; Equals
            // treats null Items as equal only to null Items.
            Items = new List<TCouchType>();
        }

        public IEnumerable<TCouchType> Items { get; set; }

        /// <summary>
        /// Compares item sets regardless of order, using each item type's own Equals; for example
        /// Items [A, B] and other.Items [B, A] are equal.
        /// </summary>
        public bool Equals(LookupsDoc<TModelType, TCouchType> other)
        {
            if (other == null)
                return false;
            if (other.Items == null && Items == null)
                return true;
            if (other.Items == null || Items == null)
                return false;
            // Count() enumerates both sequences, which for a deferred Items query runs the
            // projection once more on each side.
            if (other.Items.Count() != Items.Count())
                return false;

            // Each item only needs some match in other, not a matching number of copies: [A, A, B]
            // against [A, B, B] passes the count check (3 = 3) and every lookup, so the result is
            // true.
            foreach (var item in Items)
            {
                if (!other.Items.Any(i => i.Equals(item)))
                    return false;
            }

            return true;
        }
    }
}
