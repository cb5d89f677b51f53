/*
 * Turns a finished sale, layaway or return invoice into a pipe-delimited text file for a Peruvian
 * e-invoicing interface, or records it as a manual fiscal document, and then posts the invoice.
 * GenerateFiscalDocumentForInvoice loads the invoice in its own unit of work and validates it. It
 * picks a document type from the invoice type and class code and asks MapToJDMInvoice for the
 * numbering fields. It stores the number and file path on the invoice and only then calls
 * CreateFileForInvoice, which reads both back from the invoice. CreateFileForInvoice computes line
 * amounts and totals, then writes a header line, one line per detail and a customer line through
 * saveFile, which appends each line. Emitter ids, version, user id and output directory come from
 * system settings read on each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.FiscalDocuments.Services;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.PeruJDM.Interface;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.PeruJDM.Interface.Objects;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.PeruJDM
{
    public class PeruFiscalDocumentGeneratingService : IFiscalDocumentGeneratingService, IFiscalDocumentConfigProvider
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        #region Constructors

        /// <summary>
        /// Keeps the session and settings for later calls; no setting is read here, so a changed
        /// setting takes effect on the next generation without rebuilding the service.
        /// </summary>
        public PeruFiscalDocumentGeneratingService(IAppSession appSession, ISettingsCoordinator settings, IFiscalDocumentNumberingService numberingService)
        {
            _appSession = appSession;
            _settingsCoordinator = settings;
            _numberingService = numberingService;
        }

        #endregion

        #region IFiscalDocumentService members

        public string Name => "Peru EInvoicing";

        /// <summary>
        /// No closeout step: returns null for every location id.
        /// </summary>
        public Guid? CloseoutLocation(Guid locationGid)
        {
            return null;
        }


        /// <summary>
        /// Every validation failure and every caught exception comes back as FiscalJobResults.Error
        /// with a message. Success is returned only after the unit of work commits. The status
        /// object receives progress text along the way.
        /// </summary>
        public FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
        {

            // All reads and writes share this unit of work, so the invoice changes, the posting
            // and any error log entry are persisted together by CommitChanges; disposing it
            // without a commit discards them.
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                // Declared outside the try so the outer catch can tell whether an invoice was
                // loaded to write the error log to.
                Invoice invoice = null;
                try
                {
                    status.StatusText = "Procesando";

                    // The checks below run in a fixed order and the first failure wins; an invoice
                    // that is both already generated and missing a customer reports only the
                    // already-generated message.
                    invoice = uow.Query<Invoice>().FirstOrDefault(i => i.gid == parms.InvoiceGid);

                    if (invoice == null)
                    {
                        return FiscalJobResults.Error("No se puede encuentra la factura.");
                    }
                    else if (!invoice.IsReadyForFiscalDocument())
                    {
                        return FiscalJobResults.Error("La transacción no está lista para generar un documento fiscal.");
                    }
                    else if (invoice.FiscalDocumentGenerated && !_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceAllowResending, false))
                    {
                        // Reached when the invoice was generated before and resending is not
                        // enabled; the setting defaults to false when absent, so a resend is
                        // refused unless it is explicitly turned on.
                        return FiscalJobResults.Error("El documento fiscal ya fue generado.");
                    }
                    else if (invoice.customer == null)
                    {
                        return FiscalJobResults.Error("No hay ningún cliente asociado a la transacción.");
                    }
                    else if (string.IsNullOrWhiteSpace(invoice.customer.email) && invoice.customer.ClientId != "000000000")
                    {
                        // The email requirement is waived only when ClientId is exactly the
                        // literal "000000000"; a null or blank ClientId with no email fails here,
                        // before the blank-ClientId check below is reached.
                        return FiscalJobResults.Error("El cliente debe proporcionar un correo electrónico.");
                    }
                    else if (invoice.customer.customerIdDocumentType == null)
                    {
                        return FiscalJobResults.Error("El cliente debe entregar algún tipo de documento.");
                    }
                    else if (string.IsNullOrWhiteSpace(invoice.customer.ClientId))
                    {
                        return FiscalJobResults.Error("El cliente no ha entregado alguna identificación.");
                    }

                    // Created before the type dispatch so the inner catch can store the exception
                    // message on it.
                    CharmInvoiceFiscalDocument? fdd = CharmInvoiceFiscalDocument.NewFiscalDocumentFromInvoice(invoice);

                    try
                    {
                        JDMFactura? factura = null;

                        JDMAnulacion? anulacion = null;

                        // Selects the outcome below: 1 writes a file for factura, 2 uses
                        // anulacion, 3 records a manual document with no file. Any other value,
                        // including the 0 left by ProductExchange, other invoice types or an
                        // unmatched class code, ends in the exception at the final else.
                        int tipofac = 0;

                        // Document type passed to CreateFileForInvoice; it stays empty unless a
                        // class code below produces a factura.
                        string? TipoDocCab = "";
                        // Dispatch compares the enum's name text, so an invoice type whose name
                        // matches none of the cases leaves tipofac at 0.
                        switch (invoice.invoiceType.ToString())
                        {
                            case "Sale":
                            case "Layaway":
                                // Class code "F" maps to type "01" and "B" to "03"; "M" is manual.
                                // Any other code, or a missing class, leaves tipofac at 0. The
                                // comparison is exact and case-sensitive.
                                var classCode = invoice.Class?.Code;
                                switch (classCode)
                                {
                                    case "F":
                                        factura = MapToJDMInvoice(invoice, "01");
                                        TipoDocCab = "01";
                                        tipofac = 1;
                                        break;
                                    case "B":
                                        factura = MapToJDMInvoice(invoice, "03");
                                        TipoDocCab = "03";
                                        tipofac = 1;
                                        break;
                                    case "M":
                                        tipofac = 3;
                                        break;
                                }
                                break;
                            // Returns use their own class codes: "FC" and "BC" both give type
                            // "07", which CreateFileForInvoice treats as a document that
                            // references an earlier invoice; "MC" is manual.
                            case "Return":
                                switch (invoice.Class?.Code)
                                {
                                    case "FC":
                                    case "BC":
                                        factura = MapToJDMInvoice(invoice, "07");
                                        TipoDocCab = "07";
                                        tipofac = 1;
                                        break;
                                    case "MC":
                                        tipofac = 3;
                                        break;
                                }

                                break;
                            case "ProductExchange":
                                break;
                            default:
                                break;
                        }

                        // Directory prefix for the output file. It is concatenated with no
                        // separator added, so the setting needs a trailing separator for the file
                        // to land inside that directory.
                        string? pathNombreArchivo = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMDirFile);

                        if (factura != null && tipofac == 1)
                        {
                            // Must be set before CreateFileForInvoice, which reads
                            // FiscalDocumentNumber as the document id and FiscalDocumentObjectId
                            // as the target path.
                            invoice.FiscalDocumentNumber = factura.IdDocumento;
                            invoice.FiscalDocumentGenerationDate = DateTime.Now;
                            // The name is the fields joined with no separators. For example,
                            // prefix "D:\jdm\", RUC "R", branch "S", correlativo "0000000123", the
                            // send date as ddMMyyyy, type "01" and version "V" give
                            // "D:\jdm\RS0000000123" followed by the date and then "01V.txt".
                            invoice.FiscalDocumentObjectId = pathNombreArchivo + factura.RUCEmisor + factura.SucEmisor + factura.Correlativo + factura.FecEnvio + factura.TipoDoc + factura.VersionTXT + ".txt";
                            // The invoice is flagged and posted only after the file is written,
                            // so a failure while writing the file leaves it unposted.

                            // Create the TXT file
                            CreateFileForInvoice(invoice, TipoDocCab);
                            invoice.FiscalDocumentGenerated = true;
                            invoice.CheckAndPostInvoice(false);

                            // The fiscal number on the record is the zero-padded correlativo, the
                            // same value stored on the invoice.
                            fdd.IsPosted = true;
                            fdd.FiscalNumber = factura.IdDocumento;
                            fdd.IsReportedToMall = true;
                        }
                        else if (anulacion != null && tipofac == 2)
                        {
                            // Builds the file name like the factura branch, but with the Prefijo
                            // inserted after the branch code; no file is written in this branch.
                            invoice.FiscalDocumentGenerated = true;
                            invoice.FiscalDocumentNumber = anulacion.IdDocumento;
                            invoice.FiscalDocumentGenerationDate = DateTime.Now;
                            invoice.FiscalDocumentObjectId = pathNombreArchivo + anulacion.RUCEmisor + anulacion.SucEmisor + anulacion.Prefijo + anulacion.Correlativo + anulacion.FecEnvio + anulacion.TipoDoc + anulacion.VersionTXT + ".txt";
                            invoice.CheckAndPostInvoice(false);

                            fdd.IsPosted = true;
                            fdd.FiscalNumber = anulacion.IdDocumento;
                        }
                        else if (tipofac == 3)
                        {
                            // Manual documents get no fiscal number, file path or generation date;
                            // they are only flagged, marked manual and posted.
                            fdd.IsPosted = true;
                            fdd.IsManual = true;
                            fdd.IsReportedToMall = true;
                            invoice.FiscalDocumentGenerated = true;
                            invoice.CheckAndPostInvoice(false);
                        }
                        else
                        {
                            // Thrown inside the inner try, so its message lands on fdd and then in
                            // the invoice log through the outer catch.
                            throw new Exception("Ocurrio un problema al generar la factura.");
                        }
                    }
                    catch (Exception e)
                    {
                        // Records the failure on the fiscal document record, then rethrows so the
                        // outer catch logs it on the invoice and returns an error result.
                        fdd.ErrorMessage = e.Message;
                        throw;
                    }
                    status.StatusText = "Saving Changes";
                    // Runs only on the success path; Success is built after it, so a failing
                    // commit is reported through the outer catch as an error.
                    uow.CommitChanges();
                    return FiscalJobResults.Success();
                }
                catch (Exception e)
                {
                    // When the exception came before the invoice was loaded there is nowhere to
                    // log, so nothing is committed.
                    if (invoice != null)
                    {
                        invoice.AddLogMessage(InvoiceLog.LogEntryType.letError, "Exception " + e.Message);
                        try
                        {
                            // Saves the log entry together with the other pending changes in the
                            // unit of work. A failure here is swallowed so the original exception
                            // message is still returned.
                            uow.CommitChanges();
                        }
                        catch (Exception) { }
                    }

                    return FiscalJobResults.Error("Exception: " + e.Message);
                }
            }

        }

        /// <summary>
        /// Fills only the naming fields of a factura: emitter RUC and branch from settings, the
        /// correlativo, today's date as ddMMyyyy, the type and the version. The invoice number must
        /// contain a '-'. The second '-'-separated segment becomes the correlativo, and a number
        /// without a '-' throws IndexOutOfRangeException, which the caller turns into an error
        /// result. Example: "B001-123" gives "0000000123".
        /// </summary>
        public JDMFactura MapToJDMInvoice(Invoice invoice, string tipoDoc)
        {
            var RUCEmisor = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMRUCEmisor);
            var SucEmisor = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMSucEmisor);

            var estidennum = invoice.invoiceNumber.Split(new char[] { '-' });
            // Stored in the field as well as in the result; each call overwrites the field.
            set_Correlativo = CompleteSpaces(estidennum[1], 10, "L", "0");

            // Fecha en ddMMyyyy
            var FecEnvio = DateTime.Now.ToString("ddMMyyyy");

            var VersionTXT = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMVersionTXT);

            // IdDocumento repeats the correlativo; the caller copies it to the invoice as
            // FiscalDocumentNumber and later to the fiscal document record.
            var result = new JDMFactura
            {
                // Cabecera
                RUCEmisor = RUCEmisor,
                SucEmisor = SucEmisor,
                Correlativo = set_Correlativo,
                FecEnvio = FecEnvio,
                // Para saber el tipotxt del archivo.
                TipoDoc = tipoDoc,
                // Opcional
                VersionTXT = VersionTXT,
                // Pie
                IdDocumento = set_Correlativo
            };

            return result;
        }
        /// <summary>
        /// Fills the same naming fields as MapToJDMInvoice, but as a JDMAnulacion with the fixed
        /// prefix "ANU" and type "07". The same '-' requirement on the invoice number applies.
        /// </summary>
        public JDMAnulacion MapToJDMNotaCredito(Invoice invoice)
        {
            var RUCEmisor = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMRUCEmisor).ToString();
            var SucEmisor = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMSucEmisor).ToString();
            var estidennum = invoice.invoiceNumber.Split(new char[] { '-' });
            set_Correlativo = CompleteSpaces(estidennum[1], 10, "L", "0");

            // Fecha en ddMMyyyy
            var FecEnvio = DateTime.Now.ToString("ddMMyyyy");

            var VersionTXT = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMVersionTXT).ToString();

            var result = new JDMAnulacion
            {
                RUCEmisor = RUCEmisor,
                SucEmisor = SucEmisor,
                Prefijo = "ANU",
                Correlativo = set_Correlativo,
                FecEnvio = FecEnvio,
                // Para saber el tipotxt del archivo.
                TipoDoc = "07",
                // Opcional
                VersionTXT = VersionTXT,
                // Pie
                IdDocumento = set_Correlativo
            };

            return result;
        }

        /// <summary>
        /// Returns a fixed configuration built fresh on each call. The method has no awaits, so the
        /// returned task is already complete. Automatic generation is on and the invoice must be
        /// fulfilled first. Both receipt kinds are off, matching GenerateReceiptForInvoice throwing
        /// NotSupportedException.
        /// </summary>
        public async Task<FiscalDocumentGenerationServiceConfig> GetConfig()
        {
            FiscalDocumentGenerationServiceConfig Config = new FiscalDocumentGenerationServiceConfig();
            Config.CharmInvoiceMustBeFulfilled = true;
            Config.AutoGenerateFiscalDocument = true;
            Config.Enabled = true;
            Config.CanGenerateGiftReceipts = false;
            Config.CanGenerateRegularReceipts = false;

            // Exactly one destination, described as "PE".
            Config.Destinations = new FiscalDocumentGenerationDestination[]
            {
                new FiscalDocumentGenerationDestination() {Description = "PE", Gid = Guid.Empty},
            };

            return Config;
        }

        #endregion

        #region Private Methots

        private readonly IAppSession _appSession;
        private readonly ISettingsCoordinator _settingsCoordinator;

        private readonly IFiscalDocumentNumberingService _numberingService;

        /// <summary>
        /// Holds the correlativo from the most recent MapToJDMInvoice or MapToJDMNotaCredito call;
        /// each of those reads it back right after setting it, within the same call.
        /// </summary>
        private string? set_Correlativo;

        /// <summary>
        /// Pads or cuts text to exactly lenght characters. With "L" it prepends the pad and keeps
        /// the rightmost characters: "123" becomes "0000000123" for length 10, and "123456789012"
        /// becomes "3456789012". With "R" it appends and keeps the leftmost. Any other side returns
        /// text unchanged. A multi-character pad can overshoot, and the final cut brings the length
        /// back to lenght.
        /// </summary>
        private string? CompleteSpaces(string text, int lenght, string side, string character)
        {
            if (side == "L")
            {
                int lenbuild = text.Length;
                while (lenbuild < lenght)
                {
                    text = character + text;
                    lenbuild = text.Length;
                }
                if (lenbuild > lenght)
                {
                    text = text.Substring(lenbuild - lenght);
                }
            }
            else if (side == "R")
            {
                int lenbuild = text.Length;
                while (lenbuild < lenght)
                {
                    text += character;
                    lenbuild = text.Length;
                }
                if (lenbuild > lenght)
                {
                    text = text.Substring(0, lenght);
                }
            }

            return text;
        }

        /// <summary>
        /// This provider produces no receipts; GetConfig reports both receipt kinds as unavailable.
        /// </summary>
        public FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Needs invoice.FiscalDocumentNumber to parse as an Int32 and FiscalDocumentObjectId to
        /// hold the target path, both set by the caller beforehand. Amounts pass through Math.Abs,
        /// so negative and positive quantities and prices give the same positive figures.
        /// </summary>
        private void CreateFileForInvoice(Invoice invoice, string tipoDoc)
        {
            var JDMRUCEmisor = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMRUCEmisor).ToString();

            var JDMSucEmisor = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMSucEmisor).ToString();

            var JDMVersionTXT = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMVersionTXT).ToString();

            var JDMUserID = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMUserID).ToString();

            List<JDMFactura.DetalleFactura> det = new List<JDMFactura.DetalleFactura>();

            // Running totals over all details; they feed the header line, which is built only
            // after the loop.
            int IdDetalle = 1;
            decimal TotBaseImponible = 0.0M;
            decimal TotDesc = 0.0M;
            decimal Subtotal = 0.0M;
            decimal ImporteTotal = 0.0M;
            decimal TotIGV = 0.0M;

            // Each detail is computed in a fixed order: unit value, discount, IGV, percentage,
            // base, total. Later steps read values adjusted by earlier ones.
            foreach (InvoiceDetail item in invoice.details)
            {
                string? nameProduct;
                string? styleNumber;
                // Gift card lines use the certificate number as both description and internal
                // code. Other lines use the product title cut to 160 characters and the style
                // number.
                if (item.GiftCertificateNumber != null) { nameProduct = "Gift Card: " + item.GiftCertificateNumber.ToString(); styleNumber = item.GiftCertificateNumber.ToString(); }
                else
                {
                    if (item.product.title.Length > 160)
                        nameProduct = item.product.title.Substring(0, 160);
                    else nameProduct = item.product.title;

                    styleNumber = item.product.styleNumber;
                }

                // Treated as a per-unit amount: it is multiplied by the quantity below.
                var Descuento = item.discountAmount;

                decimal ValorUnitario = 0.0M;
                decimal Descuentodmv = 0.0M;
                var PorcenDesc = item.discountPercent;

                var PrecioLista = Math.Abs(item.listPrice);
                // Rounded to two decimals through a string round trip, so the value also prints
                // with two decimals later.
                ValorUnitario = Convert.ToDecimal(PrecioLista.ToString("F2"));

                // For type "07" the selling price replaces the list price as the unit value.
                if (tipoDoc == "07")
                {
                    var PrecioSalg = Math.Abs(item.price);
                    ValorUnitario = Convert.ToDecimal(PrecioSalg.ToString("F2"));
                }

                // A negative discount is folded into the unit value instead. List price 50 with
                // discount -5 gives unit value 55 and a reported discount of 0.00.
                if (Descuento < 0)
                {
                    Descuentodmv = 0.00M;
                    ValorUnitario = ValorUnitario + Convert.ToDecimal(Math.Abs(Descuento));
                }
                else
                {
                    // Example: discount 5 on quantity 2 gives 10.00.
                    var Descuentodmvfix = Math.Abs(Descuento) * Math.Abs(item.qty);
                    Descuentodmv = Convert.ToDecimal(Descuentodmvfix.ToString("F2"));
                }

                string TipoAfectacionIGV = "10";
                bool esIgual = false;

                decimal IGVdmv = 0.00M;

                // For a non-zero unit value, IGV is the absolute tax amount rounded to two
                // decimals. PorcenDesc is reused here as a scratch variable and reset below when a
                // discount applies.
                if (ValorUnitario != 0)
                {
                    PorcenDesc = Math.Abs(item.taxAmount);
                    IGVdmv = Convert.ToDecimal(PorcenDesc.ToString("F2"));
                }
                else if (ValorUnitario == 0)
                {
                    TipoAfectacionIGV = "10";
                    ValorUnitario = 0.1M;
                    IGVdmv = 0.01M;
                    esIgual = true;
                }

                // Stays "0" when the line has no positive discount.
                var PorcenDesc1 = "0";
                if (Descuentodmv > 0)
                {
                    PorcenDesc = Math.Abs(item.discountPercent);
                    if (Convert.ToDecimal(PorcenDesc.ToString("F2")) == 0)
                    {
                        // With no stored percentage, the discount is turned into a fraction
                        // truncated to six places. Example: discount 10.00 on quantity 2 at unit
                        // value 50 gives (10*100/100)/100 = 0.1, printed "0.100000".
                        decimal PorcDescuentos = (Descuentodmv * 100 / (Math.Abs(item.qty) * ValorUnitario)) / 100;
                        decimal PorcDescuentostrunk = TruncateDecimal(PorcDescuentos, 6);
                        decimal PorcDescuentosfix = PorcDescuentostrunk;
                        PorcenDesc1 = PorcDescuentosfix.ToString("F6");
                    }
                    else if (Convert.ToDecimal(PorcenDesc.ToString("F2")) > 0)
                    {
                        // A stored percentage is printed with its two-decimal scale; 15 prints as
                        // "15.00".
                        PorcenDesc = Math.Abs(item.discountPercent);
                        PorcenDesc = Convert.ToDecimal(PorcenDesc.ToString("F2"));
                        PorcenDesc1 = PorcenDesc.ToString();
                    }
                }

                // Example continued: 2 × 50 − 10 = 90.
                var BaseImponiblelo = (Math.Abs(item.qty) * ValorUnitario) - Descuentodmv;

                // A fully discounted line is kept at a token base. The discount is reduced by 0.1,
                // so the base becomes 0.1, IGV 0.01 and the line total 0.11. For quantity 1 at 50
                // fully discounted, 49.9 is reported as the discount. Only the two exact strings
                // match: "1.000000" from a derived fraction, "1.00" from a stored percentage of 1.
                if (PorcenDesc1 == "1.000000" || PorcenDesc1 == "1.00")
                {
                    Descuentodmv = Descuentodmv - 0.1M;
                    esIgual = true;
                    BaseImponiblelo = (Math.Abs(item.qty) * ValorUnitario) - Descuentodmv;
                    IGVdmv = 0.01M;
                }

                TotBaseImponible = TotBaseImponible + BaseImponiblelo;

                TotDesc = TotDesc + Descuentodmv;

                // Subtotal accumulates the gross amount before discount, so across all lines
                // Subtotal − TotDesc equals TotBaseImponible, including the adjusted full-discount
                // lines.
                Subtotal = Subtotal + (Math.Abs(item.qty) * ValorUnitario);

                // The line total uses the invoice's own tax amount, not IGVdmv. Example continued:
                // with tax 16.20 the total is 90 + 16.20 = 106.20. ImporteTotal sums these rounded
                // totals, including any 0.11 overrides.
                decimal ImporteTotal1 = BaseImponiblelo + Math.Abs(item.taxAmount);
                var ImporteTotal11 = Convert.ToDecimal(ImporteTotal1.ToString("F2"));
                if (esIgual)
                {
                    ImporteTotal11 = 0.11M;
                }

                ImporteTotal = ImporteTotal + ImporteTotal11;

                // Each line gets a 1-based sequence number, plus fixed values for item type, unit,
                // product code and the zero ISC and other-charge columns.
                var cajadmv = new JDMFactura.DetalleFactura()
                {
                    // Registro de Detalle
                    IdDetalle = Convert.ToString(IdDetalle), //ID Secuencial de la línea del detalle, 
                    TipoItem = "Bien",
                    TipoAfectacionIGV = TipoAfectacionIGV,
                    UnidadMedida = "NIU",
                    CodInterno = styleNumber,
                    CodProdSUNAT = "54100000",
                    Descripcion = nameProduct,
                    Cantidad = Convert.ToString(Math.Abs(item.qty)),
                    ValorUnitario = Convert.ToString(ValorUnitario),
                    Descuento = Convert.ToString(Descuentodmv),
                    PorcDescuento = PorcenDesc1,
                    BaseImponible = Convert.ToString(BaseImponiblelo),
                    IGV = Convert.ToString(IGVdmv),
                    ISC = "0.00",
                    PorcISC = "0",
                    OtrosCargos = "0.00",
                    PorcOtrosCargos = "0.00",
                    OtrosTributos = "0.00",
                    PorcOtrosTributos = "0",
                    ImporteTotalDetalle = Convert.ToString(ImporteTotal11)
                };

                // TotIGV sums the IGVdmv values, including 0.01 token values, while ImporteTotal
                // was built from the invoice tax amounts.
                TotIGV = TotIGV + IGVdmv;
                det.Add(cajadmv);
                IdDetalle = IdDetalle + 1;
            }

            string addres = "";

            string zipCode = "";

            // Address and postal code stay empty when the customer has no primary address.
            if (invoice.customer.primaryAddress != null)
            {
                addres = invoice.customer.primaryAddress.address1;
                zipCode = invoice.customer.primaryAddress.zipCode;
            }

            string correo = "";
            if (invoice.customer.email != null)
            {
                correo = invoice.customer.email;
            }

            // Both values come from the first detail that references an earlier invoice line and
            // are read from that referenced invoice; each is null when no detail carries a
            // reference.
            var numReferencia = invoice.details.Where(dets => dets.refInvoiceDetail != null).Select(dets => dets.refInvoiceDetail.Invoice.FiscalDocumentNumber).FirstOrDefault();

            var docReferencia = invoice.details.Where(dets => dets.refInvoiceDetail != null).Select(dets => dets.refInvoiceDetail.Invoice.invoiceNumber).FirstOrDefault();

            string[]? docre = null;
            if (docReferencia != null)
            {
                docre = docReferencia?.Split(new char[] { '-' });
            }

            // Payment condition code derived from the invoice payments; see tipoPago.
            var CondicionPago = tipoPago(invoice);

            var estidennum = invoice.invoiceNumber.Split(new char[] { '-' });

            // Defaults for a document with no reference; only type "07" fills the reference
            // fields.
            var jdmTipoOp = "0101";
            var jdmTienDocRef = "0";
            string jdmTipoDocRef = "NA";
            string jdmSerieDocRef = "";
            string jdmNumDocRef = "";
            // The referenced series is the part of the referenced invoice number before its first
            // '-'. A series containing "F" gives "01", one containing "B" gives "03", and any
            // other keeps "NA". The referenced number loses its padding through Int32, so
            // "0000000045" becomes "45".
            if (tipoDoc == "07")
            {
                jdmTipoOp = "07";
                jdmTienDocRef = "1";
                if (docre[0].Contains("F"))
                {
                    jdmTipoDocRef = "01";
                }
                else if (docre[0].Contains("B"))
                {
                    jdmTipoDocRef = "03";
                }

                jdmSerieDocRef = docre[0];
                jdmNumDocRef = Convert.ToInt32(numReferencia).ToString();
            }

            // IdDocumento keeps the padded number, NumDocEmitir is the same number without leading
            // zeros, and SerieDocEmitir is the part of this invoice's number before the first '-'.
            // Emission and due dates both come from the invoice creation time.
            var jdmFactura = new JDMFactura()
            {
                VersionTXTCab = JDMVersionTXT,
                IdDocumento = invoice.FiscalDocumentNumber,
                TipoDocCab = tipoDoc,
                // Operacion 0101 Genereral 0200 Exportacion
                TipoOp = jdmTipoOp,
                RUCEmisorCab = JDMRUCEmisor,
                SucEmisorCab = JDMSucEmisor,
                FecEmision = invoice.createdTime.ToString("dd/MM/yyyy HH:mm:ss"), // dd/MM/yyyy HH:mm:ss
                FecVencimiento = invoice.createdTime.ToString("dd/MM/yyyy"),
                //---
                Moneda = "PEN",
                //---
                Subtotal = Subtotal.ToString(),
                TotDesc = TotDesc.ToString(),
                TotBaseImponible = TotBaseImponible.ToString(),
                TotISC = "0.00",
                TotIGV = TotIGV.ToString(),
                TotOtrosCargos = "0.00",
                TotOtrosTributos = "0.00",
                ImporteTotal = ImporteTotal.ToString(),
                //---
                TienDocRef = jdmTienDocRef,
                TipoDocRef = jdmTipoDocRef,
                SerieDocRef = jdmSerieDocRef,
                NumDocRef = jdmNumDocRef,
                SerieDocEmitir = estidennum[0],
                NumDocEmitir = Convert.ToInt32(invoice.FiscalDocumentNumber).ToString(),
                //---
                UsuarioId = JDMUserID,
                Observación = "",
                CondicionPago = CondicionPago,
                NumOrdenCompra = "",
                GuiaRemision = "",
                MensajeDetraccion = "",
                TransferenciaGratuita = "0",
                DocRelacionado = "0",
                //---
                DescGlobal = "0",
                OtrosCargosGlobales = "0",
                Anticipo = "0",
                //---
                CAdicional01 = "",
                CAdicional02 = "",
                CAdicional03 = "",
                CAdicional04 = "",
                CAdicional05 = "",
                CAdicional06 = "",
                CAdicional07 = "",
                CAdicional08 = "",
                CAdicional09 = "",
                CAdicional10 = "",
                CAdicional11 = "",
                CAdicional12 = "",
                CAdicional13 = "",
                CAdicional14 = "",
                CAdicional15 = "",
                //---
                DetFact = det,
                //---
                IdDiferencial = "Cliente",
                //---
                TipoDocCliente = invoice.customer?.customerIdDocumentType?.FiscalCode ?? "0", // 0 Doc Tri Sin RUC, 6 RUC
                DocCliente = invoice.customer.ClientId,
                NomCliente = invoice.customer.firstName + " " + invoice.customer.lastName,
                NomComercialCliente = invoice.customer.fullName,
                Pais = "Pe",
                Ubigeo = zipCode,
                Direccion = addres,
                Telefono = "",
                Correo = correo
            };

            // The header joins the fields with '|' in a fixed order, with no trailing separator;
            // reordering the fields changes the file layout.
            var textLine1 = jdmFactura.VersionTXTCab + "|" +
            jdmFactura.IdDocumento + "|" +
            jdmFactura.TipoDocCab + "|" +
            jdmFactura.TipoOp + "|" +
            jdmFactura.RUCEmisorCab + "|" +
            jdmFactura.SucEmisorCab + "|" +
            jdmFactura.FecEmision + "|" +
            jdmFactura.FecVencimiento + "|" +
            jdmFactura.Moneda + "|" +
            jdmFactura.Subtotal + "|" +
            jdmFactura.TotDesc + "|" +
            jdmFactura.TotBaseImponible + "|" +
            jdmFactura.TotISC + "|" +
            jdmFactura.TotIGV + "|" +
            jdmFactura.TotOtrosCargos + "|" +
            jdmFactura.TotOtrosTributos + "|" +
            jdmFactura.ImporteTotal + "|" +
            jdmFactura.TienDocRef + "|" +
            jdmFactura.TipoDocRef + "|" +
            jdmFactura.SerieDocRef + "|" +
            jdmFactura.NumDocRef + "|" +
            jdmFactura.SerieDocEmitir + "|" +
            jdmFactura.NumDocEmitir + "|" +
            jdmFactura.UsuarioId + "|" +
            jdmFactura.Observación + "|" +
            jdmFactura.CondicionPago + "|" +
            jdmFactura.NumOrdenCompra + "|" +
            jdmFactura.GuiaRemision + "|" +
            jdmFactura.MensajeDetraccion + "|" +
            jdmFactura.TransferenciaGratuita + "|" +
            jdmFactura.DocRelacionado + "|" +
            jdmFactura.DescGlobal + "|" +
            jdmFactura.OtrosCargosGlobales + "|" +
            jdmFactura.Anticipo + "|" +
            jdmFactura.CAdicional01 + "|" +
            jdmFactura.CAdicional02 + "|" +
            jdmFactura.CAdicional03 + "|" +
            jdmFactura.CAdicional04 + "|" +
            jdmFactura.CAdicional05 + "|" +
            jdmFactura.CAdicional06 + "|" +
            jdmFactura.CAdicional07 + "|" +
            jdmFactura.CAdicional08 + "|" +
            jdmFactura.CAdicional09 + "|" +
            jdmFactura.CAdicional10 + "|" +
            jdmFactura.CAdicional11 + "|" +
            jdmFactura.CAdicional12 + "|" +
            jdmFactura.CAdicional13 + "|" +
            jdmFactura.CAdicional14 + "|" +
            jdmFactura.CAdicional15;

            // A file from an earlier attempt is removed first, because saveFile appends to an
            // existing file; without this a resend would add a second document to the same file.
            if (File.Exists(invoice.FiscalDocumentObjectId))
            {
                File.Delete(invoice.FiscalDocumentObjectId);
            }

            saveFile(textLine1, invoice.FiscalDocumentObjectId);

            // Each detail is written on its own line after the header, in the order the details
            // were added.
            string textLine2 = "";
            foreach (JDMFactura.DetalleFactura dr in jdmFactura.DetFact)
            {
                textLine2 = dr.IdDetalle + "|" +
                dr.TipoItem + "|" +
                dr.TipoAfectacionIGV + "|" +
                dr.UnidadMedida + "|" +
                dr.CodInterno + "|" +
                dr.CodProdSUNAT + "|" +
                dr.Descripcion + "|" +
                dr.Cantidad + "|" +
                dr.ValorUnitario + "|" +
                dr.Descuento + "|" +
                dr.PorcDescuento + "|" +
                dr.BaseImponible + "|" +
                dr.IGV + "|" +
                dr.ISC + "|" +
                dr.PorcISC + "|" +
                dr.OtrosCargos + "|" +
                dr.PorcOtrosCargos + "|" +
                dr.OtrosTributos + "|" +
                dr.PorcOtrosTributos + "|" +
                dr.ImporteTotalDetalle;

                saveFile(textLine2, invoice.FiscalDocumentObjectId);
            }

            // The customer line comes last and, unlike the other lines, ends with a trailing '|'.
            var textLine3 = jdmFactura.IdDiferencial + "|" +
            jdmFactura.TipoDocCliente + "|" +
            jdmFactura.DocCliente + "|" +
            jdmFactura.NomCliente + "|" +
            jdmFactura.NomComercialCliente + "|" +
            jdmFactura.Pais + "|" +
            jdmFactura.Ubigeo + "|" +
            jdmFactura.Direccion + "|" +
            jdmFactura.Telefono + "|" +
            jdmFactura.Correo + "|";

            saveFile(textLine3, invoice.FiscalDocumentObjectId);
        }

        /// <summary>
        /// Writes one pipe-delimited line holding the referenced series and number to the invoice's
        /// file path, appending if the file exists. At least one detail must reference an earlier
        /// invoice; otherwise docReferencia is null and Split throws NullReferenceException.
        /// </summary>
        private void CreateFileForNC(Invoice invoice)
        {
            var JDMRUCEmisor = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMRUCEmisor).ToString();

            var JDMSucEmisor = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMSucEmisor).ToString();

            var JDMVersionTXT = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMVersionTXT).ToString();

            var JDMUserID = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMUserID).ToString();

            var numReferencia = invoice.details.Where(det => det.refInvoiceDetail != null).Select(det => det.refInvoiceDetail.Invoice.FiscalDocumentNumber).FirstOrDefault();

            var docReferencia = invoice.details.Where(det => det.refInvoiceDetail != null).Select(det => det.refInvoiceDetail.Invoice.invoiceNumber).FirstOrDefault();

            var documrReferencia = docReferencia.Split(new char[] { '-' });

            JDMAnulacion jdmNC = new JDMAnulacion()
            {
                // Cabecera
                VersionTXTCab = JDMVersionTXT,
                IdDocumento = Convert.ToInt32(invoice.FiscalDocumentNumber).ToString(),
                TipoDocCab = "07",
                // ---
                RUCEmisorCab = JDMRUCEmisor,
                SucEmisorCab = JDMSucEmisor,
                FecEmision = invoice.createdTime.ToString("dd/MM/yyyy HH:mm:ss"), // dd/MM/yyyy HH:mm:ss
                // ---
                SerieDocRef = documrReferencia[0],
                NumDocRef = Convert.ToInt32(numReferencia).ToString(),
                // ---
                UsuarioId = JDMUserID,
                MotivoAnulacion = ""
            };

            var textLine1 = jdmNC.VersionTXTCab + "|" +
            jdmNC.IdDocumento + "|" +
            jdmNC.TipoDocCab + "|" +
            jdmNC.RUCEmisorCab + "|" +
            jdmNC.SucEmisorCab + "|" +
            jdmNC.FecEmision + "|" +
            jdmNC.SerieDocRef + "|" +
            jdmNC.NumDocRef + "|" +
            jdmNC.UsuarioId + "|" +
            jdmNC.MotivoAnulacion;

            saveFile(textLine1, invoice.FiscalDocumentObjectId);
        }

        /// <summary>
        /// Returns the code for the last payment only, since each iteration overwrites formaPago;
        /// an invoice with no payments gives an empty string. Cash, check, debit and credit each
        /// get their own code, and every other type gets "999". When the tender's own type renders
        /// as "0", the parent tender's type is used instead.
        /// </summary>
        private string tipoPago(Invoice invoice)
        {
            string? formaPago = "";
            foreach (InvoicePayment item in invoice.payments)
            {
                if (item.TenderType.SystemPaymentType.ToString() == "0")
                {
                    switch (item.TenderType.Parent.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            formaPago = "008";
                            break;
                        case "Check":
                            formaPago = "007";
                            break;
                        case "DebitCard":
                            formaPago = "005";
                            break;
                        case "CreditCard":
                            formaPago = "006";
                            break;
                        case "GiftCertificate":
                        case "ExternalVoucher":
                        case "StoreCredit":
                        default:
                            formaPago = "999";
                            break;
                    }
                }
                else
                {
                    switch (item.TenderType.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            formaPago = "008";
                            break;
                        case "Check":
                            formaPago = "007";
                            break;
                        case "DebitCard":
                            formaPago = "005";
                            break;
                        case "CreditCard":
                            formaPago = "006";
                            break;
                        case "GiftCertificate":
                        case "ExternalVoucher":
                        case "StoreCredit":
                        default:
                            formaPago = "999";
                            break;
                    }
                }
            }

            return formaPago;
        }

        /// <summary>
        /// Cuts value toward zero at the given number of decimal places: 0.1234567 with precision 6
        /// gives 0.123456, and -0.1234567 gives -0.123456. Both 10^precision and step × value must
        /// fit in a decimal.
        /// </summary>
        public decimal TruncateDecimal(decimal value, int precision)
        {
            decimal step = (decimal)Math.Pow(10, precision);
            decimal tmp = Math.Truncate(step * value);
            return tmp / step;
        }

        /// <summary>
        /// Opens the file, writes one line and closes it again on every call. It creates the
        /// directory and the file when they are missing and appends otherwise. WriteLine ends each
        /// record with a newline, so lines appear in call order.
        /// </summary>
        private void saveFile(string textLine, string? jdmNombreDeArchivo)
        {
            var directoryName = Path.GetDirectoryName(jdmNombreDeArchivo);
            if (!String.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }
            StreamWriter sw;
            if (!File.Exists(jdmNombreDeArchivo))
            {
                sw = new StreamWriter(jdmNombreDeArchivo);
            }
            else
            {
                sw = File.AppendText(jdmNombreDeArchivo);
            }

            // Write a line of text to the file
            sw.WriteLine(textLine);

            // Close the stream
            sw.Close();
        }

        #endregion
    }
}
