/*
 * An international city keyed by an int Id, with Gid kept as a string rather than a Guid.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class CityInternationalMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string Gid { get; set; }

        public string Name { get; set; }

        public string FiscalCode { get; set; }      

        public bool Deleted { get; set; }
    }
}
