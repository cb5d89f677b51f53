using System;
using System.Linq;

using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.DTO.Lookups;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Represents a province in a given country. Not normalized.
    /// </summary>
    /// <remarks>
    /// This data is not generally normalized. The most consistent
    /// way we have of identifying things is using their unique names.
    /// <para/>
    /// This is not a master-detail structure.
    /// </remarks>
    public class Province : BaseDO, ILookup, IRepV3RootEntityReplicatedToSlave<StoreProvinceDto>
    {

        /// <summary>
        /// Because rows are identified by unique name, renaming a province changes its identity for
        /// anything matching by name.
        /// </summary>
        public Province(Session s) : base(s) { }

        private string _name;
        /// <summary>
        /// A Gid is assigned on creation and sent with each replicated copy, so stores can match
        /// rows without relying on the master id.
        /// </summary>
        private Guid _gid = Guid.NewGuid();
        private string _fiscalCode;

        public Guid Gid
        {
            get { return _gid; }
            set { SetPropertyValue<Guid>("Gid", ref _gid, value); }
        }
        // no foreign key reference
        [Size(50), Indexed(Name="IX_UQ_PROVINCE",Unique=true)]
        public string name
        {
            get { return _name; }
            // The setter goes through SetPropertyValue, so a rename is tracked as
            // a change notification.
            set { SetPropertyValue<string>("name", ref _name, value); }
        }

        [NonPersistent]
        public string description
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string FiscalCode
        {
            get => _fiscalCode;
            set => SetPropertyValue("FiscalCode", ref _fiscalCode, value);
        }

        object IRepV3EntityReplicatedToSlave.AsCharmObject() => AsCharmObject();
        /// <summary>
        /// Builds the DTO sent to stores. MasterId is the local id, and Value is the name.
        /// </summary>
        public StoreProvinceDto AsCharmObject() =>
            new StoreProvinceDto {
                MasterId = id,
                Gid = this.Gid,
                Value = this.name,
                FiscalCode = this.FiscalCode
            };
    }
}
