/*
 * Vendor record with contact names, codes, linked products and categories, and owned phone
 * numbers, addresses and shipping addresses, replicated to slave stores as StoreProductVendorDto.
 * Scalar properties use SetPropertyValue for XPO change tracking, and each collection comes from
 * GetCollection over a named association. Before every save, OnSaving turns a blank cloud vendor
 * code into null. AsCharmObject then builds the DTO, converting each owned child through that
 * child's own AsCharmObject in id order.
 */
using System;
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Xpo;
using System.Collections.Generic;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Dto;
using System.Linq;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductVendor : BaseBOWithGid, IRepV3RootEntityReplicatedToSlave<StoreProductVendorDto>
    {
        public ProductVendor(Session s) : base(s)
        {
        }

        /// <summary>
        /// Nullable, so an unset value stays distinct from zero and reaches the DTO as null.
        /// </summary>
        private decimal? _linearInch;
        public decimal? linearInch
        {
            get { return _linearInch; }
            set { SetPropertyValue("linearInch", ref _linearInch, value); }
        }

        /// <summary>
        /// Blank or whitespace-only values are not stored as text, because OnSaving replaces them
        /// with null.
        /// </summary>
        private string _charmSysCloudVendorCode;
        public string charmSysCloudVendorCode
        {
            get { return _charmSysCloudVendorCode; }
            set { SetPropertyValue("charmSysCloudVendorCode", ref _charmSysCloudVendorCode, value); }
        }
        private string _code;

        public string code
        {
            get
            {
                return _code;
            }
            set
            {
                SetPropertyValue<string>("code", ref _code, value);
            }
        }

        private string _name;
        /// <summary>
        /// Size(80) sets the column length for name only; the other string properties here use
        /// XPO's default size.
        /// </summary>
        [Size(80)]
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                SetPropertyValue<string>("name", ref _name, value);
            }
        }

        /// <summary>
        /// The backing fields drop the contact prefix, but XPO persists each property under its
        /// property name, such as contactFirstName.
        /// </summary>
        private string _firstName;
        public string contactFirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                SetPropertyValue<string>("contactFirstName", ref _firstName, value);
            }
        }

        private string _middleName;
        public string contactMiddleName
        {
            get
            {
                return _middleName;
            }
            set
            {
                SetPropertyValue<string>("contactMiddleName", ref _middleName, value);
            }
        }

        private string _lastName;
        public string contactLastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                SetPropertyValue<string>("contactLastName", ref _lastName, value);
            }
        }

        /// <summary>
        /// This is the Product side of the association; canDelete returns false while this list
        /// holds any product.
        /// </summary>
        [Association("ProductProductVendor", typeof(Product))]
        public XPCollection<Product> products
        {
            get
            {
                return base.GetCollection<Product>("products");
            }
        }

        private string _keywords;
        
        /// <summary>
        /// Aggregated makes phone numbers, addresses and shipping addresses belong to the vendor,
        /// so XPO deletes them together with it.
        /// </summary>
        [Association("ProductVendor-ProductVendorPhoneNumber"), Aggregated, Delayed]
        public XPCollection<ProductVendorPhoneNumber> phoneNumbers
        {
            get
            {
                return base.GetCollection<ProductVendorPhoneNumber>("phoneNumbers");
            }
        }

        [Association("ProductVendor-ProductVendorAddress"), Aggregated, Delayed]
        public XPCollection<ProductVendorAddress> addresses
        {
            get
            {
                return base.GetCollection<ProductVendorAddress>("addresses");
            }
        }

        [Association("ProductVendorsShippingAddresses"), Aggregated]
        public XPCollection<ProductVendorShippingAddress> ShippingAddresses
        {
            get
            {
                return base.GetCollection<ProductVendorShippingAddress>("ShippingAddresses");
            }
        }

        /// <summary>
        /// UseAssociationNameAsIntermediateTableName makes XPO name the many-to-many link table
        /// ProductVendorProductCategory, after the association.
        /// </summary>
        [Association("ProductVendorProductCategory", typeof(ProductCategory), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<ProductCategory> ProductCategories
        {
            get
            {
                return GetCollection<ProductCategory>("ProductCategories");
            }
        }

        private bool _sendToShopify;

        public bool SendToShopify
        {
            get
            {
                return _sendToShopify;
            }
            set
            {
                SetPropertyValue<bool>("SendToShopify", ref _sendToShopify, value);
            }
        }

        private bool _sendDataToBig;

        /// <summary>
        /// SendDataToBig and BigVendorCode are carried into the DTO, while SendToShopify is kept
        /// only on this object.
        /// </summary>
        public bool SendDataToBig
        {
            get
            {
                return _sendDataToBig;
            }
            set
            {
                SetPropertyValue<bool>("SendDataToBig", ref _sendDataToBig, value);
            }
        }

        private string _bigVendorCode;

        public string BigVendorCode
        {
            get
            {
                return _bigVendorCode;
            }
            set
            {
                SetPropertyValue<string>("BigVendorCode", ref _bigVendorCode, value);
            }
        }


        [NonPersistent]
        public List<string> keywordsList
        {
            get
            {
                if (_keywords == null)
                {
                    return new List<string>();
                }
                return new List<string>(_keywords.Split(','));
            }
        }

        /// <summary>
        /// Reading Count loads the products association; the result is true only when no product is
        /// linked.
        /// </summary>
        public bool canDelete()
        {
            return products.Count == 0;
        }

        /// <summary>
        /// Writes the backing field directly, so this normalization raises no property-change
        /// notification. For example, a code of three spaces becomes null before base.OnSaving
        /// runs.
        /// </summary>
        protected override void OnSaving()
        {
            if (string.IsNullOrWhiteSpace(_charmSysCloudVendorCode))
            {
                _charmSysCloudVendorCode = null;
            }
            base.OnSaving();
        }

        /// <summary>
        /// Child arrays are ordered by id and category ids are sorted ascending, so the same data
        /// always yields the same arrays; for example, categories 7 and 3 become [3, 7]. Users go
        /// out here as MasterIds rather than Gids, and as null when unset.
        /// </summary>
        public StoreProductVendorDto AsCharmObject()
        {
            return new StoreProductVendorDto()
            {
                Gid = Gid,
                LinearInch = linearInch,
                Code = code,
                Name = name,
                ContactFirstName = contactFirstName,
                ContactMiddleName = contactMiddleName,
                ContactLastName = contactLastName,
                ShippingAddresses = ShippingAddresses
                    .OrderBy(i => i.id)
                    .Select(thisShippingAddress => thisShippingAddress.AsCharmObject())
                    .ToArray(),
                Addresses = addresses
                    .OrderBy(i => i.id)
                    .Select(thisAddress => thisAddress.AsCharmObject())
                    .ToArray(),
                PhoneNumbers = phoneNumbers
                    .OrderBy(i => i.id)
                    .Select(i => i.AsCharmObject())
                    .ToArray(),
                ModifiedTime = DtoHelper.AsRepV3DateTime(modifiedTime),
                CreatedTime = DtoHelper.AsRepV3DateTime(createdTime),
                Comments = comments,
                CharmCloudVendorCode = charmSysCloudVendorCode,
                MasterId = id,
                CreatedByMasterId = createdBy?.id,
                ModifiedByMasterId = modifiedBy?.id,
                ProductCategoriesMasterIds = ProductCategories.Select(g => g.id).OrderBy(g => g).ToArray(),
                SendDataToBig = SendDataToBig,
                BigVendorCode = BigVendorCode
            };
        }

        #region IRepV3EntityReplicatedToSlave
        /// <summary>
        /// Lets the untyped replication interface return the typed DTO unchanged.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }
        #endregion
    }
}
