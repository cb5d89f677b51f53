
/*
 * Replicated mobile record for a phone type: Id, Gid, description and a Deleted flag.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class PhoneTypeMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string Gid { get; set; }

        public string Descrip { get; set; }

        public bool Deleted { get; set; }
    }
}
