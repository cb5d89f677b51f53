/*
 * Summary row for a parked invoice: who parked it, customer name, invoice number, total, state and
 * comments, with created and modified times.
 */
using System;


namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {

  public class ParkedInvoiceDTO {

    public Guid gid { get; set; }

    public DateTime createdTime { get; set; }

    public DateTime modifiedTime { get; set; }

    /// <summary>
    /// type and state are raw ints with no enum applied here.
    /// </summary>
    public int type { get; set; }

    public string parkedBy { get; set; }

    public string customerName { get; set; }

    public string invoiceNumber { get; set; }

    public decimal total { get; set; }

    public int state { get; set; }

    public string parkedComments { get; set; }

	
	}
}
