/*
 * Holds a fiscal record tied to one invoice. It stores the invoice and its class both as object
 * references and as Gids, the status flags of the fiscal submission, the assigned fiscal number,
 * XML and PDF payloads, and the raw data sent and received. NewFiscalDocumentFromInvoice creates a
 * record in the invoice's own session with the invoice links and generation time filled in,
 * leaving every other field at its default. AsCharmObject flattens the record into a
 * StoreTransactionFiscalDocumentDto for replication, turning the object references into the
 * referenced rows' ids, and EntityType tells the replicated base class which kind of entity this
 * is.
 */
using System;
using Galtefen.Charm.Objects.DTO.Fiscal;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.FiscalDocuments
{
    public class CharmInvoiceFiscalDocument : ReplicatedEntityBO, IRepV3RootEntityReplicatedToSlave<StoreTransactionFiscalDocumentDto>, IRepV3EntityReplicatedToSlave
    {
        public CharmInvoiceFiscalDocument(DevExpress.Xpo.Session sess) : base(sess)
        {

        }

        private Invoice _invoice;
        /// <summary>
        /// Stored in the "invoiceId" column. This reference and InvoiceGid are separate fields: the
        /// factory sets both, but nothing here keeps them in step afterwards.
        /// </summary>
        [DevExpress.Xpo.Persistent("invoiceId")]
        public Invoice Invoice
        {
            get
            {
                return _invoice;
            }
            set
            {
                SetPropertyValue(nameof(Invoice), ref _invoice, value);
            }
        }

        private Galtefen.JSMS.Business.Model.Store.InvoiceClass _invoiceClass;
        /// <summary>
        /// Stored in the "invoiceClassId" column. Like Invoice, it is kept apart from
        /// InvoiceClassGid.
        /// </summary>
        [DevExpress.Xpo.Persistent("invoiceClassId")]
        public Galtefen.JSMS.Business.Model.Store.InvoiceClass InvoiceClass
        {
            get
            {
                return _invoiceClass;
            }
            set
            {
                SetPropertyValue(nameof(InvoiceClass), ref _invoiceClass, value);
            }
        }

        /// <summary>
        /// Backing field for InvoiceGid, despite the different name.
        /// </summary>
        private Guid _invoiceGuid;
        public Guid InvoiceGid
        {
            get
            {
                return _invoiceGuid;
            }
            set
            {
                SetPropertyValue(nameof(InvoiceGid), ref _invoiceGuid, value);
            }
        }

        private Invoice.InvoiceType _invoiceType;
        public Invoice.InvoiceType InvoiceType
        {
            get
            {
                return _invoiceType;
            }
            set
            {
                SetPropertyValue(nameof(InvoiceType), ref _invoiceType, value);
            }
        }

        /// <summary>
        /// Nullable because the factory reads invoice.Class?.Gid, which gives null when the invoice
        /// has no class.
        /// </summary>
        private Guid? _invoiceClassGid;
        public Guid? InvoiceClassGid
        {
            get
            {
                return _invoiceClassGid;
            }
            set
            {
                SetPropertyValue(nameof(InvoiceClassGid), ref _invoiceClassGid, value);
            }
        }

        private bool _isPosted;
        public bool IsPosted
        {
            get
            {
                return _isPosted;
            }
            set
            {
                SetPropertyValue(nameof(IsPosted), ref _isPosted, value);
            }
        }

        private bool _isManual;
        public bool IsManual
        {
            get
            {
                return _isManual;
            }
            set
            {
                SetPropertyValue(nameof(IsManual), ref _isManual, value);
            }
        }

        private string _errorMessage;
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                SetPropertyValue(nameof(ErrorMessage), ref _errorMessage, value);
            }
        }

        private bool _isReportedToMall;
        public bool IsReportedToMall
        {
            get
            {
                return _isReportedToMall;
            }
            set
            {
                SetPropertyValue(nameof(IsReportedToMall), ref _isReportedToMall, value);
            }
        }


        private DateTime _dateGenerated;
        public DateTime DateGenerated
        {
            get
            {
                return _dateGenerated;
            }
            set
            {
                SetPropertyValue(nameof(DateGenerated), ref _dateGenerated, value);
            }
        }

        private string _fiscalNumber;
        public string FiscalNumber 
        {
            get 
            {
                return _fiscalNumber;
            }
            set 
            {
                SetPropertyValue(nameof(FiscalNumber), ref _fiscalNumber, value);
            }
        }

        /// <summary>
        /// Raw bytes with no size limit or encoding step here. AsCharmObject passes the value to
        /// the DTO without conversion, as it does for Pdf and ReceiptPdf.
        /// </summary>
        private byte[] _xml;
        public byte[] Xml
        {
            get 
            {
                return _xml;
            }
            set 
            {
                SetPropertyValue(nameof(Xml), ref _xml, value);
            }
        }

        private byte[] _pdf;
        public byte[] Pdf
        {
            get 
            {
                return _pdf;
            }
            set 
            {
                SetPropertyValue(nameof(Pdf), ref _pdf, value);

            }
        }

        private byte[] _receiptPdf;
        public byte[] ReceiptPdf
        {
            get 
            {
                return _receiptPdf;
            }
            set 
            {
                SetPropertyValue(nameof(ReceiptPdf), ref _receiptPdf, value);

            }
        }

        private string _genericData1;
        public string GenericData1
        {
            get 
            {
                return _genericData1;
            }
            set 
            {
                SetPropertyValue(nameof(GenericData1), ref _genericData1, value);

            }
        }

        private string _genericData2;
        public string GenericData2
        {
            get 
            {
                return _genericData2;
            }
            set 
            {
                SetPropertyValue(nameof(GenericData2), ref _genericData2, value);

            }
        }

        private string _dataSent;
        public string DataSent
        {
            get
            {
                return _dataSent;
            }
            set
            {
                SetPropertyValue(nameof(DataSent), ref _dataSent, value);

            }
        }


        private string _dataReceived;
        public string DataReceived
        {
            get
            {
                return _dataReceived;
            }
            set
            {
                SetPropertyValue(nameof(DataReceived), ref _dataReceived, value);

            }
        }

        private bool _IsValidated;
        public bool IsValidated
        {
            get
            {
                return _IsValidated;
            }
            set
            {
                SetPropertyValue(nameof(IsValidated), ref _IsValidated, value);

            }
        }


        /// <summary>
        /// Creates the document in the invoice's Session so both objects belong to the same
        /// session. A null invoice throws at invoice.Session. DateGenerated uses local time
        /// (DateTime.Now). A null invoice.Class leaves both InvoiceClassGid and InvoiceClass null.
        /// Flags, FiscalNumber, payloads and message fields keep their defaults (false or null)
        /// until the caller fills them.
        /// </summary>
        public static CharmInvoiceFiscalDocument NewFiscalDocumentFromInvoice(Invoice invoice) 
        {
            return new CharmInvoiceFiscalDocument(invoice.Session) {
                InvoiceGid = invoice.gid,
                InvoiceClassGid = invoice.Class?.Gid,
                InvoiceType = invoice.invoiceType,
                DateGenerated = DateTime.Now,
                Invoice = invoice,
                InvoiceClass = invoice.Class
            };
        }

        /// <summary>
        /// Only DateGenerated is converted, through DtoHelper.AsRepV3DateTime; every other value is
        /// copied directly. Gid and MasterId come from inherited members. TransactionMasterId and
        /// TransactionClassMasterId are the local ids of the linked invoice and invoice class, and
        /// each is null when its reference is null, rather than throwing.
        /// </summary>
        public StoreTransactionFiscalDocumentDto AsCharmObject() 
        {
            return new StoreTransactionFiscalDocumentDto
            {
                DataReceived = this.DataReceived,
                DataSent = this.DataSent,
                DateGenerated = Charm.Objects.Dto.DtoHelper.AsRepV3DateTime(this.DateGenerated),
                ErrorMessage = this.ErrorMessage,
                FiscalNumber = this.FiscalNumber,
                GenericData1 = this.GenericData1,
                GenericData2 = this.GenericData2,
                Gid = this.Gid,
                IsManual = this.IsManual,
                IsPosted = this.IsPosted,
                IsReportedToMall = this.IsReportedToMall,
                IsValidated = this.IsValidated,
                MasterId = this.id,
                Pdf = this.Pdf,
                ReceiptPdf = this.ReceiptPdf,
                TransactionClassMasterId = this.InvoiceClass?.id,
                TransactionMasterId = this.Invoice?.id,
                Xml = this.Xml
            };
        }

        /// <summary>
        /// Untyped interface member. It forwards to the typed AsCharmObject so both paths build the
        /// same DTO.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        /// <summary>
        /// Fixed replicated-entity kind this class reports to ReplicatedEntityBO.
        /// </summary>
        public override Charm.Objects.Specs.System.ReplicatedEntityType EntityType
        {
            get { return Charm.Objects.Specs.System.ReplicatedEntityType.StoreIsrInvoiceFiscalDocument; }
        }
    }
}
