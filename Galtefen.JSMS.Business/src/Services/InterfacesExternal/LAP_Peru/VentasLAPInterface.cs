/*
 * Exports one day's fulfilled invoices that are not yet reported to the mall as fixed-width lines
 * in a text file. RunInterface checks the enable setting, builds the file name and calls
 * processTrasactions, which queries the invoices. For each invoice, CreateFileForInvoice turns
 * every detail into an InvoiceLAP, pads it through formatiLAP and CompleteSpaces, and appends it
 * with saveFile. Only after an invoice's lines are written is it flagged as reported and
 * committed, so flagged invoices drop out of later queries. Results are reported as a status text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quartz;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;

using NLog;
using System.IO;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.InterfacesExternal.LAP_Peru.Objects;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.LAP_Peru
{
    public class VentasLAPInterface : IJob
    {

        private static Logger _logger = LogManager.GetCurrentClassLogger();

        private AppSession _appSession;
        public VentasLAPInterface(AppSession appSession) {

            this._appSession = appSession;
        }

        public string RunInterface(DateTime transDate) {

            // A missing setting counts as disabled, so nothing is queried or written.
            if (!_appSession.settings.system.getSettingAsBool(SettingKeys.skSystemExternalInterfacePeruLAPEnabled, false)) // Valida si está activado o no la interface
                return "Interfaz disabled.";

            string CodigoLAP = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemExternalInterfacePeruLAPCodigoLAP);

            // The name joins the path setting, the LAP code, the two-digit year, month and day,
            // and "VENTAS.txt" with no separator, so the path setting must end in a directory
            // separator to land in that folder. All runs for one date share this file and append
            // to it.
            string NombreDeArchivo = String.Format("{0}{1}{2}VENTAS.txt",
                _appSession.settings.system.getSettingAsString(SettingKeys.skSystemExternalInterfacePeruLAPRutaArchivo),
                CodigoLAP,
                transDate.ToString("yyMMdd"));

            _logger.Info("Running Interface");
            _logger.Info("   Codigo LAP = " + CodigoLAP);
            _logger.Info(String.Format("   Transaction Date = {0}", transDate));

            return processTrasactions(transDate, CodigoLAP, NombreDeArchivo);
        }

        /// <summary>
        /// Selects invoices whose fulfilledDate falls within the 24 hours starting at transDate; a
        /// transDate carrying a time of day shifts that window instead of covering the calendar
        /// day. Invoices are written in invoiceNumber order, all inside one unit of work.
        /// </summary>
        public string processTrasactions(DateTime transDate, String CodigoLAP, String NombreDeArchivo) {

            string Message = "";
            using (var uow = _appSession.BeginUnitOfWork()) {

                //Buscamos las VENTAS que la fecha de creación sea igual a la fecha que nos pasaron como parámetro
                // y sean del estado final (POSTED) y que no se hayan reportado a los mall
                var invoices = from c in uow.Query<Invoice>()
                               where c.IsReportedToMall == false
                               && c.fulfilledDate >= transDate && c.fulfilledDate < transDate.AddDays(1)
                               && Convert.ToInt32(c.state) == (int)Invoice.InvoiceState.Fulfilled
                               orderby c.invoiceNumber
                               select c;

                //Si no encuentra ventas a reportar, se retorna el mensaje notificando
                if (invoices.ToList().Count <= 0) {
                    // Returning here means no file is created or touched for a day with nothing to
                    // report.
                    return "No hay ventas por procesar.";
                }

                foreach (Invoice invoice in invoices) {

                    _logger.Info(String.Format("Processing {0} / invoiceNumber {1}", invoice.gid, invoice.invoiceNumber));
                    _logger.Info("     Creating File");
                    try {
                        // If building or writing this invoice fails, it is left unflagged, so a
                        // later run for the same date selects it again.
                        CreateFileForInvoice(invoice, CodigoLAP, NombreDeArchivo);
                    }
                    catch (Exception e) {
                        _logger.Error(e, "     Error when creating file");
                        // The last error message is kept, and a later success does not overwrite
                        // it, so the returned message reports that some invoice failed.
                        Message = e.Message;
                        continue;
                    }

                    invoice.IsReportedToMall = true; // Luego de guardar en completed, cambiamos este campo a true
                    // Committing per invoice keeps the flags of invoices already written even if a
                    // later one fails.
                    uow.CommitChanges();
                    if (Message == "")
                        Message = "Ventas procesadas correctamente.";
                }
            }

            return Message;
        }

        /// <summary>
        /// Builds one record per detail line and writes them all in a single saveFile call; an
        /// invoice with no details still opens the file but adds no lines.
        /// </summary>
        private void CreateFileForInvoice(Invoice invoice, String CodigoLAP, String NombreDeArchivo) {

            List<InvoiceLAP> InvoicesLAP = new List<InvoiceLAP>();

            foreach (InvoiceDetail detail in invoice.details) {

                InvoiceLAP iLAP = new InvoiceLAP();

                iLAP.CONCES = CodigoLAP;

                // Any other code, or no Class, leaves TIPDOC null, which concatenation writes as
                // nothing.
                switch (invoice.Class?.Code) {
                    case "F":  iLAP.TIPDOC = "001";   break;  //  Factura
                    case "B":  iLAP.TIPDOC = "003";   break;  // Boleta
                    case "FC": iLAP.TIPDOC = "999";   break; //  Factura Contingencia
                    case "BC": iLAP.TIPDOC = "999";   break; // Boleta Contingencia
                }

                iLAP.NRODOC = invoice.invoiceNumber; // Ejemplo F001-4567, con el guión de serie y correlativo
                iLAP.FECDOC = invoice.fulfilledDate.ToString("dd/MM/yyyy HH:mm"); // Se agrega hora


                iLAP.FAMPROD = ""; // Opcional
                iLAP.SUBFAMPROD = "";// Opcional
                iLAP.CODART = detail.product.styleNumber;// Style Number
                iLAP.DSCART = detail.product.description;

                // Only the list price is made non-negative; discount, tax and total keep their
                // sign. "F2" gives two decimals in the current culture's format, so 12.5 becomes
                // "12.50".
                iLAP.PREUNI = Math.Abs(detail.listPrice).ToString("F2");
                iLAP.CANT = detail.qty.ToString();
                iLAP.DSCTOS = detail.discountAmount.ToString("F2");

                iLAP.CARGOS = "0.00";
                iLAP.OTROS = "0.00";

                iLAP.IGV = detail.taxAmount.ToString("F2");
                iLAP.TOTAL = detail.total.ToString("F2");
                iLAP.MONEDA = "S";

                // The query selects only Fulfilled invoices, so through processTrasactions ESTADO
                // is always "A". A Voided invoice would get "N", and any other state leaves ESTADO
                // null.
                if (Convert.ToInt32(invoice.state) == (int)Invoice.InvoiceState.Fulfilled) {
                    iLAP.ESTADO = "A";// Activo
                }

                if (Convert.ToInt32(invoice.state) == (int)Invoice.InvoiceState.Voided) {
                    iLAP.ESTADO = "N";  // Devuelto
                }

                // Contingency documents take the invoice number of the first detail that refers to
                // another invoice's detail. If no detail does, NRODOCREL stays null and formatiLAP
                // turns it into blanks.
                switch (invoice.Class?.Code) {
                    case "F":
                    case "B":
                        iLAP.TIPDOCREL = ""; // Si es factura (001) o boleta (003), se deja en blanco 
                        iLAP.NRODOCREL = ""; // Si es factura (001) o boleta (003), se deja en blanco 
                        break;
                    case "FC": // Factura Contingencia (999) se toma formato de factura (001) 
                        iLAP.TIPDOCREL = "001";
                        iLAP.NRODOCREL = invoice.details.Where(dets => dets.refInvoiceDetail != null)
                            .Select(dets => dets.refInvoiceDetail.Invoice.invoiceNumber).FirstOrDefault(); break;
                    case "BC": // Boleta Contingencia (999) se toma formato de boleta (003) 
                        iLAP.TIPDOCREL = "003";
                        iLAP.NRODOCREL = invoice.details.Where(dets => dets.refInvoiceDetail != null)
                            .Select(dets => dets.refInvoiceDetail.Invoice.invoiceNumber).FirstOrDefault(); break;
                }

                iLAP.ADICIONALES = "";
                iLAP.FLGAPLIC = "N";
                iLAP.DSCFAMILIA = "";// Opcional
                iLAP.DSCSUBFAMILIA = "";// Opcional

                // Null when no fiscal document generation date is set.
                iLAP.FECHAFISCAL = invoice.FiscalDocumentGenerationDate?.ToString("dd/MM/yyyy HH:mm");
                // Null custom fields become empty strings, since CompleteSpaces reads Length and
                // needs a non-null value.
                iLAP.DSCNACIONALIDAD = invoice.CustomField1 ?? "";
                iLAP.DSCDESTINO = invoice.CustomField2 ?? "";

                // Padding runs after every field is set and replaces each value in place with its
                // fixed-width form.
                formatiLAP(iLAP);

                InvoicesLAP.Add(iLAP);
            }

            saveFile(InvoicesLAP, NombreDeArchivo);
        }

        /// <summary>
        /// Only NRODOCREL is guarded against null here, so every other padded field must already
        /// hold a string. TIPDOC, FECDOC, MONEDA, ESTADO, FLGAPLIC and FECHAFISCAL are left as they
        /// are.
        /// </summary>
        private void formatiLAP(InvoiceLAP iLAP) {

            iLAP.CONCES = CompleteSpaces(iLAP.CONCES, iLAP.CONCES_LEN, iLAP.CONCES_SIDE, iLAP.CONCES_CHAR);
            iLAP.NRODOC = CompleteSpaces(iLAP.NRODOC, iLAP.NRODOC_LEN, iLAP.NRODOC_SIDE, iLAP.NRODOC_CHAR);
            iLAP.FAMPROD = CompleteSpaces(iLAP.FAMPROD, iLAP.FAMPROD_LEN, iLAP.FAMPROD_SIDE, iLAP.FAMPROD_CHAR);
            iLAP.SUBFAMPROD = CompleteSpaces(iLAP.SUBFAMPROD, iLAP.SUBFAMPROD_LEN, iLAP.SUBFAMPROD_SIDE, iLAP.SUBFAMPROD_CHAR);
            iLAP.CODART = CompleteSpaces(iLAP.CODART, iLAP.CODART_LEN, iLAP.CODART_SIDE, iLAP.CODART_CHAR);
            iLAP.DSCART = CompleteSpaces(iLAP.DSCART, iLAP.DSCART_LEN, iLAP.DSCART_SIDE, iLAP.DSCART_CHAR);
            iLAP.PREUNI = CompleteSpaces(iLAP.PREUNI, iLAP.PREUNI_LEN, iLAP.PREUNI_SIDE, iLAP.PREUNI_CHAR);
            iLAP.CANT = CompleteSpaces(iLAP.CANT, iLAP.CANT_LEN, iLAP.CANT_SIDE, iLAP.CANT_CHAR);
            iLAP.DSCTOS = CompleteSpaces(iLAP.DSCTOS, iLAP.DSCTOS_LEN, iLAP.DSCTOS_SIDE, iLAP.DSCTOS_CHAR);
            iLAP.CARGOS = CompleteSpaces(iLAP.CARGOS, iLAP.CARGOS_LEN, iLAP.CARGOS_SIDE, iLAP.CARGOS_CHAR);
            iLAP.OTROS = CompleteSpaces(iLAP.OTROS, iLAP.OTROS_LEN, iLAP.OTROS_SIDE, iLAP.OTROS_CHAR);
            iLAP.IGV = CompleteSpaces(iLAP.IGV, iLAP.IGV_LEN, iLAP.IGV_SIDE, iLAP.IGV_CHAR);
            iLAP.TOTAL = CompleteSpaces(iLAP.TOTAL, iLAP.TOTAL_LEN, iLAP.TOTAL_SIDE, iLAP.TOTAL_CHAR);
            iLAP.TIPDOCREL = CompleteSpaces(iLAP.TIPDOCREL, iLAP.TIPDOCREL_LEN, iLAP.TIPDOCREL_SIDE, iLAP.TIPDOCREL_CHAR);
            iLAP.NRODOCREL = CompleteSpaces(iLAP.NRODOCREL ?? "", iLAP.NRODOCREL_LEN, iLAP.NRODOCREL_SIDE, iLAP.NRODOCREL_CHAR);
            iLAP.ADICIONALES = CompleteSpaces(iLAP.ADICIONALES, iLAP.ADICIONALES_LEN, iLAP.ADICIONALES_SIDE, iLAP.ADICIONALES_CHAR);
            iLAP.DSCFAMILIA = CompleteSpaces(iLAP.DSCFAMILIA, iLAP.DSCFAMILIA_LEN, iLAP.DSCFAMILIA_SIDE, iLAP.DSCFAMILIA_CHAR);
            iLAP.DSCSUBFAMILIA = CompleteSpaces(iLAP.DSCSUBFAMILIA, iLAP.DSCSUBFAMILIA_LEN, iLAP.DSCSUBFAMILIA_SIDE, iLAP.DSCSUBFAMILIA_CHAR);
            iLAP.DSCNACIONALIDAD = CompleteSpaces(iLAP.DSCNACIONALIDAD, iLAP.DSCNACIONALIDAD_LEN, iLAP.DSCNACIONALIDAD_SIDE, iLAP.DSCNACIONALIDAD_CHAR);
            iLAP.DSCDESTINO = CompleteSpaces(iLAP.DSCDESTINO, iLAP.DSCDESTINO_LEN, iLAP.DSCDESTINO_SIDE, iLAP.DSCDESTINO_CHAR);

        }

        /// <summary>
        /// Creates a missing directory, then starts a new file or appends to an existing one. Both
        /// StreamWriter and File.AppendText write UTF-8 without a byte order mark.
        /// </summary>
        private void saveFile(List<InvoiceLAP> listaiLAP, String NombreDeArchivo) {

            var directory = Path.GetDirectoryName(NombreDeArchivo);

            if (!String.IsNullOrEmpty(directory) && !Directory.Exists(directory)) {
                Directory.CreateDirectory(directory);
            }

            StreamWriter sw;

            if (!File.Exists(NombreDeArchivo)) {
                sw = new StreamWriter(NombreDeArchivo);
            }
            else {
                sw = File.AppendText(NombreDeArchivo);
            }

            foreach (var LAP in listaiLAP) {
                // Fields are joined with no separator in this fixed order, so field boundaries
                // come only from each field's width and position.
                string texto =
                        LAP.CONCES +
                        LAP.TIPDOC +
                        LAP.NRODOC +
                        LAP.FECDOC +
                        LAP.FAMPROD +
                        LAP.SUBFAMPROD +
                        LAP.CODART +
                        LAP.DSCART +
                        LAP.PREUNI +
                        LAP.CANT +
                        LAP.DSCTOS +
                        LAP.CARGOS +
                        LAP.OTROS +
                        LAP.IGV +
                        LAP.TOTAL +
                        LAP.MONEDA +
                        LAP.ESTADO +
                        LAP.TIPDOCREL +
                        LAP.NRODOCREL +
                        LAP.ADICIONALES +
                        LAP.FLGAPLIC +
                        LAP.DSCFAMILIA +
                        LAP.DSCSUBFAMILIA +
                        LAP.FECHAFISCAL +
                        LAP.DSCNACIONALIDAD +
                        LAP.DSCDESTINO;

                // WriteLine ends each record with Environment.NewLine.
                sw.WriteLine(texto);
            }
            // Closing flushes the buffered lines to the file.
            sw.Close();
        }

        /// <summary>
        /// Pads text with character until it reaches lenght, then cuts it to exactly lenght. "L"
        /// pads at the front and keeps the rightmost characters; "R" pads at the end and keeps the
        /// leftmost characters; any other side returns text unchanged. For example, ("7", 4, "L",
        /// "0") gives "0007", and ("ABCDEFGH", 4, "R", " ") gives "ABCD".
        /// </summary>
        private string CompleteSpaces(string text, int lenght, string side, string character) {

            if (side == "L") {
                // The loop re-reads text.Length on each pass, so it stops as soon as the padded
                // text reaches the width.
                for (int i = text.Length; i < lenght; i = text.Length) {
                    text = character + text;
                }

                if (text.Length > lenght) {
                    text = text.Substring(text.Length - lenght);
                }
            }
            else if (side == "R") {
                for (int i = text.Length; i < lenght; i = text.Length) {
                    text = text + character;
                }

                if (text.Length > lenght) {
                    text = text.Substring(0, lenght);
                }
            }



            return text;
        }

        public async Task Execute(IJobExecutionContext context) {

            try {
                _logger.Info("Job Triggered");
                _logger.Info("Job Done");
            } catch (Exception e) {
                _logger.Error(e, "Error running IRSA Job");
            }
        }
    }

}
