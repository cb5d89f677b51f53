/*
 * Persisted lookup record for an international city, with a unique name, a fiscal code and a Gid,
 * that can turn itself into a StoreCityInternationalDto for replication.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Lookups;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model
{
    public class CityInternational : BaseDO, ILookup, IRepV3RootEntityReplicatedToSlave<StoreCityInternationalDto>
    {
       
        public CityInternational(Session s) : base(s) { }

        private string _name;
        /// <summary>
        /// Each new object starts with its own random Gid. The DTO uses the Gid to identify the
        /// city, alongside the database id.
        /// </summary>
        private Guid _gid = Guid.NewGuid();
        private string _fiscalCode;

        public Guid Gid {
            get { return _gid; }
            set { SetPropertyValue<Guid>("Gid", ref _gid, value); }
        }

        // no foreign key reference
        [Size(50), Indexed(Name="IX_UQ_CITYINTERNATIONAL",Unique=true)]
        public string name
        {
            get { return _name; }
            // The setter goes through SetPropertyValue, so edits to name raise change notification.
            set { SetPropertyValue<string>("name", ref _name, value); }
        }

        /// <summary>
        /// There is no column of its own. Reads and writes go straight to name, so the unique name
        /// index applies to values set through description as well.
        /// </summary>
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

        /// <summary>
        /// The explicit interface member forwards to the typed AsCharmObject. Callers using the
        /// non-generic interface get the same DTO as typed callers.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject() => AsCharmObject();
        /// <summary>
        /// The database id goes into MasterId and the unique name into Value.
        /// </summary>
        public StoreCityInternationalDto AsCharmObject() =>
            new StoreCityInternationalDto {
                MasterId = id,
                Gid = this.Gid,
                Value = this.name,
                FiscalCode = this.FiscalCode
            };
    }
}
