/*
 * Same shape as CustomerIdDocumentTypeMDto; IsActive and Deleted are independent bools, both false
 * on a new instance.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class CustomerTaxTypeMDto : IReplicatedMobileDto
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
