/*
 * Describes an invoice line offered for return: the original invoice and detail, the product,
 * price and posted date, and quantity counters.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  public class InvoiceReturnItemDTO {
    public string invoiceNumber { get; set; }
    public string invoiceDescription { get; set; }
    public Guid invoiceDetailGid { get; set; }
    public Guid productGid { get; set; }
    public string styleNumber { get; set; }
    public DateTime postedDate { get; set; }

    public decimal price { get; set; }
    /// <summary>
    /// No relation among qty, qtyReturned, qtyReturning and qtyCurrentlyReturning is enforced here;
    /// callers keep them consistent.
    /// </summary>
    public int qty { get; set; }
    public int qtyReturned { get; set; }
    public int qtyReturning { get; set; }
    public int qtyCurrentlyReturning { get; set; }
    public string prevReturnDescription { get; set; }
  }
}
