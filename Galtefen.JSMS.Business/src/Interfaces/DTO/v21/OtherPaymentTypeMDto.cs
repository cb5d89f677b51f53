
/*
 * Replicated mobile record for an additional payment type, with a description, Expired and
 * ReturnOnly flags, and a Deleted flag.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class OtherPaymentTypeMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string Gid { get; set; }

        public string Descrip { get; set; }

        public bool Expired { get; set; }

        public bool ReturnOnly { get; set; }

        public bool Deleted { get; set; }
    }
}
