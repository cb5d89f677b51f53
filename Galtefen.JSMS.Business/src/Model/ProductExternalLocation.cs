/*
 * Represents a stock location outside this system, identified by a store Gid and a store name. Its
 * aggregated inventory collection holds one ProductExternalLocationInventory row per product
 * quantity record, linked through the "ExternalLocationInventory" association.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductExternalLocation : BaseDO
    {
        /// <summary>
        /// Store is the only named member. An unset field holds 0, which matches no member.
        /// </summary>
        public enum ExternalLocationType
        {
            Store = 1,
        };

        ExternalLocationType _externalLocationType;
        public ExternalLocationType externalLocationType
        {
            get => _externalLocationType;
            set => SetPropertyValue(nameof(externalLocationType), ref _externalLocationType, value);
        }

        Guid _storeGid;
        public Guid storeGid
        {
            get => _storeGid;
            set => SetPropertyValue(nameof(storeGid), ref _storeGid, value);
        }

        string _storeName;
        public string storeName
        {
            get => _storeName;
            set => SetPropertyValue(nameof(storeName), ref _storeName, value);
        }

        [Association("ExternalLocationInventory"), Aggregated]
        public XPCollection<ProductExternalLocationInventory> inventory { get { return GetCollection<ProductExternalLocationInventory>(nameof(inventory)); } }


        public ProductExternalLocation(Session s) : base(s) { }
    }
}
