/*
 * Defines a payment processing request and the status reported while a terminal works on it.
 * PaymentProcessRequestDTO names the invoice and payment by Guid, picks a request type, and
 * carries swiped track data or a gift card serial; NeedsTerminal tells the caller whether a
 * terminal must be used. The constructor starts with an empty SwipedCardPaymentDataDTO and
 * DeleteIfFail set to true, so a request built without setting it asks for deletion on failure.
 */
using Galtefen.JSMS.Business.Interfaces.Common;
using System;



namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
	public class PaymentProcessRequestDTO : ProcessRequest
	{
		/// <summary>
		/// Values are grouped by hundreds: 1xx for card payments and plain posting, 2xx for
		/// signing, 3xx for gift card activation.
		/// </summary>
		public enum PaymentProcessRequestType : int
		{
			JustPost = 100,
			TerminalCardPayment = 101,
			ManualCardPayment = 102,
			SwipedCardPayment = 103,
			TerminalPaymentSign = 201,
			TerminalGiftCardActivationSwipe = 301
		}

		public PaymentProcessRequestType ProcessRequestType { get; set; }
		public String TerminalCode { get; set; }
		public CardType? CardType { get; set; }
		public Guid PaymentGid { get; set; }
		public Guid InvoiceGid { get; set; }
		public bool DeleteIfFail { get; set; }
		public SwipedCardPaymentDataDTO trackData { get; set; }
		public String GiftCardSerial { get; set; }

		/// <summary>
		/// True for TerminalCardPayment and TerminalPaymentSign only; every other value, including
		/// TerminalGiftCardActivationSwipe, gives false.
		/// </summary>
		public bool NeedsTerminal()
		{
			return this.ProcessRequestType == PaymentProcessRequestType.TerminalPaymentSign
				|| this.ProcessRequestType == PaymentProcessRequestType.TerminalCardPayment;
		}

		public PaymentProcessRequestDTO()
		{
			trackData = new SwipedCardPaymentDataDTO();
			DeleteIfFail = true;
		}
	}


	/// <summary>
	/// Progress report for a terminal payment; isDone, errored, approved and sigCaptured are
	/// independent flags, so callers read them together.
	/// </summary>
	public class TerminalPaymentProcessingRequestStatusDTO
	{

		public bool isDone { get; set; }
		public String statusMessage { get; set; }
		public bool errored { get; set; }
		public bool approved { get; set; }
		public bool sigCaptured { get; set; }
		public String failMessage {get;set;}
	}
}
