/*
 * Holds one receipt printer's settings as a persisted business object bound to an XPO session.
 * Every public property reads its private backing field directly, and writes through the inherited
 * SetPropertyValue with a ref to that field, so the base class performs each assignment and its
 * change tracking. Type picks the kind of printer, and the static PrinterTypeDescriptions method
 * supplies a localized label for each PrinterType member.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System.Collections.Generic;
using Galtefen.JSMS.Business.Resources;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Receipt printer configuration. Which fields are used depends on Type: the Windows printer
    /// name for WindowsPrinter, and the input and output folders for the file-exchanging types.
    /// </summary>
    public class CharmReceiptPrinter : BaseBO
    {
        private String _code;

        private String _name;

        private String _outputFolder;

        private String _inputFolder;

        private Boolean _isDefault;

        private String _windowsPrinterName;

        /// <summary>
        /// The port and the location and branch office numbers are plain ints defaulting to 0.
        /// </summary>
        private Int32 _printerPort;

        private Int32 _printerLocationNumber;

        private Int32 _printerBranchOfficeNumber;

        /// <summary>
        /// This field has no initializer, so it starts at the default value of the DspFerma
        /// PrinterTypes enum. It is kept separate from Type.
        /// </summary>
        private Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma.ReceiptModel.Receipt.PrinterTypes _printerDeviceType;

        /// <summary>
        /// The constructor sets no values. New objects get WindowsPrinter from the _type
        /// initializer, and every other field keeps its CLR default: null strings, false and 0.
        /// </summary>
        public CharmReceiptPrinter(DevExpress.Xpo.Session sess) : base(sess)
        {
        }

        /// <summary>
        /// Explicit values start at 1, so a stored 0 matches no member.
        /// </summary>
        public enum PrinterType
        {
            /// <summary>
            /// These numbers are the values the enum field holds. Renumbering a member changes
            /// which member an existing value maps to.
            /// </summary>
            WindowsPrinter = 1,
            SpoolerFiscal = 2,
            DspFerma = 3,
        }

        public String Code
        {
            get { return _code; }
            set
            {
                // The string passed here is the property name given to the base class with the
                // change. Every setter in this class passes its own property's name.
                SetPropertyValue("Code", ref _code, value);
            }
        }
        public String Name
        {
            get { return _name; }
            set
            {
                SetPropertyValue("Name", ref _name, value);
            }
        }
        public String OutputFolder
        {
            get { return _outputFolder; }
            set
            {
                SetPropertyValue("OutputFolder", ref _outputFolder, value);
            }
        }
        public String InputFolder
        {
            get { return _inputFolder; }
            set
            {
                SetPropertyValue("InputFolder", ref _inputFolder, value);
            }
        }
        public Boolean IsDefault
        {
            get { return _isDefault; }
            set
            {
                SetPropertyValue("IsDefault", ref _isDefault, value);
            }
        }

        /// <summary>
        /// New records default to a Windows printer.
        /// </summary>
        private PrinterType _type = PrinterType.WindowsPrinter;

        public PrinterType Type
        {
            get { return _type; }
            // The explicit type argument is the same one the compiler would infer from the ref
            // field. It only makes the call read more plainly.
            set { SetPropertyValue<PrinterType>("Type", ref _type, value); }
        }
        public String WindowsPrinterName
        {
            get { return _windowsPrinterName; }
            set
            {
                SetPropertyValue("WindowsPrinterName", ref _windowsPrinterName, value);
            }
        }

        public Int32 PrinterPort
        {
            get { return _printerPort; }
            set
            {
                SetPropertyValue("PrinterPort", ref _printerPort, value);
            }
        }
        public Int32 PrinterLocationNumber
        {
            get { return _printerLocationNumber; }
            set
            {
                SetPropertyValue("PrinterLocationNumber", ref _printerLocationNumber, value);
            }
        }
        public Int32 PrinterBranchOfficeNumber
        {
            get { return _printerBranchOfficeNumber; }
            set
            {
                SetPropertyValue("PrinterBranchOfficeNumber", ref _printerBranchOfficeNumber, value);
            }
        }
        /// <summary>
        /// This property is set independently of Type. A record of any Type can hold any
        /// PrinterTypes value here.
        /// </summary>
        public Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma.ReceiptModel.Receipt.PrinterTypes PrinterDeviceType
        {
            get { return _printerDeviceType; }
            set
            {
                SetPropertyValue<Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma.ReceiptModel.Receipt.PrinterTypes>("PrinterDeviceType", ref _printerDeviceType, value);
            }
        }


        /// <summary>
        /// Builds a new dictionary on every call, with localized labels for each printer type.
        /// </summary>
        public static Dictionary<PrinterType, String> PrinterTypeDescriptions()
        {
            // The keys are exactly the three PrinterType members. Indexing the result with any
            // other value, such as a stored 0, throws KeyNotFoundException. Because each call
            // returns a new instance, callers may change it freely.
            return new Dictionary<PrinterType, string>
            {
                { PrinterType.WindowsPrinter, SharedStrings.CharmReceiptPrinter_PrinterTypeDescriptions_Windows_Printer },
                { PrinterType.SpoolerFiscal, SharedStrings.CharmReceiptPrinter_PrinterTypeDescriptions_Spooler_Fiscal },
                { PrinterType.DspFerma, SharedStrings.CharmReceiptPrinter_PrinterTypeDescriptions_DspFerma },
            };
        }
    }
}
