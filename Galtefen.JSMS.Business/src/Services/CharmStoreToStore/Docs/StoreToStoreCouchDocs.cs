/*
 * Defines the shapes of store-to-store documents kept in a Couch database. The invoice document
 * carries a nested transaction, line details with their promotions, payments and a customer. A
 * separate status document, one per API key, records the outcome of the last run. The two
 * top-level classes extend CharmCouchDoc and stay internal to the assembly; their constructors set
 * Type and SchemaVersion, and their IdFor methods build ids from a prefix equal to that Type. The
 * remaining classes are public property bags that are stored inside their parent document.
 */
using System;
using System.Collections.Generic;
using Galtefen.JSMS.Business.Services.Couch;

namespace Galtefen.JSMS.Business.Services.CharmStoreToStore.Docs
{
    class StoreToStoreInvoiceDoc: CharmCouchDoc
    {
        /// <summary>
        /// The gid is formatted in its default hyphenated lower-case form, so a gid whose text is
        /// 3f2a…-…c9 gives the id s2sInvoice:3f2a…-…c9.
        /// </summary>
        public static string IdFor(Guid gid)
        {
            return $"s2sInvoice:{gid}";
        }
        /// <summary>
        /// The constructor stamps this value into SchemaVersion, so every newly created invoice
        /// document carries version 8.
        /// </summary>
        public const int CurrentSchemaVersion = 8;
        public StoreToStoreInvoiceDoc() {
            this.Type = "s2sInvoice";
            this.SchemaVersion = CurrentSchemaVersion;
           
        }
        public string SourceStore { get; set; }
        public Guid Gid { get; set; }
        /// <summary>
        /// ModifiedTicks is kept as text, and StoreSalesModifiedTimeView in the repository also
        /// stores the view value it reads as a string.
        /// </summary>
        public string ModifiedTicks { get; set; }
        public InvoiceCustomerDoc Customer { get; set; }
        public DateTime CreatedTime { get; set; }
        public string Comments { get; set; }
        public int InvoiceType { get; set; }
        public bool ItemsHaveBeenReturned { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Total { get; set; }
        public decimal Tax { get; set; }
        public int State { get; set; }
        public decimal ShippingAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime? FulfilledDate { get; set; }
        public string ParkedComments { get; set; }
        public decimal TaxableSubTotal { get; set; }
        public decimal TaxTableId { get; set; }
        public bool TaxTableOverride { get; set; }
        public bool FinalNumberAssigned { get; set; }
        public decimal SecondaryTaxTotal { get; set; }
        public string TempNumber { get; set; }
        public string InvoiceLookupCode { get; set; }
        public bool IsVoided { get; set; }
        public int? PreviousState { get; set; }

        public InvoiceTransactionDoc Transaction { get; set; }
        /// <summary>
        /// The constructor does not set Details or Payments, so they are null on a new instance
        /// until they are assigned.
        /// </summary>
        public IEnumerable<InvoiceDetailDoc> Details { get; set; }
        public IEnumerable<InvoicePaymentDoc> Payments { get; set; }
    }

    public class InvoiceTransactionDoc
    {
        public bool Posted { get; set; }
        public DateTime? PostedDate { get; set; }
        public DateTime? CreatedTime { get; set; }
        public DateTime? ModifiedTime { get; set; }
        public int Type { get; set; }
    }

    public class InvoiceDetailDoc
    {
        public Guid Gid { get; set; }
        public Guid? ProductGid { get; set; }
        public string Description { get; set; }
        public int Qty { get; set; }
        public decimal Total { get; set; }
        public decimal ListPrice { get; set; }
        public decimal Price { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal DiscountPercent { get; set; }
        public int DiscountType { get; set; }
        public Guid? refInvoiceDetailGid { get; set; }
        public int DetailType { get; set; }
        public decimal Cost { get; set; }
        public bool Taxable { get; set; }
        public int WidgetType { get; set; }
        public decimal SecondaryTaxAmount { get; set; }
        public bool Taxable2 { get; set; }
        public DateTime? CreatedTime { get; set; }
        public DateTime? ModifiedTime { get; set; }        
        /// <summary>
        /// Promotions is not initialised either and stays null unless it is set.
        /// </summary>
        public IEnumerable<InvoiceDetailPromotionDoc> Promotions { get; set; }
    }

    public class InvoiceDetailPromotionDoc
    {
        public Guid Gid { get; set; }
        public string Code { get; set; }
        public decimal DiscountAmount { get; set; }
        public Guid PromotionGid { get; set; }
        public int Sequence { get; set; }
        public int StackOrder { get; set; }
    }


    public class InvoicePaymentDoc
    {
        public Guid Gid { get; set; }
        public decimal Amount { get; set; }
        public bool Posted { get; set; }
        public DateTime? PostedDate { get; set; }
        public DateTime? CreatedTime { get; set; }
        public DateTime? ModifiedTime { get; set; }

    }

    public class InvoiceCustomerDoc
    {
        public Guid Gid { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    class StoreToStoreInvoiceStatusDoc: CharmCouchDoc
    {
        /// <summary>
        /// There is one status document per API key: the key k1 gives the id s2sInvoiceStatus:k1.
        /// </summary>
        public static string IdFor(string apikey)
        {
            return $"s2sInvoiceStatus:{apikey}";
        }
        /// <summary>
        /// New status documents get version 1, separate from the invoice document's numbering.
        /// </summary>
        public const int CurrentSchemaVersion = 1;
        public StoreToStoreInvoiceStatusDoc()
        {
            this.Type = "s2sInvoiceStatus";
            this.SchemaVersion = CurrentSchemaVersion;
        }
        public DateTime LastRunTime { get; set; }
        public bool LastRunErrored { get; set; }
        public string LastRunError { get; set; }

        public IEnumerable<string> Settings { get; set; }

        public StoreToStoreStatusDoc Stats { get; set; }
    }

    /// <summary>
    /// This class is not a Couch document itself; it is stored only inside the Stats property of
    /// the status document.
    /// </summary>
    public class StoreToStoreStatusDoc 
    {
        public int LastRunMatches { get; set; }
        public int LastRunUpdates { get; set; }
        public int LastRunInserts { get; set; }
    }
}
