/*
 * One payment against an invoice transaction, linked by transactionGid: amount, posting state,
 * payment type and method codes, card processor fields prefixed ccp, and the cpAmountTendered and
 * cpChangeDue amounts.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
  public class InvoicePaymentDTO : BaseDTO  {
    public Guid gid { get; set; }
    public Guid transactionGid { get; set; }
    public decimal amount { get; set; }
    public DateTime postedDate { get; set; }
    public bool posted { get; set; }
    public bool sigCaptured { get; set; }
    public int invoicePaymentType { get; set; }	//See InvoicePaymentType.cs
    public int invoicePaymentMethod { get; set; }
    public int creditCardType { get; set; }
    public int otherPaymentType { get; set; }
    public String ccpProcessorTransactionId { get; set; }
    public String ccpApprovalCode { get; set; }
    public bool ccpSwiped { get; set; }
    /// <summary>
    /// Card number, expiry month and expiry year are strings, so leading zeros such as a month of
    /// 07 are kept.
    /// </summary>
    public String ccpCreditCardNumberOnlyLast4digits { get; set; }
    public String ccpCreditCardNumber { get; set; }
    public String ccpCreditCardExpMonth { get; set; }
    public String ccpCreditCardExpYear { get; set; }
    public String ccpCardHolderName { get; set; }
    public String ccpProcessorResponseData { get; set; }
    /// <summary>
    /// Stored independently of amount; nothing here derives change due from amount and amount
    /// tendered.
    /// </summary>
    public decimal cpAmountTendered { get; set; }
    public decimal cpChangeDue { get; set; }
  }
}
