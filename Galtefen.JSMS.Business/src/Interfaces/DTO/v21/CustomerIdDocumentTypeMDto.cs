/*
 * A document type carrying both IsActive and Deleted; the two flags are separate, so a record can
 * be inactive without being deleted.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class CustomerIdDocumentTypeMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string Gid { get; set; }

        public string Descrip { get; set; }

        public string Code { get; set; }

        public string FiscalCode { get; set; }

        public bool IsActive { get; set; }

        public bool Deleted { get; set; }
    }
}
