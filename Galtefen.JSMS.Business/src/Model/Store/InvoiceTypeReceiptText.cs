/*
 * Holds the receipt text lines for one invoice type and optional invoice class as an XPO
 * persistent object, and turns itself into a StoreTransactionTypeReceiptTextDto for replication.
 * Each property writes through SetPropertyValue, so the session tracks its changes, and
 * AsCharmObject copies the current values into a new DTO on each call.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Dto.Settings;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Store
{
    /// <summary>
    /// Up to six lines printed on the receipts of one invoice type, for every invoice class or for
    /// one class (table InvoiceTypeReceiptText). A text without a type is the default one.
    /// </summary>
    [Persistent("InvoiceTypeReceiptText")]
    public class InvoiceTypeReceiptText : BaseBO, IRepV3RootEntityReplicatedToSlave<StoreTransactionTypeReceiptTextDto>
    {
        public InvoiceTypeReceiptText(Session session) : base(session) { }

        private Invoice.InvoiceType? _invoiceType;
        private InvoiceClass _invoiceClass;
        private string _text1;
        private string _text2;
        private string _text3;
        private string _text4;
        private string _text5;
        private string _text6;

        [Persistent("invoiceType")]
        public Invoice.InvoiceType? InvoiceType
        {
            get { return _invoiceType; }
            set { SetPropertyValue("InvoiceType", ref _invoiceType, value); }
        }

        /// <summary>
        /// The association name must match the one on InvoiceClass, or XPO cannot pair this
        /// reference with that class's collection of receipt texts.
        /// </summary>
        [Persistent("invoiceClassId"), Association("InvoiceClassReceiptTexts")]
        public InvoiceClass InvoiceClass
        {
            get { return _invoiceClass; }
            set { SetPropertyValue("InvoiceClass", ref _invoiceClass, value); }
        }

        /// <summary>
        /// Each of the six text columns holds up to 1000 characters.
        /// </summary>
        [Persistent("text1"), Size(1000)]
        public string Text1 { get { return _text1; } set { SetPropertyValue("Text1", ref _text1, value); } }

        [Persistent("text2"), Size(1000)]
        public string Text2 { get { return _text2; } set { SetPropertyValue("Text2", ref _text2, value); } }

        [Persistent("text3"), Size(1000)]
        public string Text3 { get { return _text3; } set { SetPropertyValue("Text3", ref _text3, value); } }

        [Persistent("text4"), Size(1000)]
        public string Text4 { get { return _text4; } set { SetPropertyValue("Text4", ref _text4, value); } }

        [Persistent("text5"), Size(1000)]
        public string Text5 { get { return _text5; } set { SetPropertyValue("Text5", ref _text5, value); } }

        [Persistent("text6"), Size(1000)]
        public string Text6 { get { return _text6; } set { SetPropertyValue("Text6", ref _text6, value); } }

        /// <summary>
        /// Replication code that holds the entity through the untyped interface gets the same DTO
        /// as the typed method below.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject() => AsCharmObject();

        public StoreTransactionTypeReceiptTextDto AsCharmObject()
        {
            // The invoice type goes through int?, so a null type stays null and any other value
            // maps by its number to TransactionType; the mapping holds only where the two enums
            // use the same numbers. A null invoice class gives a null TransactionClassMasterId.
            return new StoreTransactionTypeReceiptTextDto
            {
                MasterId = id,
                TransactionType = (Galtefen.Charm.Objects.Specs.Store.Transactions.TransactionType?)(int?)InvoiceType,
                TransactionClassMasterId = InvoiceClass?.id,
                Text1 = Text1,
                Text2 = Text2,
                Text3 = Text3,
                Text4 = Text4,
                Text5 = Text5,
                Text6 = Text6,
                ModifiedByMasterId = modifiedBy?.id,
                CreatedByMasterId = createdBy?.id,
                ModifiedTime = modifiedTime,
                CreatedTime = createdTime,
                Comments = comments
            };
        }
    }
}
