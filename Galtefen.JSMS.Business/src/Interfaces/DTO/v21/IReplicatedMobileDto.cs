/*
 * Integer id and deleted flag shared by replicated mobile DTOs.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public interface IReplicatedMobileDto
    {
        int Id { get; set; }

        bool Deleted { get; set; }
    }
}
