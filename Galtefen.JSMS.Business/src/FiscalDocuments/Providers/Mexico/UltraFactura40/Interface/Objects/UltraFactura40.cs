/*
 * Holds one invoice as a plain object graph: amounts, state, numbering, fiscal document results
 * and references to another invoice, plus the store, the customer and lists of detail lines and
 * payments. It has no logic or checks, so nothing ties Subtotal, Tax and Total together, and unset
 * references and lists read null.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraFactura40.Interface.Objects
{
    public class UltraFactura40
    {
        public int id { get; set; }
        public int invoiceTypeId { get; set; }
        public String invoiceTypeDesc { get; set; }       
        public String soldBy { get; set; }
        public String comments { get; set; }
        public Decimal Subtotal { get; set; }
        public Decimal Total { get; set; }
        public Decimal Tax { get; set; }
        public Decimal TaxRate { get; set; }
        public int stateId { get; set; }
        public String stateDesc { get; set; }
        public int previousState { get; set; }
        public String previousStateDesc { get; set; }
        public String invoiceNumber { get; set; }
        public String invoiceNumberTemp { get; set; }
        /// <summary>
        /// A plain DateTime, so an unset value reads DateTime.MinValue rather than null, unlike
        /// fiscalDocumentGenerationDate below.
        /// </summary>
        public DateTime fulfilledDate { get; set; }
        public Decimal taxableSubTotal { get; set; }
        public Boolean isVoided { get; set; }
        public Boolean fiscalDocumentGenerated { get; set; }
        public String fiscalDocumentNumber { get; set; }
        public Nullable<DateTime> fiscalDocumentGenerationDate { get; set; }
        /// <summary>
        /// Nullable, so it has three states: true, false, or null when never set.
        /// </summary>
        public Nullable<Boolean> isFiscalRequired { get; set; }
        public String FiscalDocumentObjectId { get; set; }
        public String FiscalDocumentNumberConcatenated { get; set; }  
        public String fiscalDocumentBarCodeData { get; set; }
        public int refInvoiceId { get; set; }
        public String refInvoiceNumber { get; set; }
        public String refOtherStoreInvoiceNumber { get; set; }
        public Boolean isOtherStoreReturn { get; set; }
        public UltraStore store { get; set; }
        public UltraCustomer customer { get; set; }
        /// <summary>
        /// Both lists start null until assigned, so code that loops over them needs a null check.
        /// </summary>
        public List<UltraInvoiceDetail> invoiceDetail { get; set; }
        public List<UltraInvoicePayment> invoicePayment { get; set; }
    }
}
