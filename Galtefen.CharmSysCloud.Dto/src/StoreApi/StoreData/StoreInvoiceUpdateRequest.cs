/*
 * Messages for store invoice updates and status checks. An update request carries an invoice
 * header with its line details and payments, or a delete flag. A status request names one day. The
 * status result lists each invoice's id, modification time, total and schema version.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.StoreData
{
    public class StoreInvoiceUpdateRequest
    {
        public Guid Gid { get; set; }

        public int Type { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Nullable, so a request can omit the version, and StoreInvoiceStatus reports the same
        /// nullable field back.
        /// </summary>
        public int? SchemaVersion { get; set; }

        public DateTime? FulfilledDate { get; set; }
        public int SourceDevice { get; set; }

        public int TotalItems { get; set; }

        public decimal SubTotal { get; set; }
        public decimal Tax { get; set; }
        public decimal Total { get; set; }


        public string PaymentType { get; set; }
        public DateTime? ModifiedDateTime { get; set; }
        public Guid? SoldByGid { get; set; }
        public string InvoiceLookupCode { get; set; }
        public  decimal TaxableSubTotal { get; set; }
        public  decimal SecondaryTaxTotal { get; set; }
        public  string ReferenceNumber { get; set; }
        public  Guid? ClassGid { get; set; }
        public  Guid? CustomerGid { get; set; }
        public  string TempNumber { get; set; }

        public List<StoreInvoiceUpdateRequestDetails> Details { get; set; }
        public List<StoreInvoiceUpdateRequestPayment> Payments { get; set; }

        public bool Delete { get; set; }

        /// <summary>
        /// Both lists start empty, so a new request has non-null Details and Payments unless a
        /// caller or deserializer later replaces them with null.
        /// </summary>
        public StoreInvoiceUpdateRequest()
        {
            Details = new List<StoreInvoiceUpdateRequestDetails>();
            Payments = new List<StoreInvoiceUpdateRequestPayment>();
        }

    }


    public class StatusRequest
    {
        //RequestDate can be set as date/time, but it always resets to midnight
        private DateTime _requestDate;
        public DateTime RequestDate
        {
            get => _requestDate;
            // Only the date part is kept, with the same Kind. For example, setting 14:30 on any
            // day stores midnight of that day, so reads never return a time of day.
            set => _requestDate = value.Date;
        }
    }

    public class StoreInvoiceStatusResult : ResultsDto
    {
        public IEnumerable<StoreInvoiceStatus> Statuses { get; set; }
    }

    public class StoreInvoiceStatus
    {
        public Guid Gid { get; set; }
        /// <summary>
        /// Unlike the request's nullable ModifiedDateTime, the status always carries a modification
        /// time, which reads DateTime.MinValue if never set.
        /// </summary>
        public DateTime ModifiedDateTime { get; set; }
        public decimal Total { get; set; }
        public int? SchemaVersion { get; set; }
    }


    /// <summary>
    /// One invoice line with quantity, product identifiers, prices, cost, tax and discount values,
    /// and its own SoldByGid separate from the header's.
    /// </summary>
    public class StoreInvoiceUpdateRequestDetails
    {
   
        public int Qty { get; set; }
        public string Ean { get; set; }
        public string StyleNumber { get; set; }  
        public string Descrip { get; set; }

        /// <summary>
        /// WholesalePrice, ListPrice, Price and Cost are stored side by side, and this class
        /// derives none of them from another.
        /// </summary>
        public decimal WholesalePrice { get; set; }
        public decimal ListPrice { get; set; }
        public decimal Price { get; set; }
        public Guid ProductGid { get; set; }
        public Guid? SoldByGid { get; set; }
        public decimal Cost { get; set; }
        public int Type { get; set; }
        public bool Taxable { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal SecondaryTaxAmount { get; set; }
        public Guid? ProductLocationGid { get; set; }
        public Guid? ProductReserveLocationGid { get; set; }
        public Guid? RefInvoiceDetailGid { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal DiscountPercent { get; set; }
        public int DiscountType { get; set; }
        public int WidgetType { get; set; }
        public string GiftApprovalMessage { get; set; }
    }


    /// <summary>
    /// One payment on the invoice, which can be in a foreign currency with its code and exchange
    /// rate, plus processor identifiers, the amount tendered and the change due.
    /// </summary>
    public class StoreInvoiceUpdateRequestPayment
    {
        public bool ForeignCurrency { get; set; }
        public string ForeignCurrencyCode { get; set; }
        public decimal ForeignCurrencyExchangeRate { get; set; }
        public bool Posted { get; set; }
        public bool SigCaptured { get; set; }
        public bool Processed { get; set; }
        public Guid? OtherPaymentTypeGid { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// Method is nullable while Type is not, so a payment can omit its method.
        /// </summary>
        public int? Method { get; set; }
        public string ccpProcessorTransactionId { get; set; }
        public string ccpProcessorClientTransactionId { get; set; }
        public string ccpApprovalCode { get; set; }
        public bool ccpSwiped { get; set; }
        public decimal cpAmountTendered { get; set; }
        public decimal cpChangeDue { get; set; }
        public decimal Amount { get; set; }
        public DateTime? PostedDate { get; set; }
    }
}
