/*
 * Persists the settings for exchanging receipt files with an electronic receipt printer. These are
 * an out and an in folder path, four header and four trailer lines, gift text blocks, and a file
 * name pattern for each document type and its response. Each pattern is a composite format string
 * whose {0} is filled in when it is formatted. The numeric FileEncoding code is turned into a .NET
 * Encoding by GetFileEncoding. Every setter goes through SetPropertyValue, so changes are tracked
 * by the session until the next commit.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System.Text;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// One instance of this class should exist in the database - it is used to hold 
    ///  printing settings for printers which are configured to print electronic receipts (e.g. Panama printers)
    /// </summary>
    public class PanamaPrinterSettings : BaseBO
    {
        /// <summary>
        /// A bool defaults to false, so a new settings row starts disabled.
        /// </summary>
        private bool _isEnabled;

        private string _outFolder;
        private string _inFolder;

        /// <summary>
        /// Each header and trailer line is its own nullable column and stays null until it is set.
        /// </summary>
        private string _header1;
        private string _header2;
        private string _header3;
        private string _header4;
        private string _trailer1;
        private string _trailer2;
        private string _trailer3;
        private string _trailer4;
        
        /// <summary>
        /// In the default patterns, {0} takes whatever value is formatted in, so String.Format with
        /// 123 on the sale pattern gives FA123.MG. The sale and return patterns differ only in
        /// prefix, and each response pattern keeps the prefix but ends in .RES.
        /// </summary>
        private string _saleFileNameFormat = "FA{0}.MG";
        private string _returnFileNameFormat = "NC{0}.MG";
        private string _saleResponseFileNameFormat = "FA{0}.RES";
        private string _returnResponseFileNameFormat = "NC{0}.RES";

        /// <summary>
        /// The gift header, details and footer have no initializer and start as null.
        /// </summary>
        private string _giftHeader;
        private string _giftDetails;
        private string _giftFooter;

        /// <summary>
        /// Gift documents have their own request and response patterns with the same {0}
        /// placeholder.
        /// </summary>
        private string _giftFileNameFormat = "NF{0}.MG";
        private string _giftResponseFileNameFormat = "NF{0}.RES";

        /// <summary>
        /// Starts at 0, which GetFileEncoding treats like any unlisted code.
        /// </summary>
        private int _fileEncoding;

        /// <summary>
        /// Has no initializer, so a new row starts with 0.
        /// </summary>
        private int _leftPaddingWithZerosLength;

        public PanamaPrinterSettings(Session sess) : base(sess) { }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetPropertyValue("IsEnabled", ref _isEnabled, value); }
        }

        public string OutFolder
        {
            get { return _outFolder; }
            set { SetPropertyValue("OutFolder", ref _outFolder, value); }
        }
        public string InFolder
        {
            get { return _inFolder; }
            set { SetPropertyValue("InFolder", ref _inFolder, value); }
        }

        public string Header1
        {
            get { return _header1; }
            set { SetPropertyValue("Header1", ref _header1, value); }
        }
        public string Header2
        {
            get { return _header2; }
            set { SetPropertyValue("Header2", ref _header2, value); }
        }
        public string Header3
        {
            get { return _header3; }
            set { SetPropertyValue("Header3", ref _header3, value); }
        }
        public string Header4
        {
            get { return _header4; }
            set { SetPropertyValue("Header4", ref _header4, value); }
        }
        public string Trailer1
        {
            get { return _trailer1; }
            set { SetPropertyValue("Trailer1", ref _trailer1, value); }
        }
        public string Trailer2
        {
            get { return _trailer2; }
            set { SetPropertyValue("Trailer2", ref _trailer2, value); }
        }
        public string Trailer3
        {
            get { return _trailer3; }
            set { SetPropertyValue("Trailer3", ref _trailer3, value); }
        }
        public string Trailer4
        {
            get { return _trailer4; }
            set { SetPropertyValue("Trailer4", ref _trailer4, value); }
        }

        public string SaleFileNameFormat
        {
            get { return _saleFileNameFormat; }
            set { SetPropertyValue("SaleFileNameFormat", ref _saleFileNameFormat, value); }
        }

        public string ReturnFileNameFormat
        {
            get { return _returnFileNameFormat; }
            set { SetPropertyValue("ReturnFileNameFormat", ref _returnFileNameFormat, value); }
        }

        /// <summary>
        /// Response patterns are separate properties, so changing a request pattern does not change
        /// its response pattern.
        /// </summary>
        public string SaleResponseFileNameFormat
        {
            get { return _saleResponseFileNameFormat; }
            set { SetPropertyValue("SaleResponseFileNameFormat", ref _saleResponseFileNameFormat, value); }
        }

        public string ReturnResponseFileNameFormat
        {
            get { return _returnResponseFileNameFormat; }
            set { SetPropertyValue("ReturnResponseFileNameFormat", ref _returnResponseFileNameFormat, value); }
        }

        public string GiftHeader
        {
            get { return _giftHeader; }
            set { SetPropertyValue("GiftHeader", ref _giftHeader, value); }
        }

        public string GiftDetails
        {
            get { return _giftDetails; }
            set { SetPropertyValue("GiftDetails", ref _giftDetails, value); }
        }

        public string GiftFooter
        {
            get { return _giftFooter; }
            set { SetPropertyValue("GiftFooter", ref _giftFooter, value); }
        }

        public string GiftFileNameFormat
        {
            get { return _giftFileNameFormat; }
            set { SetPropertyValue("GiftFileNameFormat", ref _giftFileNameFormat, value); }
        }

        public string GiftResponseFileNameFormat
        {
            get { return _giftResponseFileNameFormat; }
            set { SetPropertyValue("GiftResponseFileNameFormat", ref _giftResponseFileNameFormat, value); }
        }

        /// <summary>
        /// 1 = UTF8
        /// 2 = UTF7
        /// 3 = ASCII
        /// 4 = Windows-1252
        /// </summary>
        public int FileEncoding
        {
            get { return _fileEncoding; }
            set { SetPropertyValue("FileEncoding", ref _fileEncoding, value); }
        }

        /// <summary>
        /// Codes 1 to 3 map straight to UTF8, UTF7 and ASCII. Code 4 has no case of its own and
        /// reaches the default, as do 0 from a new row and every other number, so all of them give
        /// code page 1252.
        /// </summary>
        public Encoding GetFileEncoding()
        {
            switch (_fileEncoding)
            {
                case 1:
                    // Encoding.UTF8 carries a byte order mark preamble, so writers that emit
                    // preambles start the file with it.
                    return Encoding.UTF8;
                case 2:
                    return Encoding.UTF7;
                case 3:
                    return Encoding.ASCII;
                default:
                    return Encoding.GetEncoding(1252);
            }
        }


        public int LeftPaddingWithZerosLength
        {
            get { return _leftPaddingWithZerosLength; }
            set { SetPropertyValue("LeftPaddingWithZerosLength", ref _leftPaddingWithZerosLength, value); }
        }
    }
}
