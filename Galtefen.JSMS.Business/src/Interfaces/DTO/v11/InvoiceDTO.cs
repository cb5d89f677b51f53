/*
 * Invoice header carried between layers: state, type and source codes, money totals, shipping and
 * fiscal document data, and links to customer and location by Guid. It holds billing and shipping
 * addresses and a list of transactions, each of which holds detail lines and payments. The
 * constructor creates an empty transactions list but leaves both addresses null, so callers check
 * those before use. RoundDecimals brings the seven money amounts to two places in place, and
 * TotalsToString formats four of them as one line.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class InvoiceDTO : BaseDTO {
    
    public int id {get; set; }
    public String serialNumber {get; set; }
    public int invoiceState {get; set; } // See InvoiceState.cs
    public int invoiceType {get; set; }  //See InvoiceType.cs	
    public int invoiceSource {get; set; }	// See InvoiceSource.cs	
    public int soldBy {get; set; }
    public String invoiceNumber {get; set; }
    public String invoiceReferenceNumber { get; set; }
	
    public int classId { get; set; }  //See ClassForPromotions.cs
    public decimal subtotal {get; set; }
    public decimal tax {get; set; }
    public decimal secondaryTaxTotal {get; set; }
    public decimal shippingAmount {get; set; }
    public decimal total { get; set; }
    /// <summary>
    /// Non-nullable, so an invoice with no fulfilled date set reads as DateTime.MinValue.
    /// </summary>
    public DateTime fulfilledDate { get; set; }
    public String parkedComments { get; set; }
    public bool hasShipped { get; set; }
    public int shippingMethodType {get; set; } 
    public String trackingNumber { get; set; }
    
    public int shippingCarrierType {get; set; } // See ShippingCarrierType.cs	
    public String customField1 { get; set; }
    public String customField2 { get; set; }
    public String customField3 { get; set; }
    public bool importLock { get; set; }
    public decimal taxableSubTotal { get; set; }
    public decimal balance { get; set; }
    public Guid customerGid { get; set; }
    public Guid gid { get; set; }
    public Guid selectedLocationGid { get; set; }
    public InvoiceBillingAddressDTO billingAddress { get; set; }
    public InvoiceShippingAddressDTO shippingAddress { get; set; }
    public List<InvoiceTransactionDTO> transactions { get; set; }
	
    public bool fiscalDocumentGenerated {get; set; }
    public String fiscalDocumentNumber { get; set; }
	
    /// <summary>
    /// Math.Round on decimal uses banker's rounding by default: 2.345 becomes 2.34 and 2.355
    /// becomes 2.36. Each field is rounded on its own and total is not recomputed, so subtotal
    /// 1.005 and tax 1.005 round to 1.00 each while total 2.01 stays 2.01.
    /// </summary>
    public void RoundDecimals() {
      subtotal = Math.Round(subtotal, 2);
      tax = Math.Round(tax, 2);
      secondaryTaxTotal = Math.Round(secondaryTaxTotal, 2);
      shippingAmount = Math.Round(shippingAmount, 2);
      total = Math.Round(total, 2);
      taxableSubTotal = Math.Round(taxableSubTotal, 2);
      balance = Math.Round(balance, 2);
    }

    public InvoiceDTO() {
      transactions = new List<InvoiceTransactionDTO>();
    }

    /// <summary>
    /// Prints the amounts as stored, in the current culture's number format and without rounding,
    /// e.g. SubTotal=10.5 Tax=0.84 SecondaryTax=0 Total=11.34; shippingAmount and balance are left
    /// out.
    /// </summary>
    public string TotalsToString() {
      return String.Format("SubTotal={0} Tax={1} SecondaryTax={2} Total={3}", subtotal, tax, secondaryTaxTotal, total);
    }

  }
}
