/*
 * A municipality lookup with a name, a fiscal code and a Guid, replicated as a
 * StoreMunicipalityDto. AllowedInternationalAddressCombinations.MunicipalityId refers to it.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Lookups;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model
{
    public class Municipalities : BaseDO, ILookup, IRepV3RootEntityReplicatedToSlave<StoreMunicipalityDto>
    {
        string _name;
        private string _fiscalCode;
        public Municipalities(Session s) : base(s) { }

        /// <summary>
        /// Size sets the column length to 510 characters; FiscalCode uses the same limit.
        /// </summary>
        [Size(510)]
        public string name
        {
            get { return _name; }
            set { SetPropertyValue("name", ref _name, value); }
        }

        /// <summary>
        /// Each newly constructed object starts with a fresh Guid.
        /// </summary>
        private Guid _gid = Guid.NewGuid();
        public Guid Gid
        {
            get => _gid;
            set => SetPropertyValue(nameof(Gid), ref _gid, value);
        }

        [Size(510)]
        public string FiscalCode
        {
            get { return _fiscalCode; }
            set { SetPropertyValue("FiscalCode", ref _fiscalCode, value); }
        }

        /// <summary>
        /// Not stored; reading or writing it goes through name.
        /// </summary>
        [NonPersistent]
        public string description { get => name; set => name = value; }

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        /// <summary>
        /// The name is sent as Value, with this object's id as MasterId.
        /// </summary>
        public StoreMunicipalityDto AsCharmObject()
        {
            return new StoreMunicipalityDto
            {
                MasterId = this.id,
                Gid = this.Gid,
                Value = this.name,
                FiscalCode = this.FiscalCode,

            };
        }
    }
}
