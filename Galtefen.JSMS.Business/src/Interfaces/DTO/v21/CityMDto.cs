/*
 * A city with an int Id, a string Gid and a Name; unlike CityInternationalMDto, it has no
 * FiscalCode.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class CityMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string Gid { get; set; }

        public string Name { get; set; }

        public bool Deleted { get; set; }
    }
}
