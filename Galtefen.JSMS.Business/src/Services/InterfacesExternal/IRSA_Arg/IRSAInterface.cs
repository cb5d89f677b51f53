/*
 * Quartz job that reports fiscal documents not yet marked as reported to the mall, by appending
 * fixed-width text lines to a file named in the system settings. RunInterface stops unless the
 * enabled setting is true, then passes the local, POS, contract and file-name settings to
 * processTrasactions. That method goes through the unreported CharmInvoiceFiscalDocument rows in
 * one unit of work. Posted documents get a totals line plus one line per payment, unposted ones
 * with a fiscal number get a zero-amount line, and the rest are only flagged. A document is
 * flagged and committed only after its text is written.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Quartz;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.IRSA_Arg
{
    public class IRSAInterface : IJob
    {
        IAppSession _appSession;
        ISettingsCoordinator _settings;

        public IRSAInterface(IAppSession appSession, ISettingsCoordinator settings)
        {
            _appSession = appSession;
            _settings = settings;
        }
        static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        public void RunInterface()
        {
            // The default is false, so a missing setting keeps the job idle.
            if (!_settings.system.getSettingAsBool(SettingKeys.skSystemMallInterfaceIrsaEnabled, false))
                return;

            var irsaNumeroLocal = _settings.system[SettingKeys.skSystemMallInterfaceIrsaNumeroLocal];
            var irsaNumeroDePos = _settings.system[SettingKeys.skSystemMallInterfaceIrsaNumeroDePos];
            var irsaNumeroContrato = _settings.system[SettingKeys.skSystemMallInterfaceIrsaNumeroContrato];
            var irsaNombreDeArchivo = _settings.system[SettingKeys.skSystemMallInterfaceIrsaNombreDeArchivo];

            _logger.Info("Running Interface");
            _logger.Info("   irsaNumeroLocal = " + irsaNumeroLocal);
            _logger.Info("   irsaNumeroDePos = " + irsaNumeroDePos);
            _logger.Info("   irsaNumeroContrato = " + irsaNumeroContrato);
            _logger.Info("   irsaNombreDeArchivo = " + irsaNombreDeArchivo);

            processTrasactions(
                irsaNumeroLocal,
                irsaNumeroDePos,
                irsaNumeroContrato,
                irsaNombreDeArchivo
                );
        }

        /// <summary>
        /// Every document goes through the same unit of work, and CommitChanges runs after each
        /// one, so flags already saved stay saved if a later document fails.
        /// </summary>
        public void processTrasactions(string irsaNumeroLocal, string irsaNumeroDePos, string irsaNumeroContrato, string irsaNombreDeArchivo)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var chargesToAdvertiseToIrsa =
                    (from invoiceType
                     in uow.Query<CharmInvoiceFiscalDocument>()
                     where invoiceType.IsReportedToMall == false
                     select invoiceType).AsEnumerable();

                foreach (var charmInvoiceFiscalDocument in chargesToAdvertiseToIrsa)
                {
                    var invoiceGid = charmInvoiceFiscalDocument.InvoiceGid;
                    var fiscalNumber = charmInvoiceFiscalDocument.FiscalNumber;
                    var isPosted = charmInvoiceFiscalDocument.IsPosted;
                    var isManual = charmInvoiceFiscalDocument.IsManual;

                    _logger.Info($"Processing {invoiceGid} / FiscalNumber {fiscalNumber} / IsPosted = {isPosted} / IsManual = {isManual}");

                    // Posted documents are reported from the linked Invoice found by InvoiceGid,
                    // with its amounts and payments.
                    if (isPosted)
                    {
                        // If no Invoice matches, CreateFileForInvoice throws on the null, the
                        // catch logs it, and the document stays unflagged and is tried again on
                        // the next run.
                        var invoice = uow.Query<Invoice>().FirstOrDefault(i => i.gid == invoiceGid);
                        _logger.Info($"     Creating File");
                        try
                        {
                            CreateFileForInvoice(invoice, irsaNumeroLocal, irsaNumeroDePos, irsaNumeroContrato, irsaNombreDeArchivo);
                            // The flag is set only after the lines were appended, and it is
                            // committed at once so the next run skips this document.
                            charmInvoiceFiscalDocument.IsReportedToMall = true;
                            uow.CommitChanges();
                        }
                        catch (Exception e)
                        {
                            _logger.Error(e, "     Error when creating file");
                        }
                    }
                    else if (!String.IsNullOrWhiteSpace(fiscalNumber))
                    {
                        // Unposted documents that still carry a fiscal number are written as one
                        // zero-amount line, using the document's own date and fiscal number.
                        _logger.Info($"     Reporting as error");
                        var ic = uow.Query<InvoiceClass>().FirstOrDefault(i => i.Gid == charmInvoiceFiscalDocument.InvoiceClassGid);
                        try
                        {
                            CreateFileForInvoice_wErr(charmInvoiceFiscalDocument, ic, irsaNumeroLocal, irsaNumeroDePos, irsaNumeroContrato, irsaNombreDeArchivo);
                            charmInvoiceFiscalDocument.IsReportedToMall = true;
                            uow.CommitChanges();
                        }
                        catch (Exception e)
                        {
                            _logger.Error(e, "     Error when creating file");
                        }
                    }
                    else
                    {
                        // non Posted and Non Fiscal
                        _logger.Info($"     Just setting as reported");
                        // Nothing is written for these documents; flagging them only keeps them
                        // from being picked up again.
                        charmInvoiceFiscalDocument.IsReportedToMall = true;
                        uow.CommitChanges();
                    }
                }
            }
        }

        /// <summary>
        /// This is used ONLY for Error Reporting of Invoices that were never paid.
        /// It writes the header line with zero amounts and no payment lines.
        /// </summary>
        private void CreateFileForInvoice_wErr(CharmInvoiceFiscalDocument item, InvoiceClass ic, string irsaNumeroLocal,
            string irsaNumeroDePos, string irsaNumeroContrato, string irsaNombreDeArchivo)
        {
            // The line starts the same way as in CreateFileForInvoice: the local number in 10
            // characters padded right with spaces, then the contract number in 10 and the POS
            // number in 2, both padded left with zeros. These are followed by the date as yyyyMMdd
            // and the time as HHmmss.
            var textLine = CompleteSpaces(irsaNumeroLocal, 10, "R", " ");
            textLine += CompleteSpaces(irsaNumeroContrato, 10, "L", "0");
            textLine += CompleteSpaces(irsaNumeroDePos, 2, "L", "0");
            var sDate = item.DateGenerated.ToString("yyyyMMdd");
            var sTime = item.DateGenerated.ToString("HHmmss");
            textLine += sDate + sTime;

            var icTypeChar = "";
            // A code other than the four listed adds no character, so the line is one character
            // shorter and every later field moves left.
            switch (ic.Code)
            {
                case "FacA":
                case "NotaA":
                    icTypeChar = "A";
                    break;
                case "FacB":
                case "NotaB":
                    icTypeChar = "B";
                    break;
            }
            textLine += icTypeChar;

            var invoiceType = "";
            // InvoiceType is converted to an int: 1 writes D, 2 writes C, and any other value adds
            // nothing.
            switch (Convert.ToInt32(item.InvoiceType))
            {
                case 1:
                    invoiceType = "D";
                    break;
                case 2:
                    invoiceType = "C";
                    break;
            }
            textLine += invoiceType;

            // FiscalNumber must contain a dash. The part before it becomes 4 digits and the part
            // after it becomes 8, so "3-125" gives "0003" followed by "00000125". Without a dash,
            // the [1] index throws and processTrasactions logs the error.
            var fiscalNumberSplits = item.FiscalNumber.Split('-');
            var fiscalNumberLeft = CompleteSpaces(fiscalNumberSplits[0], 4, "L", "0");
            var fiscalNumber = CompleteSpaces(fiscalNumberSplits[1], 8, "L", "0");
            textLine += fiscalNumberLeft + fiscalNumber;

            var internalDoc = "N";
            textLine += internalDoc;

            var cantAutorización = "00";
            textLine += cantAutorización;

            var datoAutorización = "DNI";
            // Here the identity fields are fixed at DNI and nine zeros, where CreateFileForInvoice
            // takes them from the customer.
            var domínioAdquiriente = "000000000";

            textLine += datoAutorización + domínioAdquiriente;

            // The "C" sits at the same position where the payment lines in CreateFileForInvoice
            // put "P".
            textLine += "C";

            var júrisdicción = CompleteSpaces("0000",4, "L", "0");

            // Each amount is a fixed 9-character string, the same width as the formatted amounts
            // in CreateFileForInvoice.
            var importeSujetoAPercepción = "000000.00";
            var importePercepciónIVA = "000000.00";
            var importePercepciónOtros = "000000.00";

            textLine += júrisdicción + importeSujetoAPercepción + importePercepciónIVA + importePercepciónOtros;

            saveFile(textLine, irsaNombreDeArchivo);
        }


        /// <summary>
        /// Builds a totals line from the invoice's subtotal, tax and secondary tax. Each payment
        /// then gets a line that repeats the header part and adds the method, card fields and
        /// amount. All of these lines are appended in one saveFile call.
        /// </summary>
        private void CreateFileForInvoice(Invoice invoice, string irsaNumeroLocal, string irsaNumeroDePos, string irsaNumeroContrato, string irsaNombreDeArchivo)
        {
            var textLine = CompleteSpaces(irsaNumeroLocal, 10, "R", " ");
            textLine += CompleteSpaces(irsaNumeroContrato, 10, "L", "0");
            textLine += CompleteSpaces(irsaNumeroDePos, 2, "L", "0");
            // This uses fulfilledDate, where the error variant uses the document's DateGenerated.
            var sDate = invoice.fulfilledDate.ToString("yyyyMMdd");
            var sTime = invoice.fulfilledDate.ToString("HHmmss");
            textLine += sDate + sTime;

            var ic = invoice.Class;
            var icTypeChar = "";
            switch (ic.Code)
            {
                case "FacA":
                case "NotaA":
                    icTypeChar = "A";
                    break;
                case "FacB":
                case "NotaB":
                    icTypeChar = "B";
                    break;
            }
            textLine += icTypeChar;

            var invoiceType = "";
            switch (invoice.invoiceTypeAsInt)
            {
                case 1:
                    invoiceType = "D";
                    break;
                case 2:
                    invoiceType = "C";
                    break;
            }
            textLine += invoiceType;

            var fiscalNumberSplits = invoice.FiscalDocumentNumber.Split('-');
            var fiscalNumberLeft = CompleteSpaces(fiscalNumberSplits[0], 4, "L", "0");
            var fiscalNumber = CompleteSpaces(fiscalNumberSplits[1], 8, "L", "0");
            textLine += fiscalNumberLeft + fiscalNumber;

            var internalDoc = "N";
            textLine += internalDoc;

            var cantAutorización = "00";
            textLine += cantAutorización;

            // Takes the fiscal code of the customer's document type, cut or space-padded to 3
            // characters. With no customer or no code it falls back to "NONE", which is cut to
            // "NON". Both "NON" and any code whose first three letters are "CUI" are then written
            // as "DNI".
            var datoAutorización = CompleteSpaces(invoice.customer?.customerIdDocumentType?.FiscalCode ?? "NONE", 3, "R", " ");
            if (datoAutorización == "CUI" || datoAutorización=="NON")
                datoAutorización = "DNI";


            var domínioAdquiriente = "000000000";
            // ClientId is left-padded with zeros to 9 characters, or only its last 9 characters
            // are kept when it is longer. A blank id stays as nine zeros.
            if (!String.IsNullOrWhiteSpace(invoice.customer?.ClientId))
                domínioAdquiriente = CompleteSpaces(invoice.customer.ClientId, 9, "L", "0");

            textLine += datoAutorización + domínioAdquiriente;

            // Saved before the "C" marker so that each payment line can reuse everything up to and
            // including the identity fields.
            var headerLine = textLine;

            textLine += "C";

            var júrisdicción = CompleteSpaces("0000", 4, "L", "0");

            // Amounts are written without their sign, with two decimals and a dot, and left-padded
            // with zeros to 9 characters, so 123.4 becomes "000123.40". Longer values keep only
            // their rightmost 9 characters, so 1234567.00 becomes "234567.00".
            var importeNetoAplicado = CompleteSpaces(Math.Abs(invoice.subTotal).ToString("F2", CultureInfo.InvariantCulture), 9, "L", "0");
            var importePercepciónIVA = CompleteSpaces(Math.Abs(invoice.tax).ToString("F2", CultureInfo.InvariantCulture), 9, "L", "0");
            var importePercepciónOtros = CompleteSpaces(Math.Abs(invoice.SecondaryTaxTotal).ToString("F2", CultureInfo.InvariantCulture), 9, "L", "0");

            textLine += júrisdicción + importeNetoAplicado + importePercepciónIVA + importePercepciónOtros;

            var allLines = textLine;

            // Each payment line is the header part, then "P", one method letter, a 2-character
            // card code, a 22-character account field and the 9-character amount.
            foreach (var payment in invoice.payments)
            {
                var tLine = headerLine + "P";

                string fPaymentMethod;

                // When the tender's SystemPaymentType prints as "0", the parent tender type's
                // value is mapped instead. Both branches use the same letter table, with "O" for
                // any value not listed.
                if (payment.TenderType.SystemPaymentType.ToString() == "0")
                {
                    switch (payment.TenderType.Parent.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            fPaymentMethod = "E";
                            break;
                        case "Check":
                            fPaymentMethod = "C";
                            break;
                        case "DebitCard":
                        case "CreditCard":
                            fPaymentMethod = "T";
                            break;
                        case "GiftCertificate":
                            fPaymentMethod = "A";
                            break;
                        case "StoreCredit":
                            fPaymentMethod = "K";
                            break;
                        default:
                            fPaymentMethod = "O";
                            break;
                    }
                }
                else
                {
                    switch (payment.TenderType.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            fPaymentMethod = "E";
                            break;
                        case "Check":
                            fPaymentMethod = "C";
                            break;
                        case "DebitCard":
                        case "CreditCard":
                            fPaymentMethod = "T";
                            break;
                        case "GiftCertificate":
                            fPaymentMethod = "A";
                            break;
                        case "StoreCredit":
                            fPaymentMethod = "K";
                            break;
                        default:
                            fPaymentMethod = "O";
                            break;
                    }
                }

                var cardAuthorization = "  ";
                var cardAccount = "                      ";
                // Only card payments (T) get a card code and a zero-filled account field. Other
                // payments keep blanks of the same widths, so every payment line has the same
                // length.
                if (fPaymentMethod == "T")
                {
                    // Any card type other than the three listed is written as MC.
                    switch (payment.TenderType.CardType.ToString())
                    {
                        case "MasterCard":
                            cardAuthorization = "MC";
                            break;
                        case "Visa":
                            cardAuthorization = "VI";
                            break;
                        case "Amex":
                            cardAuthorization = "AM";
                            break;
                        default:
                            cardAuthorization = "MC";
                            break;
                    }

                    cardAccount = "0000000000000000000000";
                }

                var amount = CompleteSpaces(Math.Abs(payment.amount).ToString("F2", CultureInfo.InvariantCulture), 9, "L", "0");

                tLine = tLine + fPaymentMethod + cardAuthorization + cardAccount + amount;

                // Lines are joined with Environment.NewLine, and saveFile adds one more at the
                // end, so a document's totals line and payment lines stay together in the file.
                allLines += Environment.NewLine + tLine;
            }

            saveFile(allLines, irsaNombreDeArchivo);
        }

        /// <summary>
        /// Appends the given lines in one call and creates the folder (when the name has one) and
        /// the file if they are missing, so every run adds to the same file.
        /// </summary>
        private void saveFile(string textLine, string irsaNombreDeArchivo)
        {
            // A bare file name has no directory part, so no folder is created and the file is
            // written relative to the process's current directory.
            var dir = Path.GetDirectoryName(irsaNombreDeArchivo);
            if (!String.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            StreamWriter file;
            if (!File.Exists(irsaNombreDeArchivo))
            {
                file = new StreamWriter(irsaNombreDeArchivo);
            }
            else
            {
                file = File.AppendText(irsaNombreDeArchivo);
            }
            // WriteLine ends the block with a newline, so the next append starts on a new line.
            file.WriteLine(textLine);
            file.Close();
        }

        /// <summary>
        /// Pads text with the given character on one side up to lenght, or cuts it down to lenght.
        /// "L" pads on the left and, when the text is too long, keeps its rightmost characters. "R"
        /// pads on the right and keeps the leftmost characters. Any other side returns the text
        /// unchanged. For example, ("42", 4, "L", "0") gives "0042" and ("ABCDE", 3, "R", " ")
        /// gives "ABC".
        /// </summary>
        private string CompleteSpaces(string text, int lenght, string side, string character)
        {
            if (side == "L")
            {
                var l = text.Length;
                while (l < lenght)
                {
                    text = character + text;
                    l = text.Length;
                }
                if (l > lenght)
                {
                    text = text.Substring(l - lenght);
                }
            }
            else if (side == "R")
            {
                var l = text.Length;
                while (l < lenght)
                {
                    text = text + character;
                    l = text.Length;
                }
                if (l > lenght)
                {
                    text = text.Substring(0, lenght);

                }
            }
            return text;
        }

        /// <summary>
        /// Quartz calls this on each trigger. Exceptions are logged and not rethrown, and flags
        /// committed before a failure stay in place.
        /// </summary>
        public async Task Execute(IJobExecutionContext context)
        {
            _logger.Info("Job Triggered");
            try
            {
                RunInterface();
                _logger.Info("Job Done");
            }
            catch (Exception e)
            {
                _logger.Error(e, "Error running IRSA Job");
            }
        }
    }
}
