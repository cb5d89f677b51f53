/*
 * Records one allowed combination of country, province, international city and municipality ids,
 * with a fiscal code and a description. Its replication attribute passes 1 and sets CanValidate.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Lookups
{
    [ReplicatedEntity(ReplicatedEntityType.AllowedInternationalAddressCombination, 1, CanValidate = true)]
    public class StoreAllowedInternationalAddressCombinationDto : MemberwiseEquatable<StoreAllowedInternationalAddressCombinationDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        
        /// <summary>
        /// Each id is nullable, so a combination can leave any of these levels unset.
        /// </summary>
        public int? CountryId { get; set; }
        
        public int? ProvinceId { get; set; }
        
        public int? CityInternationalId { get; set; }
        
        public int? MunicipalityId { get; set; }
        
        public string FiscalCode { get; set; }
        
        public string Descrip { get; set; }
    }
}
