/*
 * Holds the details of one payment-gateway transaction as an XPO persistent object: its
 * transaction type and time, two sequence numbers, the TroutD and CTroutD values, an authorization
 * code, payment type and media, card data, the AvsCode and CvvCode values, and a captured
 * signature with its MIME type. Each property keeps a private backing field and writes it through
 * SetPropertyValue, so XPO sees the change and raises a notification under the name given. The
 * class has no logic of its own. Callers fill in the properties, and persistence is left to the
 * XPO session passed to the constructor.
 */
using System;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Summary description for GatewayPaymentTransaction.
    /// </summary>
    public class GatewayPaymentTransaction : Model.Base.BaseBO
    {
        /// <summary>
        /// The session passed here owns the object, which is loaded, tracked and saved through it.
        /// </summary>
        public GatewayPaymentTransaction(DevExpress.Xpo.Session sess) : base(sess)
        {
        }

        private GetewayTransactionType _type;
        /// <summary>
        /// Uses the GetewayTransactionType enum, spelled as it stands.
        /// </summary>
        public GetewayTransactionType Type 
        {
            get { return _type; }
            // The string given to SetPropertyValue is the name carried by change notifications, so
            // it has to stay equal to the property name when either is renamed.
            set { SetPropertyValue<GetewayTransactionType>("Type", ref _type, value); }
        }

        private DateTime _timeStamp;
        /// <summary>
        /// No default is set here, so a new object holds DateTime.MinValue until a caller assigns a
        /// time.
        /// </summary>
        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set { SetPropertyValue<DateTime>("TimeStamp", ref _timeStamp, value); }
        }

        /// <summary>
        /// Both sequence numbers are held as text, with no format or length check in this class.
        /// </summary>
        private String _transactionSeqNum;
        public String TransactionSeqNum
        {
            get { return _transactionSeqNum; }
            set { SetPropertyValue<String>("TransactionSeqNum", ref _transactionSeqNum, value); }
        }

        private String _intrnSeqNum;
        public String IntrnSeqNum
        {
            get { return _intrnSeqNum; }
            set { SetPropertyValue<String>("IntrnSeqNum", ref _intrnSeqNum, value); }
        }

        private String _troutD;
        public String TroutD
        {
            get { return _troutD; }
            set { SetPropertyValue<String>("TroutD", ref _troutD, value); }
        }

        private String _cTroutD;
        public String CTroutD
        {
            get { return _cTroutD; }
            set { SetPropertyValue<String>("CTroutD", ref _cTroutD, value); }
        }

        private String _authCode;
        public String AuthCode
        {
            get { return _authCode; }
            set { SetPropertyValue<String>("AuthCode", ref _authCode, value); }
        }

        private String _gatewayPaymentType;
        public String GatewayPaymentType
        {
            get { return _gatewayPaymentType; }
            set { SetPropertyValue<String>("GatewayPaymentType", ref _gatewayPaymentType, value); }
        }

        private String _gatewayPaymentMedia;
        public String GatewayPaymentMedia
        {
            get { return _gatewayPaymentMedia; }
            set { SetPropertyValue<String>("GatewayPaymentMedia", ref _gatewayPaymentMedia, value); }
        }

        private String _accountNumber;
        public String AccountNumber
        {
            get { return _accountNumber; }
            set { SetPropertyValue<String>("AccountNumber", ref _accountNumber, value); }
        }

        private String _cardEntryMode;
        public String CardEntryMode
        {
            get { return _cardEntryMode; }
            set { SetPropertyValue<String>("CardEntryMode", ref _cardEntryMode, value); }
        }

        private String _cardHolder;
        public String CardHolder
        {
            get { return _cardHolder; }
            set { SetPropertyValue<String>("CardHolder", ref _cardHolder, value); }
        }

        private String _cardExpMonth;
        /// <summary>
        /// Expiry month and year are separate strings, so code that needs an expiry date must parse
        /// and combine the two itself.
        /// </summary>
        public String CardExpMonth
        {
            get { return _cardExpMonth; }
            set { SetPropertyValue<String>("CardExpMonth", ref _cardExpMonth, value); }
        }

        private String _cardExpYear;
        public String CardExpYear
        {
            get { return _cardExpYear; }
            set { SetPropertyValue<String>("CardExpYear", ref _cardExpYear, value); }
        }

        private String _avsCode;
        public String AvsCode
        {
            get { return _avsCode; }
            set { SetPropertyValue<String>("AvsCode", ref _avsCode, value); }
        }

        private String _cvvCode;
        public String CvvCode
        {
            get { return _cvvCode; }
            set { SetPropertyValue<String>("CvvCode", ref _cvvCode, value); }
        }

        private String _signatureData;
        /// <summary>
        /// SignatureData is text whose format is given by SignatureMimeType, so the two belong
        /// together.
        /// </summary>
        public String SignatureData
        {
            get { return _signatureData; }
            set { SetPropertyValue<String>("SignatureData", ref _signatureData, value); }
        }

        private String _signatureMimeType;
        public String SignatureMimeType
        {
            get { return _signatureMimeType; }
            set { SetPropertyValue<String>("SignatureMimeType", ref _signatureMimeType, value); }
        }
    }
}
