/*
 * Records one permitted set of country, province, international city and municipality ids; nothing
 * here checks the ids against the matching reference records.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class AllowedInternationalAddressCombinationMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public int CountryId { get; set; }

        public int ProvinceId { get; set; }

        public int CityInternationalId { get; set; }

        public int MunicipalityId { get; set; }

        public string FiscalCode { get; set; }

        public string Descrip { get; set; }

        public bool Deleted { get; set; }
    }
}
