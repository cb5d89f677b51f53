/*
 * Groups arrays of invoices, customers and products in one object; all three arrays are null until
 * assigned.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{

    public class NamedDTO : BaseDTO {
        public InvoiceDTO[] invoice { get; set; }
        public CustomerDTO[] customer { get; set; }
        public ProductDTO[] products { get; set; }
    }

}
