/*
 * An XPO lookup entity that ties together a country, province, international city and municipality
 * with a fiscal code and a description. Its AsCharmObject turns it into a
 * StoreAllowedInternationalAddressCombinationDto for replication. Each reference is reduced to its
 * id in that DTO.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Lookups;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class AllowedInternationalAddressCombinations : BaseDO, ILookup, IRepV3RootEntityReplicatedToSlave<StoreAllowedInternationalAddressCombinationDto>
    {
        public AllowedInternationalAddressCombinations(Session s) : base(s)
        {
        }

        /// <summary>
        /// Holds the country reference; the other three reference fields work the same way and may
        /// each be left null.
        /// </summary>
        private Country _Country_Id;

        public Country Country_Id
        {
            get
            {
                return _Country_Id;
            }
            set
            {
                SetPropertyValue("Country_Id", ref _Country_Id, value);
            }
        }

        private Province _ProvinceId;

        public Province ProvinceId
        {
            get
            {
                return _ProvinceId;
            }
            set
            {
                SetPropertyValue("ProvinceId", ref _ProvinceId, value);
            }
        }

        private CityInternational _CityInternatinalId;

        public CityInternational CityInternatinalId
        {
            get
            {
                return _CityInternatinalId;
            }
            set
            {
                // SetPropertyValue receives the property name exactly as spelled,
                // CityInternatinalId, so change notifications for this reference carry that
                // string.
                SetPropertyValue("CityInternatinalId", ref _CityInternatinalId, value);
            }
        }

        private Municipalities _MunicipalityId;

        public Municipalities MunicipalityId
        {
            get
            {
                return _MunicipalityId;
            }
            set
            {
                SetPropertyValue("MunicipalityId", ref _MunicipalityId, value);
            }
        }

        private string _FiscalCode;

        public string FiscalCode
        {
            get
            {
                return _FiscalCode;
            }
            set
            {
                SetPropertyValue("FiscalCode", ref _FiscalCode, value);
            }
        }

        private string _Descrip;

        public string Descrip
        {
            get
            {
                return _Descrip;
            }
            set
            {
                // The name passed here is the property name "Descrip". Change
                // notifications therefore carry that string.
                SetPropertyValue("Descrip", ref _Descrip, value);
            }
        }

        /// <summary>
        /// Not stored in its own column; both accessors go through Descrip, so reads, writes and
        /// change tracking all land on the persisted Descrip value.
        /// </summary>
        [NonPersistent]
        public string description { get => Descrip; set => Descrip = value; }

        /// <summary>
        /// Explicit implementation of the non-generic interface; it returns the same typed DTO as
        /// the public method, boxed as object.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        /// <summary>
        /// Each reference is mapped with ?. so an unset reference gives a null id instead of
        /// throwing. For example, a combination with only a country set yields CountryId with that
        /// country's id and null for CityInternationalId, MunicipalityId and ProvinceId.
        /// </summary>
        public StoreAllowedInternationalAddressCombinationDto AsCharmObject()
        {
            return new StoreAllowedInternationalAddressCombinationDto
            {
                MasterId = this.id,
                FiscalCode = this.FiscalCode,
                Descrip = this.Descrip,
                CityInternationalId = this.CityInternatinalId?.id,
                CountryId = this.Country_Id?.id,
                MunicipalityId = this.MunicipalityId?.id,
                ProvinceId = this.ProvinceId?.id,
            };
        }
    }
}
