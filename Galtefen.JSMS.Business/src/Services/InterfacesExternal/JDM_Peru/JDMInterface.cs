/*
 * Runs as a scheduled Quartz job that finds posted fiscal documents not yet reported to the mall
 * and, for each one, writes a pipe-delimited text file describing the matching invoice. Execute
 * runs RunInterface on a pool thread, and processTrasactions then drives the loop.
 * processTrasactions picks the document type from the invoice type and class code. It calls
 * MapToJDMInvoice to build the file name and document number, stores both on the invoice, and only
 * then calls CreateFileForInvoice, which reads them back from the invoice. CreateFileForInvoice
 * writes a header line, one line per invoice detail and a customer line through saveFile, which
 * appends to the file. Changes are committed once per document, so one failure does not roll back
 * earlier documents.
 */
using AutoMapper;
using DevExpress.Xpo;
using Newtonsoft.Json;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.PeruJDM.Interface.Objects;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Quartz;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.JDM_Peru
{
    /// <summary>
    /// Built with an IAppSession for data access and an ISettingsCoordinator for the issuer,
    /// version, user and output-folder settings that the file needs.
    /// </summary>
    public class JDMInterface : IJob
    {
        #region Logger

        /// <summary>
        /// One static logger is shared by every instance of the job.
        /// </summary>
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        #endregion Logger

        #region Dependency Injection

        private IAppSession _appSession;
        private ISettingsCoordinator _settings;
        /// <summary>
        /// Written by MapToJDMInvoice on each call, so it holds the padded correlativo of the last
        /// invoice that was mapped.
        /// </summary>
        private string set_Correlativo;

        public JDMInterface(IAppSession appSession, ISettingsCoordinator settings)
        {
            _appSession = appSession;
            _settings = settings;
        }

        #endregion Dependency Injection

        #region Interface - Jobs Scheduler

        /// <summary>
        /// Task.Run moves the synchronous work onto a pool thread. Every exception is logged and
        /// swallowed, so the scheduler sees the run as completed even when it failed.
        /// </summary>
        public async Task Execute(IJobExecutionContext context)
        {
            await Task.Run(() =>
            {
                try
                {
                    _logger.Info("Job Triggered");
                    RunInterface();
                    _logger.Info("Job Done");
                }
                catch (Exception ex)
                {
                    _logger.Error(ex, "Error running JDM Job");
                }
            }
            );
        }
        #endregion Interface - Jobs Scheduler

        #region Interface

        public void RunInterface()
        {
            // This date is used only in the log. MapToJDMInvoice reads the clock again for the
            // file name, so the two can differ if a run crosses midnight.
            string fecha = DateTime.Now.ToString("ddMMyyyy");

            _logger.Info("Running Interface");
            _logger.Info("   FecEnvio = " + fecha);

            processTrasactions();
        }

        public void processTrasactions()
        {
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                // The query runs lazily while the foreach walks it, and CommitChanges is called
                // inside the loop. Only documents that are posted and not yet reported are
                // selected, so manual and successful documents drop out on the next run.
                IEnumerable<CharmInvoiceFiscalDocument> charmInvoiceFiscalDocumentList = from l in uow.Query<CharmInvoiceFiscalDocument>()
                                                                                          where l.IsReportedToMall == false && l.IsPosted == true
                                                                                          select l;
                foreach (CharmInvoiceFiscalDocument fiscalDoc in charmInvoiceFiscalDocumentList)
                {
                    _logger.Info(String.Format("Processing {0} / FiscalNumber {1}", fiscalDoc.InvoiceGid, fiscalDoc.FiscalNumber));

                    // This repeats the IsPosted filter of the query above.
                    if (fiscalDoc.IsPosted == true)
                    {
                        // If no invoice matches, invoice is null and the switch below throws. The
                        // catch block records that error on the fiscal document.
                        Invoice invoice = uow.Query<Invoice>().FirstOrDefault(i => i.gid == fiscalDoc.InvoiceGid);
                        _logger.Info("     Creating File");
                        //Create File
                        try
                        {
                            JDMFactura factura = null;
                            JDMAnulacion anulacion = null;
                            Int32 TipoComprobante = 0;
                            String TipoDoc = "";

                            // Dispatch by the enum name and the class code. Sale or Layaway with F
                            // gives type 01 and B gives 03. Return with FC or BC gives credit note
                            // 07. M and MC are manual (3). Any other pair leaves TipoComprobante
                            // at 0 and reaches the throw at the end.
                            switch (invoice.invoiceType.ToString())
                            {
                                case "Sale":
                                case "Layaway":
                                    switch (invoice.Class?.Code)
                                    {
                                        case "F":
                                            factura = MapToJDMInvoice(invoice, "01");
                                            TipoDoc = "01";
                                            TipoComprobante = 1;
                                            break;
                                        case "B":
                                            factura = MapToJDMInvoice(invoice, "03");
                                            TipoDoc = "03";
                                            TipoComprobante = 1;
                                            break;
                                        case "M":
                                            TipoComprobante = 3;
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                                case "Return":
                                    switch (invoice.Class?.Code)
                                    {
                                        case "FC":
                                        case "BC":
                                            factura = MapToJDMInvoice(invoice, "07");
                                            TipoDoc = "07";
                                            TipoComprobante = 1;
                                            break;
                                        case "MC":
                                            TipoComprobante = 3;
                                            break;
                                    }
                                    break;
                            }

                            // The file name is joined to this setting by plain concatenation, so
                            // the setting must already end with a path separator if it names a
                            // folder.
                            string jdmNombreDeArchivo = _settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMDirFile);
                            if (factura != null && TipoComprobante == 1)
                            {
                                // Each field here copies a value from the JDMFactura that
                                // MapToJDMInvoice built a few lines up. The path saved in
                                // FiscalDocumentObjectId is used later as the output file path.
                                // Because FecEnvio is part of that name, an invoice handled on a
                                // different local day gets a different file name.
                                invoice.FiscalDocumentNumber = factura.IdDocumento;
                                invoice.FiscalDocumentGenerationDate = DateTime.Now;
                                invoice.FiscalDocumentObjectId = jdmNombreDeArchivo + factura.RUCEmisor + factura.SucEmisor + factura.Correlativo + factura.FecEnvio + factura.TipoDoc + factura.VersionTXT + ".txt";

                                // CreateFileForInvoice reads invoice.FiscalDocumentNumber and
                                // invoice.FiscalDocumentObjectId, so the two assignments above
                                // must stay ahead of this call.
                                fiscalDoc.IsPosted = true;
                                fiscalDoc.FiscalNumber = factura.IdDocumento;
                                CreateFileForInvoice(invoice, TipoDoc);
                                invoice.FiscalDocumentGenerated = true;
                                invoice.CheckAndPostInvoice(false);
                                // The invoice is flagged, posted and reported only after the file has been
                                // written. If the write throws, the catch block records the
                                // message and the document stays unreported, so a later run
                                // picks it up again.
                                fiscalDoc.IsReportedToMall = true;

                            }
                            else if (anulacion != null && TipoComprobante == 2)
                            {
                                invoice.FiscalDocumentGenerated = true;
                                invoice.FiscalDocumentNumber = anulacion.IdDocumento;
                                invoice.FiscalDocumentGenerationDate = DateTime.Now;
                                invoice.FiscalDocumentObjectId = jdmNombreDeArchivo + anulacion.RUCEmisor + anulacion.SucEmisor + anulacion.Prefijo + anulacion.Correlativo + anulacion.FecEnvio + anulacion.TipoDoc + anulacion.VersionTXT + ".txt";
                                invoice.CheckAndPostInvoice(false);

                                fiscalDoc.IsPosted = true;
                                fiscalDoc.FiscalNumber = anulacion.IdDocumento;
                            }
                            else if (TipoComprobante == 3)
                            {
                                // Manual documents write no file. They are marked posted, manual
                                // and reported at once, so later runs skip them.
                                fiscalDoc.IsPosted = true;
                                fiscalDoc.IsManual = true;
                                fiscalDoc.IsReportedToMall = true;
                                invoice.FiscalDocumentGenerated = true;
                                invoice.CheckAndPostInvoice(false);
                            }
                            else
                            {
                                // This also catches combinations that the switch does not map. The
                                // catch below turns it into the stored error message.
                                throw new Exception("Ocurrio un problema al generar la factura.");
                            }
                        }
                        catch (Exception ex)
                        {
                            // The message is stored on the entity and committed below, and the
                            // loop goes on with the next document.
                            fiscalDoc.ErrorMessage = ex.Message;
                            _logger.Error(ex, String.Format("Error processing {0}", fiscalDoc.InvoiceGid));
                        }
                    }
                    // The commit runs once per document. Documents that finished before a failure
                    // stay committed. A failing document is committed with its error message and
                    // the loop continues.
                    uow.CommitChanges();
                }
            }
        }

        //["RUCEmisor", "SucEmisor", "Correlativo", "FecEnvio", "TipoDoc", "VersionTXT"]
        public JDMFactura MapToJDMInvoice(Invoice invoice, string tipoDoc)
        {
            // Builds only the identifying fields of a JDMFactura. processTrasactions uses them for
            // the file name and the fiscal number. The full document is built in
            // CreateFileForInvoice.
            string RUCEmisor = _settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMRUCEmisor);
            string SucEmisor = _settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMSucEmisor);

            // The invoice number is expected to look like SERIES-NUMBER. With no '-' the array has
            // one element, textSplit[1] throws, and the caller's catch records the error.
            String[] textSplit = invoice.invoiceNumber.Split(Convert.ToChar(@"-"));

            // Left-pads the part after the dash to 10 characters with zeros, so "B001-42" gives
            // "0000000042". The same value becomes IdDocumento.
            set_Correlativo = CompleteSpaces(textSplit[1], 10, "L", "0");

            // The date is taken in local time with the format ddMMyyyy.
            string fecha = DateTime.Now.ToString("ddMMyyyy");
            string VersionTXT = _settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMVersionTXT);

            JDMFactura f = new JDMFactura()
            {
                RUCEmisor = RUCEmisor,
                SucEmisor = SucEmisor,
                Correlativo = set_Correlativo,
                FecEnvio = fecha,
                TipoDoc = tipoDoc,
                VersionTXT = VersionTXT,
                IdDocumento = set_Correlativo
            };
            return f;
        }

        /// <summary>
        /// Builds the full document from the invoice and appends its lines to the file at
        /// invoice.FiscalDocumentObjectId. Every amount is turned into an absolute value, so sales
        /// and returns give positive figures.
        /// </summary>
        private void CreateFileForInvoice(Invoice invoice, string tipoDoc)
        {
            string EmisorCab = _settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMRUCEmisor).ToString();
            string SucEmisorCab = _settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMSucEmisor).ToString();
            string VersionTXTCab = _settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMVersionTXT).ToString();
            string UsuarioId = _settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruJDMUserID).ToString();

            var DFD = new List<JDMFactura.DetalleFactura>();

            // Variables con valores, que se utilizan en el Detalle de la Factura. 
            int IdDetalle = 1;

            //Calculo de CAMPO - ImporteTotal. 

            decimal totBaseImponible = 0.00M;
            // These running totals collect the per-detail values for the header: the sum of base
            // amounts, discounts, quantity times unit value, the adjusted tax and the line totals.
            decimal totDescuento = 0.00M;
            decimal totImporteSinImpuesto = 0.00M;
            decimal pTotIGV = 0.00M;
            decimal ImporteTotal = 0.00M;

            foreach (Galtefen.JSMS.Business.Model.InvoiceDetail item in invoice.details)
            {
                String titleProduct;
                String codProduct;
                if (item.GiftCertificateNumber != null)
                {
                    titleProduct = "Gift Card: " + item.GiftCertificateNumber.ToString();
                    codProduct = item.GiftCertificateNumber.ToString();
                }
                else
                {
                    // Product descriptions are cut to 160 characters. Gift card lines use the
                    // certificate number both as description and as code.
                    if (item.product.title.Length > 160)
                    {
                        titleProduct = item.product.title.Substring(0, 160);
                    }
                    else
                    {
                        titleProduct = item.product.title;
                    }
                    codProduct = item.product.styleNumber;
                }

                decimal impuesto = 00M;
                decimal im;

                // Amounts are rounded to two decimals by formatting with "F2" and parsing back.
                // Both steps use the current culture, so they match.
                im = Convert.ToDecimal(Math.Abs(item.listPrice).ToString("F2"));
                //Si es de tipo NOTADECREDITO
                if (tipoDoc == "07")
                {
                    im = Convert.ToDecimal(Math.Abs(item.price).ToString("F2"));
                }

                decimal descuento = 0.00M;
                // A negative discount amount is added to the unit value and the discount is set to
                // 0. A positive one is treated as per unit and multiplied by the quantity, for
                // example 2.50 × 3 units = 7.50.
                if (item.discountAmount < 0)
                {
                    descuento = 0.00M;
                    im = im + Convert.ToDecimal(Math.Abs(item.discountAmount)); //Descuento
                }
                else
                {
                    //Descuento
                    descuento = Convert.ToDecimal((Math.Abs(item.discountAmount * item.qty)).ToString("F2"));
                }

                String codTipoAfectacionIgv = "10";
                bool hayProductoMonto100 = false;
                // A zero unit value is replaced by 0.1 with tax 0.01. The flag set here forces the
                // line total to 0.11 further down.
                if (im != 0.00M)
                {
                    impuesto = Convert.ToDecimal(Math.Abs(item.taxAmount).ToString("F2"));
                }
                else if (im == 0.00M)
                {
                    codTipoAfectacionIgv = "10";
                    im = 0.1M;
                    impuesto = 0.01M;
                    hayProductoMonto100 = true;
                }

                // 4 decimales en porcentaje de listado de productos
                String porcDescuento = "0";
                if (descuento > 0.00M)
                {
                    // The percentage is computed only when the item has none of its own. The ×100
                    // and /100 cancel, so the result is a fraction. Example: discount 5, qty 2,
                    // unit 10 gives 5/20 = 0.25, written "0.250000". The divisor is never zero: im
                    // is at least 0.1, and a zero quantity makes the discount 0.
                    if (Convert.ToDecimal(Math.Abs(item.discountPercent).ToString("F2")) == 0)
                    {
                        var porDescuentoTemp = (descuento * 100) / (Math.Abs(item.qty) * im) / 100;
                        porcDescuento = TruncateDecimal(porDescuentoTemp, 6).ToString("F6");
                    }
                }

                // When the item carries its own percentage, that value is written with two
                // decimals and replaces any computed one.
                if (descuento > 0.00M && Convert.ToDecimal(Math.Abs(item.discountPercent).ToString("F2")) > 0.00M)
                    porcDescuento = Math.Abs(item.discountPercent).ToString("F2");

                decimal baseImponible = ((Math.Abs(item.qty) * im) - descuento);
                // A full discount, either a computed fraction of 1 or a stored percent of 1, is
                // reduced by 0.1. The base becomes 0.1 and the tax 0.01. Example: qty 1, unit 50,
                // discount 50 gives discount 49.9, base 0.1 and line total 0.11.
                if (porcDescuento == "1.000000" || porcDescuento == "1.00")
                {
                    descuento = descuento - 0.1M;
                    hayProductoMonto100 = true;
                    baseImponible = ((Math.Abs(item.qty) * im) - descuento);
                    impuesto = 0.01M;
                }
                totBaseImponible = totBaseImponible + baseImponible; //Base Imponible
                totDescuento = totDescuento + descuento; //Descueto
                // The subtotal sums quantity times unit value before any discount, including the
                // 0.1 substitute values.
                totImporteSinImpuesto = totImporteSinImpuesto + (Math.Abs(item.qty) * im);
            
                // The line total adds the item's own tax amount, not the adjusted impuesto, and is
                // rounded to two decimals. The 0.11 override below applies only to flagged lines.
                decimal totalElementos = (baseImponible + Math.Abs(item.taxAmount));
                decimal importeTotalActual = Convert.ToDecimal(totalElementos.ToString("F2"));

                if (hayProductoMonto100)
                {
                    importeTotalActual = 0.11M;
                }

                ImporteTotal = ImporteTotal + importeTotalActual;

                JDMFactura.DetalleFactura DF = new JDMFactura.DetalleFactura()
                {
                    IdDetalle = IdDetalle.ToString(), //CampoFijo
                    TipoItem = "Bien", //CampoFijo
                    TipoAfectacionIGV = codTipoAfectacionIgv, //CampoFijo (10-Gravado, 17-Exonerado)
                    UnidadMedida = "NIU", //CampoFijo
                    CodInterno = codProduct,
                    CodProdSUNAT = "54100000", //CampoFijo
                    Descripcion = titleProduct,
                    Cantidad = Math.Abs(item.qty).ToString(),
                    ValorUnitario = im.ToString(), //Solo base imponible
                    Descuento = descuento.ToString(),
                    PorcDescuento = porcDescuento,
                    BaseImponible = baseImponible.ToString(), //Subtotal
                    IGV = impuesto.ToString(),
                    ISC = "0.00",
                    PorcISC = "0",
                    OtrosCargos = "0.00",
                    PorcOtrosCargos = "0.00",
                    OtrosTributos = "0.00",
                    PorcOtrosTributos = "0",
                    ImporteTotalDetalle = importeTotalActual.ToString() //BaseImponible + IGV del ítem actual.
                };

                // TotIGV sums the adjusted impuesto values, including the 0.01 substitutes.
                pTotIGV = pTotIGV + impuesto;
                DFD.Add(DF);
                IdDetalle++;
            }

            string direccion;
            string ubigeo;
            string correo;
            // When the customer has no primary address, the address and ubigeo fields are written
            // empty.
            if (invoice.customer.primaryAddress != null)
            {
                direccion = invoice.customer.primaryAddress.address1;
                ubigeo = invoice.customer.primaryAddress.zipCode;
            }
            else
            {
                direccion = "";
                ubigeo = "";
            }

            if (invoice.customer.email != null)
            {
                correo = invoice.customer.email;
            }
            else
            {
                correo = "";
            }

            // Only the first detail that points to another invoice detail is used. Its invoice
            // supplies both the referenced fiscal number and the referenced invoice number.
            String referencedInvoice = invoice?.details?.Where(dets => dets.refInvoiceDetail != null)
                .Select(dets => dets.refInvoiceDetail.Invoice.FiscalDocumentNumber)
                .FirstOrDefault();


            String refInvoiceNumber = invoice?.details?.Where(dets => dets.refInvoiceDetail != null)
                .Select(dets => dets.refInvoiceDetail.Invoice.invoiceNumber)
                .FirstOrDefault();

            string[] parts = null;
            if (refInvoiceNumber != null)
            {
                // parts[0] is the series of the referenced invoice number, for example "F001" from
                // "F001-15".
                parts = refInvoiceNumber.Split(Convert.ToChar(@"-"));
            }
            string medioPago = tipoPago(invoice);
            
            String[] textSplit = invoice.invoiceNumber.Split(Convert.ToChar(@"-"));
            
            string JDMTipoOp = "0101";
            string JDMTienDocRef = "0";
            string JDMTipoDocRef = "NA";
            string JDMSerieDocRef = "";
            string JDMNumDocRef = "";
            // Credit notes mark that a reference exists and take its type from the referenced
            // series: 01 if it contains F, checked first, else 03 if it contains B. If no detail
            // has a reference, parts is null and parts[0] throws here, before anything is written
            // to the file.
            if (tipoDoc == "07")
            {
                JDMTipoOp = "07";
                JDMTienDocRef = "1";
                if (parts[0].Contains("F")) { JDMTipoDocRef = "01"; }
                else if (parts[0].Contains("B")) { JDMTipoDocRef = "03"; }
                JDMSerieDocRef = parts[0];
                // Parsing as an integer drops the zero padding, so "0000000042" becomes "42".
                JDMNumDocRef = Convert.ToInt32(referencedInvoice).ToString();
            }

            // IdDocumento and NumDocEmitir come from invoice.FiscalDocumentNumber, which
            // processTrasactions set to the padded correlativo just before this call. NumDocEmitir
            // drops the padding.
            JDMFactura F = new JDMFactura()
            {
                //Head - Documentto
                VersionTXTCab = VersionTXTCab,
                IdDocumento = invoice.FiscalDocumentNumber,
                TipoDocCab = tipoDoc,
                TipoOp = JDMTipoOp,
                RUCEmisorCab = EmisorCab,
                SucEmisorCab = SucEmisorCab,
                FecEmision = invoice.createdTime.ToString("dd/MM/yyyy HH:mm:ss"),
                FecVencimiento = invoice.createdTime.ToString("dd/MM/yyyy"),
                Moneda = "PEN",

                // Llene este campo, si sólo si la factura tiene valores gravados o inafectos.
                Subtotal = totImporteSinImpuesto.ToString(),

                TotDesc = totDescuento.ToString(),

                // Llene este campo, si sólo si la factura tiene valores gravados.
                TotBaseImponible = totBaseImponible.ToString(),

                TotISC = "0.00",
                TotIGV = pTotIGV.ToString(),

                TotOtrosCargos = "0.00",
                TotOtrosTributos = "0.00",

                ImporteTotal = ImporteTotal.ToString(),

                // Llene este campo en caso sea Nota de Crédito o Débito.
                TienDocRef = JDMTienDocRef,
                TipoDocRef = JDMTipoDocRef,
                SerieDocRef = JDMSerieDocRef,
                NumDocRef = JDMNumDocRef,

                SerieDocEmitir = textSplit[0],
                NumDocEmitir = Convert.ToInt32(invoice.FiscalDocumentNumber).ToString(),
                UsuarioId = UsuarioId,

                // Para agregar montos descritos en Anexos, utilizar "|" para separarlos. Ej: 12.12|12.23
                CAdicional04 = "", //Anexo
                CAdicional05 = "", //Anexo
                CAdicional06 = "", //Anexo

                Observación = "",

                CondicionPago = medioPago,
                NumOrdenCompra = "",
                GuiaRemision = "",
                MensajeDetraccion = "",

                TransferenciaGratuita = "0",
                DocRelacionado = "0",

                DescGlobal = "0",
                OtrosCargosGlobales = "0",
                Anticipo = "0",

                CAdicional01 = "",
                CAdicional02 = "",
                CAdicional03 = "",
                CAdicional07 = "",
                CAdicional08 = "",
                CAdicional09 = "",
                CAdicional10 = "",
                CAdicional11 = "",
                CAdicional12 = "",
                CAdicional13 = "",
                CAdicional14 = "",
                CAdicional15 = "",

                //DetailFactura
                DetFact = DFD,
                //Diferencial
                IdDiferencial = "Cliente",
                TipoDocCliente = invoice.customer?.customerIdDocumentType?.FiscalCode ?? "0",
                DocCliente = invoice.customer.ClientId,
                NomCliente = invoice.customer.firstName + ' ' + invoice.customer.lastName,
                NomComercialCliente = invoice.customer.fullName,
                Pais = "Pe",
                Ubigeo = ubigeo,                //opcional
                Direccion = direccion,          //opcional
                Telefono = "",                  //opcional
                Correo = correo,                //opcional
            };

            // The order in which fields are joined below sets the column layout of the header
            // line. The initializer order above does not matter.
            string textLine;

            //Guardar registro de Cabecera en TXT.
            textLine = F.VersionTXTCab + "|" +
                       F.IdDocumento + "|" +
                       F.TipoDocCab + "|" +
                       F.TipoOp + "|" +
                       F.RUCEmisorCab + "|" +
                       F.SucEmisorCab + "|" +
                       F.FecEmision + "|" +
                       F.FecVencimiento + "|" +
                       F.Moneda + "|" +
                       F.Subtotal + "|" +
                       F.TotDesc + "|" +
                       F.TotBaseImponible + "|" +
                       F.TotISC + "|" +
                       F.TotIGV + "|" +
                       F.TotOtrosCargos + "|" +
                       F.TotOtrosTributos + "|" +
                       F.ImporteTotal + "|" +
                       F.TienDocRef + "|" +
                       F.TipoDocRef + "|" +
                       F.SerieDocRef + "|" +
                       F.NumDocRef + "|" +
                       F.SerieDocEmitir + "|" +
                       F.NumDocEmitir + "|" +
                       F.UsuarioId + "|" +
                       F.Observación + "|" +
                       F.CondicionPago + "|" +
                       F.NumOrdenCompra + "|" +
                       F.GuiaRemision + "|" +
                       F.MensajeDetraccion + "|" +
                       F.TransferenciaGratuita + "|" +
                       F.DocRelacionado + "|" +
                       F.DescGlobal + "|" +
                       F.OtrosCargosGlobales + "|" +
                       F.Anticipo + "|" +
                       F.CAdicional01 + "|" +
                       F.CAdicional02 + "|" +
                       F.CAdicional03 + "|" +
                       F.CAdicional04 + "|" +
                       F.CAdicional05 + "|" +
                       F.CAdicional06 + "|" +
                       F.CAdicional07 + "|" +
                       F.CAdicional08 + "|" +
                       F.CAdicional09 + "|" +
                       F.CAdicional10 + "|" +
                       F.CAdicional11 + "|" +
                       F.CAdicional12 + "|" +
                       F.CAdicional13 + "|" +
                       F.CAdicional14 + "|" +
                       F.CAdicional15;

            // saveFile appends when the file already exists. Handling the same document again on
            // the same local day therefore adds lines to the existing file instead of replacing
            // it.
            saveFile(textLine, invoice.FiscalDocumentObjectId);

            //Guardar registro por cada DetalleFactura en TXT.
            string textLine2 = "";
            // One line per detail, in the IdDetalle order 1, 2, 3 assigned above.
            foreach (var item in F.DetFact)
            {
                textLine2 = item.IdDetalle + "|" +
                            item.TipoItem + "|" +
                            item.TipoAfectacionIGV + "|" +
                            item.UnidadMedida + "|" +
                            item.CodInterno + "|" +
                            item.CodProdSUNAT + "|" +
                            item.Descripcion + "|" +
                            item.Cantidad + "|" +
                            item.ValorUnitario + "|" +
                            item.Descuento + "|" +
                            item.PorcDescuento + "|" +
                            item.BaseImponible + "|" +
                            item.IGV + "|" +
                            item.ISC + "|" +
                            item.PorcISC + "|" +
                            item.OtrosCargos + "|" +
                            item.PorcOtrosCargos + "|" +
                            item.OtrosTributos + "|" +
                            item.PorcOtrosTributos + "|" +
                            item.ImporteTotalDetalle;

                saveFile(textLine2, invoice.FiscalDocumentObjectId);
            }
            string textLine3 = "";
            //Guardar registro de Diferencial en TXT.
            textLine3 = F.IdDiferencial + '|' +
                        F.TipoDocCliente + '|' +
                        F.DocCliente + '|' +
                        F.NomCliente + '|' +
                        F.NomComercialCliente + '|' +
                        F.Pais + '|' +
                        F.Ubigeo + '|' +
                        F.Direccion + '|' +
                        F.Telefono + '|' +
                        F.Correo + '|';
            saveFile(textLine3, invoice.FiscalDocumentObjectId);
        }

        /// <summary>
        /// Pads text to exactly lenght characters with character on side "L" or "R". The do-while
        /// always adds at least once, and then trims from the padded side. Example: ("42", 10, "L",
        /// "0") gives "0000000042". A 12-character input gains one character and then keeps only
        /// its last 10, so its leading characters are lost. Any other side returns the text
        /// unchanged.
        /// </summary>
        private string CompleteSpaces(string text, int lenght, string side, string character)
        {
            if (side == "L")
            {
                Int32 lenReal = text.Length;
                do
                {
                    text = character + text;
                    Int32 len = text.Length;
                    lenReal = len;
                } while (lenReal < lenght);

                if (lenReal > lenght)
                    text = text.Substring(lenReal - lenght);
            }
            else if (side == "R")
            {
                Int32 lenReal = text.Length;
                do
                {
                    text = text + character;
                    Int32 len = text.Length;
                    lenReal = len;
                } while (lenReal < lenght);

                if (lenReal > lenght)
                    text = text.Substring(0, lenght);
            }

            return text;
        }

        /// <summary>
        /// Maps each payment's tender type to a payment code: Cash 008, Check 007, DebitCard 005,
        /// CreditCard 006, anything else 999. Each payment overwrites the result, so the last
        /// payment decides. An invoice with no payments gives an empty string.
        /// </summary>
        private string tipoPago(Invoice invoice)
        {
            var medioPago = "";
            //"DebitCard";      //"005"
            //"CreditCard";     //"006"
            //"Check";          //"007"
            //"Cash";           //"008"
            //"Otros medios..." //"999"

            foreach (InvoicePayment item in invoice.payments)
            {
                // When the tender type's own system type prints as "0", the parent tender type's
                // system type is used instead.
                if (item.TenderType.SystemPaymentType.ToString() == "0")
                {
                    switch (item.TenderType.Parent.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            medioPago = "008";
                            break;
                        case "Check":
                            medioPago = "007";
                            break;
                        case "DebitCard":
                            medioPago = "005";
                            break;
                        case "CreditCard":
                            medioPago = "006";
                            break;
                        default:
                            medioPago = "999";
                            break;
                    }
                }
                else
                {
                    switch (item.TenderType.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            medioPago = "008";
                            break;
                        case "Check":
                            medioPago = "007";
                            break;
                        case "DebitCard":
                            medioPago = "005";
                            break;
                        case "CreditCard":
                            medioPago = "006";
                            break;
                        default:
                            medioPago = "999";
                            break;
                    }
                }
            }

            return medioPago;
        }

        /// <summary>
        /// Cuts value to precision decimals without rounding, toward zero. Example: 0.3333337 with
        /// precision 6 gives 333333.7, which truncates to 333333, then ÷1000000 gives 0.333333.
        /// </summary>
        public decimal TruncateDecimal(decimal value, int precision)
        {
            // Math.Pow returns a double, which is converted to decimal here. For small precisions
            // such as 6 the power of ten is exact.
            decimal step = (decimal)Math.Pow(10, precision);
            decimal tmp = Math.Truncate(step * value);
            return tmp / step;
        }

        #region save file

        /// <summary>
        /// Writes one line per call and opens and closes the file each time. It creates the folder
        /// when the path has one. A bare file name gives an empty directory name, and no folder is
        /// created.
        /// </summary>
        private void saveFile(string textLine, string jdmNombreDeArchivo)
        {
            string directoryPath = System.IO.Path.GetDirectoryName(jdmNombreDeArchivo);

            if (!String.IsNullOrEmpty(directoryPath) && !System.IO.Directory.Exists(directoryPath))
            {
                // El directorio no existe, créalo
                System.IO.Directory.CreateDirectory(directoryPath);
            }

            // Both branches write UTF-8 and end each line with the environment newline. The first
            // call creates the file and later calls append to it.
            if (!System.IO.File.Exists(jdmNombreDeArchivo))
            {
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(jdmNombreDeArchivo))
                {
                    file.WriteLine(textLine);
                }
            }
            else
            {
                using (System.IO.StreamWriter file = System.IO.File.AppendText(jdmNombreDeArchivo))
                {
                    file.WriteLine(textLine);
                }
            }
        }

        #endregion save file

        #endregion Interface
    }
}
