/*
 * Stores a store product as an XPO persistent object: scalar values are saved through
 * SetPropertyValue, and related data such as price levels, inventory, categories, classifications,
 * images, group members and kit members are XPO association collections read from the same
 * Session. The pricing helpers look up per-level prices in priceLevelDetails and fall back to the
 * base price. UpdatePriceWithTax works out the tax-inclusive fields from price and suggestedRetail
 * using a lazily resolved ITaxCalculator. OnSaving refreshes those fields, calls the base class,
 * and then renumbers web images. AsCharmObject flattens the product and eight child collections
 * into a StoreProductDto, and GetPropertiesThatShouldBePreFetched lists those same eight
 * collections so a caller can load them before that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.DataAccess;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Web;
using Galtefen.JSMS.Business.Model.Base;
using System.ComponentModel;
using Galtefen.Charm.Common.TaxCalculation;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Dto;
using Galtefen.JSMS.Business.Services.Business.Model;

namespace Galtefen.JSMS.Business.Model
{
    [Persistent("Product")]
    [OptimisticLocking(false)]
    public partial class Product : ReplicatedEntityBO, ICouchReplicatedByGid, IRepV3RootEntityReplicatedToSlave<StoreProductDto>, IRepV3EntityReplicatedToSlave
    {
        /// <summary>
        /// Kept null until the TaxCalculator getter first resolves it, unless a caller injects one
        /// through the setter first.
        /// </summary>
        private ITaxCalculator _taxCalculator;
        /// <summary>
        /// Kept null until the myDataHelper getter first asks ProductDataProvider for an instance
        /// bound to this object's Session.
        /// </summary>
        private IProductDataProvider _myDataHelper;
        private string _styleNumber;
        private string _title;
        private string _description;
        private Decimal _cost;
        private Decimal _price;
        private Decimal _suggestedRetail;
        private Decimal _appraisal;
        private string _bin;
        private bool _webVisible;
        private DateTime _inventoryReplicatedTime;
        private int _webQuantity;
        private string _webKeywords;
        private string _webClassification;
        private string _webMetaText;
        private string _webTitle;
        private string _webMetaDescription;
        private ProductDepartment _department;
        private ProductVendor _vendor;
        private ProductType _productType;
        private ProductWebQuantity _productWebQuantity;
        private string _leadTime;
        private bool _serialized = false;
        private string _vendorSku;
        private Decimal _vendorCost;
        private string _groupOptionName;
        private Double _weight;
        private Product _group;
        private string _groupValue;
        /// <summary>
        /// New products start as active and as taxable on the main tax, but not on the secondary
        /// tax.
        /// </summary>
        private bool _active = true;
        private bool _taxable = true;
        private bool _taxable2 = false;
        private Nullable<DateTime> _lastMatchAttempt;
        private Nullable<bool> _lastMatchSuccess;
        private bool _isCloudManaged = false;
        private Nullable<DateTime> _cloudRevTime;


        /// <summary>
        /// These four values are derived rather than entered: UpdatePriceWithTax rewrites them from
        /// price, suggestedRetail and the two Taxable flags each time the object is saved.
        /// </summary>
        private Decimal _priceWithTax;
        private Decimal _taxAmount;
        private Decimal _taxAmount2;
        private Decimal _suggestedRetailWithTax;

        private bool _usesExternalPrice;
        private string _externalItemNumber;
        private int _externalQuantity;
        private Nullable<DateTime> _externalQuantityDate;
        private string _ean;
        private string _release;
        private bool _variablePricing = false;
        private FeeType? _feeType;

        public Product(Session xpoSession)
            : base(xpoSession)
        {
            // A new product starts as a plain Product type; ValidateForSaving applies the group
            // rules only after this is changed to Group.
            productType = ProductType.Product;
            
        }

        /// <summary>
        /// Explicit interface mapping so the replication contract reads and writes the same Gid
        /// value the base entity holds.
        /// </summary>
        Guid ICouchReplicatedByGid.gid
        {
            get
            {
                return this.Gid;
            }
            set
            {
                this.Gid = value;
            }
        }


        [Association("ProductProductKitMember")]
        public XPCollection<ProductKitMember> ProductKitMembers
        {
            get
            {
                return GetCollection<ProductKitMember>("ProductKitMembers");
            }
        }

        [NonPersistent]
        public ITaxCalculator TaxCalculator
        {
            get
            {
                // Resolved on first use, not in the constructor, so a test or caller can assign a
                // calculator before any tax is computed.
                if (_taxCalculator == null)
                {
                    _taxCalculator = ServiceLocator.Resolve<ITaxCalculator>();
                }
                return _taxCalculator;
            }
            set
            {
                _taxCalculator = value;
            }
        }

        /// <summary>
        /// Returns the product's sale price for a price level, falling back to the base price. For
        /// example, with price 100 and a detail for level A that has SalesPrice 90, level A gives
        /// 90. A level with no detail, or with a null SalesPrice, gives 100.
        /// </summary>
        public Decimal GetSalesPriceForLevel(PriceLevel pvl)
        {
            Decimal? checkedLevelPrice = null;

            // A missing level means the customer has no special pricing, so the base price
            // applies.
            if (pvl == null)
            {

                return price;
            }

            // Only the first detail row for the level is used; any later rows for the same level
            // are ignored.
            PriceLevelDetail detail = priceLevelDetails.FirstOrDefault(pld => pld.PriceLevel == pvl);

            if (detail != null)
                checkedLevelPrice = detail.SalesPrice;


            if (checkedLevelPrice != null)
            {
                return Convert.ToDecimal(checkedLevelPrice);
            }

            else
            {
                return price;
            }
        }

        /// <summary>
        /// Looks up SuggestedRetail on the first price-level detail that matches the given level,
        /// using the null-conditional operator so that a missing detail and a null value are
        /// handled the same way.
        /// </summary>
        public Decimal GetSuggestedRetailForLevel(PriceLevel pvl)
        {
            if (pvl == null)
            {

                return price;
            }

            Decimal? checkedLevelPrice = priceLevelDetails.FirstOrDefault(pld => pld.PriceLevel == pvl)?.SuggestedRetail;


            if (checkedLevelPrice != null)
            {
                return Convert.ToDecimal(checkedLevelPrice);
            }

            else
            {
                return price;
            }
        }

        /// <summary>
        /// Builds a list for selection controls: one placeholder entry, followed by a copy of every
        /// classification option in the Session. The result therefore always has one more item than
        /// there are stored options.
        /// </summary>
        public List<FakeProductClassificationOption> GetAllClassificationsOptions()
        {
            List<ProductClassificationOption> options = Session.Query<ProductClassificationOption>().ToList();
            List<FakeProductClassificationOption> fakeOptions = new List<FakeProductClassificationOption>();

            // Placeholder entry with id and classification id of -1 and an empty Value, so a
            // control can show a blank choice that matches no stored option.
            FakeProductClassificationOption fake = new FakeProductClassificationOption();
            fake.id = -1;
            fake.productClassificationId = -1;
            fake.Value = "";
            fakeOptions.Add(fake);

            // Each stored option is copied into a new plain object, so the list returned holds no
            // live XPO objects.
            foreach (ProductClassificationOption option in options)
            {
                FakeProductClassificationOption fakeOption = new FakeProductClassificationOption();
                fakeOption.CopyFrom(option);
                fakeOptions.Add(fakeOption);
            }

            return fakeOptions;
        }


        /// <summary>
        /// One side of a self-reference: members point to their group product through the groupId
        /// column that the group property maps.
        /// </summary>
        [Association("ProductGroupMembers", typeof(Product))]
        public XPCollection<Product> groupMembers
        {
            get { return GetCollection<Product>("groupMembers"); }
        }

        /// <summary>
        /// Stored in the groupId column; setting it on a member also places that member in the
        /// group's groupMembers collection, because both ends share the ProductGroupMembers
        /// association.
        /// </summary>
        [Persistent("groupId"), Association("ProductGroupMembers")]
        public Product group
        {
            get { return _group; }
            set { SetPropertyValue("group", ref _group, value); }
        }

        public string groupValue
        {
            get { return _groupValue; }
            set { SetPropertyValue("groupValue", ref _groupValue, value); }
        }

        /// <summary>
        /// Aggregated child collections, like this one, are deleted by XPO together with the
        /// product that owns them.
        /// </summary>
        [Association("ProductAttributeOptions"), Aggregated]
        public XPCollection<ProductProductAttributeOption> AttributeOptions
        {
            get { return GetCollection<ProductProductAttributeOption>("AttributeOptions"); }
        }

        /// <summary>
        /// Read by both GetSalesPriceForLevel and GetSuggestedRetailForLevel; it holds one or more
        /// override rows per price level.
        /// </summary>
        [Association("ProductPriceLevelDetails")]
        public XPCollection<PriceLevelDetail> priceLevelDetails
        {
            get { return GetCollection<PriceLevelDetail>("priceLevelDetails"); }
        }

        [Association("ProductProductWebQuantity")]
        public XPCollection<ProductWebQuantity> productWebQuantity
        {
            get { return GetCollection<ProductWebQuantity>("productWebQuantity"); }
        }

        [Association("ProductProductImages", typeof(ProductImage)), Aggregated]
        public XPCollection<ProductImage> productImages
        {
            get { return GetCollection<ProductImage>("productImages"); }
        }

        [Association("ProductProductStyleNumberHistory", typeof(ProductStyleNumberHistory)), Aggregated]
        public XPCollection<ProductStyleNumberHistory> productOldStyleNumbers
        {
            get { return GetCollection<ProductStyleNumberHistory>("productOldStyleNumbers"); }
        }

        [Association("ProductProductInventoryLog", typeof(ProductInventoryLog)), Aggregated]
        public IList<ProductInventoryLog> productInventoryLog
        {
            get { return GetList<ProductInventoryLog>("productInventoryLog"); }
        }

        [Association("ProductProductSerialNumber", typeof(ProductSerialNumber)), Aggregated]
        public XPCollection<ProductSerialNumber> productSerialNumbers
        {
            get { return GetCollection<ProductSerialNumber>("productSerialNumbers"); }
        }

        [Association("ProductProductInventoryHistory", typeof(ProductInventoryHistory))]
        public XPCollection<ProductInventoryHistory> productInventoryHistory
        {
            get { return GetCollection<ProductInventoryHistory>("productInventoryHistory"); }
        }

        [Association("ProductCurrentProductInventory", typeof(CurrentProductInventory))]
        public XPCollection<CurrentProductInventory> currentProductInventory
        {
            get { return GetCollection<CurrentProductInventory>("currentProductInventory"); }
        }

        /// <summary>
        /// Many-to-many link whose join table is named after the association; AssignCategories
        /// keeps it in step with a list of category ids.
        /// </summary>
        [Association("ProductProductCategory", typeof(ProductCategory), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<ProductCategory> productCategories
        {
            get { return GetCollection<ProductCategory>("productCategories"); }
        }

        /// <summary>
        /// This property and productsSuggesting are the two ends of one self-referencing
        /// many-to-many association, so adding B to A's suggestedProducts makes A appear in B's
        /// productsSuggesting.
        /// </summary>
        [Association("ProductSuggestedProducts", typeof(Product), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<Product> suggestedProducts
        {
            get { return GetCollection<Product>("suggestedProducts"); }
        }

        [Association("ProductSuggestedProducts", typeof(Product), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<Product> productsSuggesting
        {
            get { return GetCollection<Product>("productsSuggesting"); }
        }

        /// <summary>
        /// As with the suggestion pair, relatedProducts and productsRelated are the two directions
        /// of one shared join table.
        /// </summary>
        [Association("ProductRelatedProducts", typeof(Product), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<Product> relatedProducts
        {
            get { return GetCollection<Product>("relatedProducts"); }
        }

        [Association("ProductRelatedProducts", typeof(Product), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<Product> productsRelated
        {
            get { return GetCollection<Product>("productsRelated"); }
        }

        /// <summary>
        /// Exposed as IList through GetList rather than as an XPCollection, but it is still an
        /// aggregated association.
        /// </summary>
        [Association("product_levels", typeof(ProductProductLocationLevel)), Aggregated]
        public IList<ProductProductLocationLevel> productLocationLevels
        {
            get { return GetList<ProductProductLocationLevel>("productLocationLevels"); }
        }

        [Association("ProductWebCategoryProductLink"), Aggregated]
        public XPCollection<WebCategoryProductLink> webCategoryProductLinks
        {
            get { return GetCollection<WebCategoryProductLink>("webCategoryProductLinks"); }
        }

        [Association("ProductExternalInventory"), Aggregated]
        public XPCollection<ProductExternalLocationInventory> externalInventory
        {
            get { return GetCollection<ProductExternalLocationInventory>("externalInventory"); }
        }

        [Association("ProductClassifications"), Aggregated]
        public XPCollection<ProductClassificationValue> Classifications
        {
            get { return GetCollection<ProductClassificationValue>("Classifications"); }
        }

        [Association("ProductWebImages"), Aggregated]
        public XPCollection<ProductWebImage> WebImages
        {
            get { return GetCollection<ProductWebImage>("WebImages"); }
        }

        /// <summary>
        /// what we paid the wholesaler for this item
        /// </summary>
        public Decimal vendorCost
        {
            get { return _vendorCost; }
            set { SetPropertyValue("vendorCost", ref _vendorCost, value); }
        }

        /// <summary>
        /// the weight of the piece
        /// </summary>
        public double weight
        {
            get { return _weight; }
            set { SetPropertyValue("weight", ref _weight, value); }
        }

        /// <summary>
        /// the bin that we store this inventory in
        /// </summary>
        public string bin
        {
            get { return _bin; }
            set { SetPropertyValue("bin", ref _bin, value); }
        }



        /// <summary>
        /// this is the attribute name for the kind of option that will be show for this group
        /// </summary>
        public String groupOptionName
        {
            get { return _groupOptionName; }
            set { SetPropertyValue("groupOptionName", ref _groupOptionName, value); }
        }

        /// <summary>
        /// the latest sku of this item from the wholesaler
        /// </summary>
        public String vendorSku
        {
            get { return _vendorSku; }
            set { SetPropertyValue("vendorSku", ref _vendorSku, value); }
        }

        /// <summary>
        /// is the item taxable based on the settings
        /// </summary>
        public bool Taxable
        {
            get { return _taxable; }
            set { SetPropertyValue("Taxable", ref _taxable, value); }
        }

        public bool Taxable2
        {
            get { return _taxable2; }
            set { SetPropertyValue("Taxable2", ref _taxable2, value); }
        }

        /// <summary>
        /// does this inventory item uses serialization or not
        /// </summary>
        public bool serialized
        {
            get { return _serialized; }
            set { SetPropertyValue("serialized", ref _serialized, value); }
        }

        /// <summary>
        /// is this product active or not
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set { SetPropertyValue("Active", ref _active, value); }
        }

        /// <summary>
        /// this is the style number, SKU, whatever you call it
        /// </summary>

        [Size(30), Indexed(Name = "ProductStyleNumberIDX", Unique = true)]
        public string styleNumber
        {
            get { return _styleNumber; }
            // Style numbers are stored in upper case, so "ab-12" is saved as "AB-12" and the
            // unique index compares upper-case values; null passes through unchanged.
            set { SetPropertyValue("styleNumber", ref _styleNumber, value == null ? null : value.ToUpper()); }
        }

        /// <summary>
        /// last time we got inventory replication info from somewhere
        /// </summary>
        public DateTime inventoryReplicatedTime
        {
            get { return _inventoryReplicatedTime; }
            set { SetPropertyValue("inventoryReplicatedTime", ref _inventoryReplicatedTime, value); }
        }

        public Nullable<DateTime> LastMatchAttempt
        {
            get { return _lastMatchAttempt; }
            set { SetPropertyValue("LastMatchAttempt", ref _lastMatchAttempt, value); }
        }


        public Nullable<Boolean> LastMatchSuccess
        {
            get { return _lastMatchSuccess; }
            set { SetPropertyValue("LastMatchSuccess", ref _lastMatchSuccess, value); }
        }

        public bool IsCloudManaged
        {
            get { return _isCloudManaged; }
            set
            {
                SetPropertyValue("IsCloudManaged", ref _isCloudManaged, value);
            }
        }

        public Nullable<DateTime> CloudRevTime
        {
            get { return _cloudRevTime; }
            set { SetPropertyValue("CloudRevTime", ref _cloudRevTime, value); }
        }

        [Size(80)]
        public string title
        {
            get { return _title; }
            set { SetPropertyValue("title", ref _title, value); }
        }

        [Size(80)]
        public string WebTitle
        {
            get { return _webTitle; }
            set { SetPropertyValue("WebTitle", ref _webTitle, value); }
        }

        [Size(4000)]
        public string WebDescription
        {
            // WebDescription is stored in the _webMetaDescription field, while WebMetaDescription
            // below uses _webMetaText.
            get { return _webMetaDescription; }
            set { SetPropertyValue("WebDescription", ref _webMetaDescription, value); }
        }

        [Size(4000)]
        public string WebKeywords
        {
            get { return _webKeywords; }
            set { SetPropertyValue("WebKeywords", ref _webKeywords, value); }
        }

        [Size(4000)]
        public string WebMetaDescription
        {
            get { return _webMetaText; }
            set { SetPropertyValue("WebMetaDescription", ref _webMetaText, value); }
        }

        [Size(4000)]
        public string WebClassification
        {
            get { return _webClassification; }
            set { SetPropertyValue("WebClassification", ref _webClassification, value); }
        }

        [Size(4000)]
        public string description
        {
            get { return _description; }
            set { SetPropertyValue("description", ref _description, value); }
        }

        public Decimal cost
        {
            get { return _cost; }
            set { SetPropertyValue("cost", ref _cost, value); }
        }

        /// <summary>
        /// The base selling price; it is the fallback for both per-level lookups and the input to
        /// UpdatePriceWithTax.
        /// </summary>
        public Decimal price
        {
            get { return _price; }
            set { SetPropertyValue("price", ref _price, value); }
        }
        /// <summary>
        /// Written by UpdatePriceWithTax on save; a value set here by hand is replaced the next
        /// time the product is saved.
        /// </summary>
        public Decimal PriceWithTax
        {
            get { return _priceWithTax; }
            set { SetPropertyValue("PriceWithTax", ref _priceWithTax, value); }
        }

        public Decimal TaxAmount
        {
            get { return _taxAmount; }
            set { SetPropertyValue("TaxAmount", ref _taxAmount, value); }
        }

        public Decimal TaxAmount2
        {
            get { return _taxAmount2; }
            set { SetPropertyValue("TaxAmount2", ref _taxAmount2, value); }
        }
        

        public Decimal suggestedRetail
        {
            get { return _suggestedRetail; }
            set { SetPropertyValue("suggestedRetail", ref _suggestedRetail, value); }
        }

        public Decimal SuggestedRetailWithTax
        {
            get { return _suggestedRetailWithTax; }
            set { SetPropertyValue("SuggestedRetailWithTax", ref _suggestedRetailWithTax, value); }
        }

        public Decimal Appraisal
        {
            get { return _appraisal; }
            set { SetPropertyValue("Appraisal", ref _appraisal, value); }
        }


        [DefaultValue(true)]
        public bool webVisible
        {
            get { return _webVisible; }
            set { SetPropertyValue("webVisible", ref _webVisible, value); }
        }

        /// <summary>
        /// Cast by numeric value to the Charm ProductType enum in AsCharmObject, so both enums must
        /// keep matching underlying values.
        /// </summary>
        public ProductType productType
        {
            get { return _productType; }
            set { SetPropertyValue("productType", ref _productType, value); }
        }

        /// <summary>
        /// Both vendor and department are optional references; AsCharmObject sends null ids when
        /// they are not set.
        /// </summary>
        [Association("ProductProductVendor", typeof(ProductVendor))]
        public ProductVendor vendor
        {
            get { return _vendor; }
            set { SetPropertyValue("vendor", ref _vendor, value); }
        }

        [Association("ProductProductDepartment", typeof(ProductDepartment))]
        public ProductDepartment department
        {
            get { return _department; }
            set { SetPropertyValue("department", ref _department, value); }
        }


        public int webQuantity
        {
            get { return 0; }
            set { }
        }

        public string LeadTime
        {
            get { return _leadTime; }
            set
            {
                SetPropertyValue("LeadTime", ref _leadTime, value);

            }
        }

        public bool UsesExternalPrice
        {
            get { return _usesExternalPrice; }
            set { SetPropertyValue("UsesExternalPrice", ref _usesExternalPrice, value); }
        }

        public string ExternalItemNumber
        {
            get { return _externalItemNumber; }
            set { SetPropertyValue("ExternalItemNumber", ref _externalItemNumber, value); }
        }

        public int ExternalQuantity
        {
            get { return _externalQuantity; }
            set { SetPropertyValue("ExternalQuantity", ref _externalQuantity, value); }
        }

        public Nullable<DateTime> ExternalQuantityDate
        {
            get { return _externalQuantityDate; }
            set { SetPropertyValue("ExternalQuantityDate", ref _externalQuantityDate, value); }
        }

        public string ean
        {
            get { return _ean; }
            set
            {
                SetPropertyValue("ean", ref _ean, value);

            }
        }

        public string release
        {
            get { return _release; }
            set
            {
                SetPropertyValue("release", ref _release, value);

            }
        }

        public bool VariablePricing
        {
            get { return _variablePricing; }
            set { SetPropertyValue("VariablePricing", ref _variablePricing, value); }
        }

        public FeeType? FeeType
        {
            get { return _feeType; }
            set
            {
                SetPropertyValue("FeeType", ref _feeType, value);

            }
        }
        /// <summary>
        /// Calculated on each read and never stored: it adds up positive on-hand and positive
        /// reserved quantities across all current inventory rows.
        /// </summary>
        [NonPersistent]
        public int Quantity
        {
            get
            {
                // Rows with zero or negative on-hand are skipped, so a location that is short
                // cannot reduce the total. For example, on-hand values of 5 and -2 give 5, not 3.
                int quantityAvailableForShipment =
                    (from cp in currentProductInventory
                     where cp.qtyOnHand > 0
                     select cp.qtyOnHand).Sum();

                // Reserved quantities are filtered the same way, so only positive reservations
                // count.
                int quantityThatWillBeKit =
                    (from cp in currentProductInventory
                     where cp.qtyOnHandReserved > 0
                     select cp.qtyOnHandReserved).Sum();

                // With on-hand 5 at one location, -2 at another and 1 reserved, the result is 5 +
                // 1 = 6.
                return quantityThatWillBeKit + quantityAvailableForShipment;
            }
        }

        /// <summary>
        /// Created on first use for this object's Session; updateLinks relies on it to find the web
        /// categories that should apply.
        /// </summary>
        [NonPersistent]
        public IProductDataProvider myDataHelper
        {
            get
            {
                if (_myDataHelper == null)
                {
                    _myDataHelper = ProductDataProvider.getInstance(this.Session);
                }
                return _myDataHelper;
            }
            set { _myDataHelper = value; }
        }

        /// <summary>
        /// Builds one entry per classification so an editor can show every classification, filled
        /// in or not. The classifications already set on the product come first, with their chosen
        /// option values. Classifications that have no value yet follow, with Value set to null.
        /// </summary>
        public List<ProductClassificationValueClass> CreateClassificationPlaceholders()
        {
            List<ProductClassificationValueClass> result = new List<ProductClassificationValueClass>();

            // A product that holds two values for the same classification produces two entries
            // here.
            foreach (ProductClassificationValue classificationValue in Classifications)
            {
                ProductClassificationValueClass classification = new ProductClassificationValueClass();
                classification.productClassificationId = classificationValue.ProductClassification.id;
                classification.productId = id;
                classification.Title = classificationValue.ProductClassification.Title;
                classification.Value = classificationValue.ProductClassificationOption.Value;

                result.Add(classification);
            }

            // Queries every classification in the Session and adds only those not already in the
            // result, matching on classification id.
            foreach (ProductClassification classification in new XPQuery<ProductClassification>(Session))
            {
                if (!result.Any(c => c.productClassificationId == classification.id))
                {
                    result.Add(new ProductClassificationValueClass
                    {
                        productClassificationId = classification.id,
                        productId = id,
                        Title = classification.Title,
                        Value = null
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Applies edited entries, usually the ones from CreateClassificationPlaceholders, and
        /// picks an action for each entry. An existing value with a non-empty entry changes its
        /// option. A missing value with a non-empty entry creates a new value. An existing value
        /// with an empty entry removes it. A missing value with an empty entry does nothing.
        /// </summary>
        public void UpdateClassifications(List<ProductClassificationValueClass> list)
        {
            foreach (ProductClassificationValueClass option in list)
            {
                // The match is on classification id, and only the first stored value for that
                // classification is considered.
                ProductClassificationValue classificationValue = Classifications.FirstOrDefault(pc => pc.ProductClassification.id == option.productClassificationId);

                if (classificationValue != null && !string.IsNullOrEmpty(option.Value)) //edit a current one
                {
                    // The option is looked up by its text within the same classification; if no
                    // option has that text, the reference becomes null.
                    classificationValue.ProductClassificationOption = Session.Query<ProductClassificationOption>().FirstOrDefault(v => v.Value == option.Value && v.ProductClassification.id == option.productClassificationId);
                }
                else if (classificationValue == null && !string.IsNullOrEmpty(option.Value)) //new custom one
                {
                    // The new value is created in this product's Session so it is saved in the
                    // same unit of work.
                    ProductClassificationValue customClassificationValue = new ProductClassificationValue(this.Session);
                    customClassificationValue.Product = this;
                    customClassificationValue.ProductClassification = Session.Query<ProductClassification>().FirstOrDefault(pc => pc.id == option.productClassificationId);
                    customClassificationValue.ProductClassificationOption = Session.Query<ProductClassificationOption>().FirstOrDefault(po => po.Value == option.Value && po.ProductClassification.id == option.productClassificationId);

                    Classifications.Add(customClassificationValue);
                }
                else if (classificationValue != null && string.IsNullOrEmpty(option.Value)) //remove one
                {
                    // The value is taken out of the collection and then deleted, so it is removed
                    // from the database on commit and not just unlinked.
                    Classifications.Remove(classificationValue);
                    classificationValue.Delete();
                }
            }
        }

        /// <summary>
        /// Returns on-hand stock at one location, adding the reserved quantity unless
        /// includeReserved is false. A location with no inventory row counts as 0.
        /// </summary>
        public int QtyOnHandInLocation(ProductLocation pl, bool includeReserved = true)
        {
             // Locations are matched by id, not by reference, so a ProductLocation loaded in
             // another Session still matches.
             CurrentProductInventory inventory = currentProductInventory.FirstOrDefault(cpi => cpi.productLocation.id == pl.id);

             if (inventory == null)
                 return 0;

             // For example, on-hand 4 and reserved 2 gives 6 by default, or 4 when includeReserved
             // is false.
             return inventory.qtyOnHand + (includeReserved ? inventory.qtyOnHandReserved : 0);
        }

        /// <summary>
        /// Rebuilt on every read from posted inventory log rows grouped by location. Each quantity
        /// column is summed separately, and the location's last inventory time is taken from the
        /// current inventory rows.
        /// </summary>
        public List<ProductInventorySummary> inventorySummary
        {
            get
            {
                // Only posted log rows count. The first ToList runs the grouping, and then only
                // summaries whose hasInventory() returns true are kept.
                return (from f in productInventoryLog
                        where f.posted == true
                        group f by f.productLocation
                            into g
                            select new ProductInventorySummary
                            {
                                // When a location has no current inventory row,
                                // lastTimeInventoried takes the default value of its type.
                                product = this,
                                productLocation = g.Key,
                                qtyOnHand = g.Sum(s => s.qtyOnHand),
                                qtyOnOrder = g.Sum(s => s.qtyOnOrder),
                                qtyOnHandReserved = g.Sum(s => s.qtyOnHandReserved),
                                qtyOnOrderReserved = g.Sum(s => s.qtyOnOrderReserved),
                                lastTimeInventoried = (from c in currentProductInventory
                                                       where c.productLocation == g.Key
                                                       select c.lastTimeInventoried).FirstOrDefault()
                            }).ToList().Where(s => s.hasInventory()).ToList();
            }
        }

        /// <summary>
        /// Returns one purchase order per matching detail line, with no removal of duplicates, so
        /// an order with two lines for this product appears twice.
        /// </summary>
        public List<PurchaseOrder> GetAllCurrentPurchaseOrders()
        {
            return (from pod in Session.Query<PurchaseOrderDetail>()
                    where pod.product.id == this.id 
                    select pod.purchaseOrder).ToList();

        }

        /// <summary>
        /// Adds the errors from ValidateForSaving to the inherited errors collection, and returns
        /// true only when that collection is empty afterwards.
        /// </summary>
        public override bool validate()
        {
            errors.AddRange(ValidateForSaving());

            return (errors.Count == 0);
        }

        /// <summary>
        /// Not stored. While true, a Group product may be saved with no members, so an import can
        /// create the group before its members.
        /// </summary>
        [NonPersistent]
        public bool IsImporting { get; set; }

        public override ReplicatedEntityType EntityType
        {
            get { return ReplicatedEntityType.STORE_PRODUCT; }
        }

        /// <summary>
        /// Returns error codes and messages: "GNR" for group rules, "SNE" for a missing style
        /// number, and "SNW" for leading or trailing whitespace. An empty result means the product
        /// passed these checks.
        /// </summary>
        public ValidationErrors ValidateForSaving()
        {
            ValidationErrors errors = new ValidationErrors();


            // The group checks apply only to Group products: an option name is required, the
            // product may not list itself as a member, and it needs at least one member unless
            // IsImporting is set.
            if (productType == ProductType.Group)
            {
                if (string.IsNullOrWhiteSpace(this.groupOptionName))
                {
                    errors.Add("GNR", "Group Option Name Is Required");
                }

                // Compares by id, so a self-reference is caught even if it is held as another
                // object instance.
                foreach (Product product in this.groupMembers)
                {
                    if (product.id == this.id)
                    {
                        errors.Add("GNR", "One of the group members is this product.");
                    }
                }

                if (this.groupMembers.Count == 0  && !IsImporting) {
                    errors.Add("GNR", "Atleast one Group Member is required to make a Group Product.");
                }
            }

            // The whitespace checks run only when the style number has some non-whitespace text,
            // so indexing the first and last characters is always in range here.
            if (string.IsNullOrWhiteSpace(this.styleNumber))
            {
                errors.Add("SNE", "Style Number is Required");
            }
            else
            {
                // " AB1 " produces two SNW errors, one for each end; "AB1" produces none.
                if ((Char.IsWhiteSpace(this.styleNumber[styleNumber.Length - 1])))
                {
                    errors.Add("SNW", "Style Number has trailing whitespace");
                }
                if ((Char.IsWhiteSpace(this.styleNumber[0])))
                {
                    errors.Add("SNW", "Style Number has leading whitespace");
                }
            }


            return errors;
        }
        /// <summary>
        /// Works out the tax-inclusive price, both tax amounts and the tax-inclusive suggested
        /// retail, then writes only the values that differ from those stored. It returns true if at
        /// least one value was written.
        /// </summary>
        public bool UpdatePriceWithTax()
        {
            decimal tax1 = 0;
            decimal tax2 = 0;
            decimal total1 = 0;
            decimal total2 = 0;

            // When Taxable is false the calculator is not called, and the four values stay at 0
            // and are compared against the stored ones.
            if (Taxable)
            {
                // Taxable2 tells the calculator whether the secondary tax applies; the main and
                // secondary amounts both come from this single call on price.
                var taxReturn = TaxCalculator.CalculateTaxFor(price, Taxable2);
                total1 = taxReturn.PriceWithTaxes;
                tax1 = taxReturn.MainTax;
                tax2 = taxReturn.SecondaryTax;

                // A second call is made for suggestedRetail, but only its tax-inclusive total is
                // kept.
                total2 = TaxCalculator.CalculateTaxFor(suggestedRetail, Taxable2).PriceWithTaxes;
            }

            // Each value is compared before it is set, so an unchanged product reports false; the
            // return value tells the caller whether anything was written.
            bool changed = false;

            if (total1 != PriceWithTax)
            {
                PriceWithTax = total1;
                changed = true;
            }

            if (tax1 != TaxAmount)
            {
                TaxAmount = tax1;
                changed = true;
            }

            if (tax2 != TaxAmount2)
            {
                TaxAmount2 = tax2;
                changed = true;
            }

            if (total2 != SuggestedRetailWithTax)
            {
                SuggestedRetailWithTax = total2;
                changed = true;
            }

            return changed;

        }
        /// <summary>
        /// Runs just before XPO writes the object, so the stored tax fields always match the price
        /// and flags being saved.
        /// </summary>
        protected override void OnSaving()
        {
            // Called before base.OnSaving, so any base saving logic already sees the new tax
            // values.
            this.UpdatePriceWithTax();

            base.OnSaving();

            // Renumbers web images from 0 in their current ImageNumber order, closing any gaps;
            // for example, numbers 3, 7 and 9 become 0, 1 and 2.
            int count = 0;
            foreach (ProductWebImage image in WebImages.OrderBy(wi => wi.ImageNumber))
            {
                image.ImageNumber = count;
                count++;
            }
           
        }

        /// <summary>
        /// Makes productCategories match the given ids: categories not in the list are removed and
        /// missing ones are loaded from the Session and added.
        /// </summary>
        public void AssignCategories(List<int> productCategoryIDs)
        {
            // Iterates over a copy, because removing from the live collection while looping over
            // it would break the loop.
            foreach (ProductCategory category in this.productCategories.ToList())
            {
                if (!productCategoryIDs.Contains(category.id))
                {
                    this.productCategories.Remove(category);
                }
            }

            // If an id appears twice in the list, the second pass finds the category already added
            // and skips it. An id with no matching category adds nothing.
            foreach (int currentItem in productCategoryIDs)
            {
                int item = currentItem;
                var searchForIt = this.productCategories.FirstOrDefault(p => currentItem == p.id);

                if (searchForIt == null)
                {
                    // The query returns no rows or one row per id, so AddRange adds at most the
                    // one matching category.
                    this.productCategories.AddRange((from c in Session.Query<ProductCategory>() where (c.id == item) select c));
                }
            }
        }

        /// <summary>
        /// Makes webCategoryProductLinks match the web categories the data helper chooses from the
        /// vendor, the department and the current categories. Missing links are created and links
        /// that are no longer wanted are deleted.
        /// </summary>
        public void updateLinks()
        {
            // Call AssignCategories before this method, since the lookup reads the current
            // productCategories.
            IList<WebCategory> myNewWebCategories = myDataHelper.findWebCategoriesFor(this.vendor, this.department, this.productCategories.ToList());
            List<WebCategoryProductLink> myCurrentLinks = this.webCategoryProductLinks.ToList();

            // A new link is created only when no existing link points to a category with the same
            // id.
            foreach (WebCategory category in myNewWebCategories.Where(category => myCurrentLinks.Exists(link => link.webCategory.id == category.id).Equals(false)))
            {
                WebCategoryProductLink link = new WebCategoryProductLink(Session);
                this.webCategoryProductLinks.Add(link);
                link.webCategory = category;
                link.product = this;

             

            }

            // The ToArray copy allows removing links while looping. A link stays only when its web
            // category is in the new list.
            foreach (WebCategoryProductLink link in this.webCategoryProductLinks.Where(link => myNewWebCategories.Contains(link.webCategory).Equals(false)).ToArray())
            {
                this.webCategoryProductLinks.Remove(link);
                // Links are deleted as well as removed, so they do not remain as orphan rows.
                link.Delete();
            }
        }

        /// <summary>
        /// Returns the same eight collection names that AsCharmObject reads; keep this list in step
        /// with that method.
        /// </summary>
        public string[] GetPropertiesThatShouldBePreFetched()
        {
            return new string[]
            {
                "Classifications", 
                "suggestedProducts", 
                "relatedProducts",
                "AttributeOptions",
                "productCategories",
                "ProductKitMembers",
                "productSerialNumbers",
                "productOldStyleNumbers"
            };
        }

        /// <summary>
        /// Flattens the product into a replication DTO. References are sent as both Gid and master
        /// id, and they are null when the reference is unset. Each child list is sorted by id so
        /// the order is stable, and classifications or attributes with no option chosen are left
        /// out. The weight cast from double to decimal throws OverflowException for NaN, infinity
        /// or values outside the decimal range.
        /// </summary>
        public StoreProductDto AsCharmObject()
        {
            return new StoreProductDto
                {
                    Gid = Gid,
                    StyleNumber = styleNumber,
                    Title = title,
                    Description = description,
                    Cost = cost,
                    Price = price,
                    PriceWithTax = PriceWithTax,
                    TaxAmount = TaxAmount,
                    TaxAmount2 = TaxAmount2,
                    SuggestedRetail = suggestedRetail,
                    SuggestedRetailWithTax = SuggestedRetailWithTax,
                    Appraisal = Appraisal,
                    Taxable = Taxable,
                    Taxable2 = Taxable2,
                    Serialized = serialized,
                    Active = Active,
                    FeeType = FeeType,
                    VariablePricing = VariablePricing,
			        Bin = bin,
                    GroupGid = group?.Gid,
                    GroupMasterId = group?.id,
                    GroupValue = groupValue,
			        Ean = ean,
                    VendorGid = vendor?.Gid,
                    VendorMasterId = vendor?.id,
                    Department = department?.gid,
                    DepartmentMasterId = department?.id,
                    LeadTime = LeadTime,
                    UsesExternalPrice = UsesExternalPrice,
                    ExternalItemNumber = ExternalItemNumber,
                    ExternalQuantity = ExternalQuantity,
                    ExternalQuantityDate = ExternalQuantityDate.AsRepV3DateTime(),
                    Release = release,
                    VendorCost = vendorCost,
                    Weight = (decimal)weight,
                    GroupOptionName = groupOptionName,
                    VendorSku = vendorSku,
                    LastMatchAttempt = LastMatchAttempt.AsRepV3DateTime(),

                    Classifications = Classifications.Where(c => c.ProductClassificationOption != null).OrderBy(c => c.id).Select(thisClassification => new StoreProductProductClassificationOptionDto
                        {
                            MasterId = thisClassification.id,
                            ProductClassificationOptionMasterId = thisClassification.ProductClassificationOption.id
                        }).ToList(),
                    SuggestedProducts = suggestedProducts.OrderBy(c => c.id).Select(thisSuggestedProduct => new StoreProductSuggestedProductDto
                        {
                            MasterId = thisSuggestedProduct.id,
                            SuggestedProductMasterId = thisSuggestedProduct.id
                        }).ToList(),
                    RelatedProducts = relatedProducts.OrderBy(c => c.id).Select(thisRelatedProduct => new StoreProductRelatedProductDto
                        {
                            MasterId = thisRelatedProduct.id,
                            RelatedProductMasterId = thisRelatedProduct.id
                        }).ToList(),
                    ModifiedBy = modifiedBy?.Gid,
                    ModifiedByMasterId = modifiedBy?.id,
                    CreatedBy = createdBy?.Gid,
                    CreatedByMasterId = createdBy?.id,
                    ModifiedTime = modifiedTime.AsRepV3DateTime(),
                    CreatedTime = createdTime.AsRepV3DateTime(),
                    Comments = comments,
                    MasterId = id,
                    Type = (Galtefen.Charm.Objects.Specs.Store.Inventory.ProductType)productType,
                    Attributes = AttributeOptions.OrderBy(ao => ao.id).Where(ao => ao.ProductAttributeOption != null).Select(ao => new StoreProductProductAttributeOptionDto
                        {
                            MasterId = ao.id,
                            ProductAttributeOptionMasterId = ao.ProductAttributeOption.id
                        }).ToList(),
                    Categories = productCategories.OrderBy(pc => pc.id).Select(pc => new StoreProductProductCategoryDto
                        {
                            MasterId = pc.id,
                            ProductCategoryMasterId = pc.id
                        }).ToList(),
                    KitMembers = ProductKitMembers.OrderBy(pk => pk.id).Select(pc => new StoreProductKitMemberDto
                        {
                            MasterId = pc.id,
                            Gid = pc.gid,
                            MemberProductMasterId = pc.linkedProduct?.id,
                            Price = pc.price
                        }).ToList(),
                    SerialNumbers = productSerialNumbers.OrderBy(pk => pk.id).Select(pk => new StoreProductSerialNumberDto
                        {
                            HasSold = pk.hasSold,
                            MasterId = pk.id,
                            Number = pk.number
                        }).ToList(),
                    StyleNumberHistory = productOldStyleNumbers.OrderBy(pk => pk.id).Select(pk => new StoreProductStyleNumberHistoryDto
                        {
                            LastActiveDate = pk.lastActiveDate.AsRepV3DateTime(),
                            MasterId = pk.id,
                            StyleNumber = pk.styleNumber
                        }).ToList(),
                    IsCloudManaged = IsCloudManaged,
                    CloudRevTime = CloudRevTime.AsRepV3DateTime()// can be null
				};
        }
        public void UpdateFromCharmObject(StoreProductDto dto)
        {
            // not used
        }

        /// <summary>
        /// Explicit interface version for untyped replication code; it returns the same typed DTO
        /// as an object.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

	}
}
