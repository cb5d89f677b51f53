using System.Data.SqlTypes;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;

using Galtefen.JSMS.Business.Model.Base;


namespace Galtefen.JSMS.Business.Model.Store
{
    /// <summary>
    /// Transaction class that holds receipt texts, a tax table and the class that returns must use.
    /// It is replicated both by database id and as a root entity.
    /// </summary>
    public class InvoiceClass : Galtefen.JSMS.Business.Model.Base.BaseBOWithGid
        , Galtefen.JSMS.Business.Model.Base.ICouchReplicatedByDbId
        , Galtefen.JSMS.Business.Model.Base.IRepV3RootEntityReplicatedToSlave<Galtefen.Charm.Objects.Dto.Settings.StoreTransactionClassDto>
    {
        public InvoiceClass(Session sess) : base(sess) { }

        /// <summary>
        /// Exported through ReplicationMappingHelper.AsTransactionType, so every value stored here
        /// must have a mapping there.
        /// </summary>
        Invoice.InvoiceType _invoiceType;
        public Invoice.InvoiceType InvoiceType
        {
            get { return _invoiceType; }
            set { SetPropertyValue<Invoice.InvoiceType>("InvoiceType", ref _invoiceType, value); }
        }

        string _code;
        public string Code
        {
            get { return _code; }
            set { SetPropertyValue<string>("Code", ref _code, value); }
        }

        string _name;
        public string Name
        {
            get { return _name; }
            set { SetPropertyValue<string>("Name", ref _name, value); }
        }

        string _receiptText;
        /// <summary>
        /// This is the text that will be displayed before the total amount on a receipt
        /// </summary>
        public string ReceiptText
        {
            get { return _receiptText; }
            set { SetPropertyValue<string>("ReceiptText", ref _receiptText, value); }
        }

        string _receiptCode;
        /// <summary>
        /// This is a short reference code used on some thermal receipts to reference the tax bracket
        /// </summary>
        public string ReceiptCode
        {
            get { return _receiptCode; }
            set { SetPropertyValue<string>("ReceiptCode", ref _receiptCode, value); }
        }

        string _receiptData1;
        /// <summary>
        /// This is a custom data item for receipt documents that will display after the ReceiptText when printing the bill
        /// </summary>
        public string ReceiptData1
        {
            get { return _receiptData1; }
            set { SetPropertyValue<string>("ReceiptData1", ref _receiptData1, value); }
        }

        string _receiptData2;
        /// <summary>
        /// This is a custom data item for receipt documents that will display after the ReceiptText and ReceiptData1 when printing the bill
        /// </summary>
        public string ReceiptData2
        {
            get { return _receiptData2; }
            set { SetPropertyValue<string>("ReceiptData2", ref _receiptData2, value); }
        }

        /// <summary>
        /// Only orders classes for display or selection; nothing here keeps values unique.
        /// </summary>
        int _sortOrder;
        public int SortOrder
        {
            get { return _sortOrder; }
            set { SetPropertyValue<int>("SortOrder", ref _sortOrder, value); }
        }

        TaxTable _taxTable;
        [Persistent("taxTableId")]
        public TaxTable TaxTable
        {
            get { return _taxTable; }
            set { SetPropertyValue<TaxTable>("TaxTable", ref _taxTable, value); }
        }

        /// <summary>
        /// Self-reference that may be null. The transfer object carries only its Gid, so the
        /// referenced class has to be replicated as well for the link to resolve.
        /// </summary>
        InvoiceClass _returnsMustUseClass;
        /// <summary>
        /// Reference to the transaction class that returns must use
        /// </summary>
        [Persistent("returnsMustUseClass_id")]
        public InvoiceClass ReturnsMustUseClass
        {
            get { return _returnsMustUseClass; }
            set { SetPropertyValue<InvoiceClass>("ReturnsMustUseClass", ref _returnsMustUseClass, value); }
        }

        /// <summary>
        /// Aggregated, so the receipt texts are deleted together with the class. They are not part
        /// of the transfer object built below.
        /// </summary>
        [Association("InvoiceClassReceiptTexts"), Aggregated]
        public XPCollection<InvoiceTypeReceiptText> ReceiptTexts
        {
            get { return GetCollection<InvoiceTypeReceiptText>("ReceiptTexts"); }
        }

        /// <summary>
        /// The id of this class's CouchDB document ("invoiceClass:{id}", as the lookups sync reads it).
        /// </summary>
        [NonPersistent]
        public string CouchDocId => $"{Services.Couch.LookupsSync.InvoiceClassDoc.CouchType}:{id}";

        /// <summary>
        /// References go out as Gids behind null-conditional access, so an unset creator, modifier,
        /// tax table or return class becomes null instead of throwing. The dates skip .Value, so
        /// the transfer object accepts a null date here.
        /// </summary>
        public Galtefen.Charm.Objects.Dto.Settings.StoreTransactionClassDto AsCharmObject()
        {
            return new Charm.Objects.Dto.Settings.StoreTransactionClassDto()
            {
                MasterId = this.id,
                Code = this.Code,
                Comments = this.comments,
                CreatedBy = this.createdBy?.Gid,
                CreatedTime = Charm.Objects.Dto.DtoHelper.AsRepV3DateTime(this.createdTime),
                Gid = this.Gid,
                ModifiedBy = this.modifiedBy?.Gid,
                ModifiedTime = Charm.Objects.Dto.DtoHelper.AsRepV3DateTime(this.modifiedTime),
                Name = this.Name,
                ReceiptCode = this.ReceiptCode,
                ReceiptData1 = this.ReceiptData1,
                ReceiptData2 = this.ReceiptData2,
                ReceiptText = this.ReceiptText,
                ReturnsMustUseClass = this.ReturnsMustUseClass?.Gid,
                SortOrder = this.SortOrder,
                TaxTable = this.TaxTable?.Gid,
                TransactionType = Galtefen.JSMS.Business.Helpers.ReplicationMappingHelper.AsTransactionType(this.InvoiceType)
            };
        }

        #region IRepV3EntityReplicatedToSlave Members

        /// <summary>
        /// Explicit interface member for untyped replication; it delegates to the typed method.
        /// </summary>
        object Galtefen.JSMS.Business.Model.Base.IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }

        #endregion

    }
}
