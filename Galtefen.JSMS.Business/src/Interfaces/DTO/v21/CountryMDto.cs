/*
 * Same shape as CityInternationalMDto: an int Id, a string Gid, Name, FiscalCode and Deleted.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class CountryMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string Gid { get; set; }

        public string Name { get; set; }

        public string FiscalCode { get; set; }

        public bool Deleted { get; set; }
    }
}
