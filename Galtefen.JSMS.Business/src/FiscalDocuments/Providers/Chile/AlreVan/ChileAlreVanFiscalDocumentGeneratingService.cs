/*
 * Turns a stored invoice into an electronic tax document (DTE) and records the result on it.
 * GenerateFiscalDocumentForInvoice loads and checks the invoice and picks the document type from
 * its invoice type and class. It has CreateXMLInvoice map the invoice into an AlreVanInvoice.DTE
 * object, then hands that object to Send2AlreVanWS, which serializes it and calls the
 * GarneTix.Alrevan library. On a zero response code the sent XML, the PDF the library wrote to
 * disk and the TED data are stored, the invoice is posted and a peeked folio is consumed before
 * one commit. Send2AlreVanWS leaves the serialized XML in the xmlDte field, which the caller reads
 * afterwards, so that call order must hold.
 */
using System.Xml.Linq;
using GarneTix;
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.Chile.AlreVan.Interface;
using Galtefen.JSMS.Business.FiscalDocuments.Services;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.Chile.AlreVan.Interface.Objects;
using FiscalDocumentHelper = Galtefen.JSMS.Business.Model.FiscalDocuments.CharmInvoiceFiscalDocument;


namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Chile.AlreVan
{

    public class ChileAlreVanFiscalDocumentGeneratingService : IFiscalDocumentGeneratingService, IFiscalDocumentConfigProvider
    {
        private IAppSession _appSession;
        private ISettingsCoordinator _settingsCoordinator;
        private IFiscalDocumentNumberingService _numberingService;
        private static DateTime _lastCallTime = new DateTime(2000, 1, 1);
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private string Correlativo { set; get; }
        /// <summary>
        /// Set by Send2AlreVanWS on each send and read back by GenerateFiscalDocumentForInvoice to
        /// store the exact XML that was sent.
        /// </summary>
        private XDocument xmlDte;
        const int ServiceCallWaitTimeInSeconds = 10;

        /// <summary>
        /// The settings coordinator supplies the emitter data and feature flags, and the numbering
        /// service supplies folios when fiscal numbering is switched on.
        /// </summary>
        public ChileAlreVanFiscalDocumentGeneratingService(IAppSession appSession, ISettingsCoordinator settings, IFiscalDocumentNumberingService numberingService)
        {
            _appSession = appSession;
            _settingsCoordinator = settings;
            _numberingService = numberingService;
        }

        public string Name => "Chile Blue Line EInvoicing";

        /// <summary>
        /// Returns null, so no closeout location is reported for any location.
        /// </summary>
        public Guid? CloseoutLocation(Guid locationGid)
        {
            return null;
        }

        /// <summary>
        /// Runs the whole job in one unit of work. Invoice changes are committed only on success,
        /// or on failure just to keep the log entry. The early error returns exit without
        /// committing, so anything changed before them is discarded when the unit of work is
        /// disposed.
        /// </summary>
        public FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            using (var unitOfWork = _appSession.BeginUnitOfWork())
            {
                Invoice invoice = null;

                try
                {
                    status.StatusText = "Procesando";
                    // FirstOrDefault gives null when no invoice has the requested gid, which is
                    // handled as an error right below.
                    invoice = (from i in unitOfWork.Query<Invoice>() where i.gid == parms.InvoiceGid select i).FirstOrDefault();
                    if (invoice == null)
                    {
                        return FiscalJobResults.Error("No se puede encontrar la factura.");
                    }
                    if (!invoice.IsReadyForFiscalDocument())
                    {
                        return FiscalJobResults.Error("La transacción no está lista para generar un documento fiscal.");
                    }
                    // An invoice that already has a document is rejected unless the resend setting
                    // is on. With that setting on, the invoice is processed again as if new.
                    if (invoice.FiscalDocumentGenerated && !_settingsCoordinator.system.getSettingAsBool(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceAllowResending, false))
                    {
                        return FiscalJobResults.Error("El documento fiscal ya fue generado.");
                    }
                    // A customer with no ClientId gets a fixed default RUT, so the checks below
                    // always have a value to validate and format.
                    if (invoice.customer != null && string.IsNullOrWhiteSpace(invoice.customer.ClientId))
                    {
                        invoice.customer.ClientId = "66666666-6";
                    }
                    // Dots are stripped before validation, so "12.345.678-5" becomes "12345678-5".
                    if (invoice.customer != null)
                        invoice.customer.ClientId = invoice.customer.ClientId.Replace(".", "");
                    // validarRut removes hyphens itself, so a RUT is accepted with or without the
                    // hyphen here. Walk-in sales with no customer skip the RUT checks entirely.
                    if (invoice.customer != null && !validarRut(invoice.customer.ClientId))
                    {
                        return FiscalJobResults.Error("El RUT es inválido.");
                    }
                    // Re-inserts the hyphen before the last character for 8- or 9-character ids,
                    // e.g. "123456785" becomes "12345678-5". Ids of any other length are left as
                    // they are.
                    if (invoice.customer != null && !invoice.customer.ClientId.Contains("-"))
                    {
                        if (invoice.customer.ClientId.Length == 9 || invoice.customer.ClientId.Length == 8)
                        {
                            invoice.customer.ClientId = invoice.customer.ClientId.Substring(0, invoice.customer.ClientId.Length - 1) + "-" + invoice.customer.ClientId.Substring(invoice.customer.ClientId.Length - 1);
                        }
                    }
                    if (invoice.customer != null && (string.IsNullOrWhiteSpace(invoice.customer.fullName)))
                    {
                        return FiscalJobResults.Error("No hay ninguna razón social asociada a la transacción. \n(Campos \"Nombre y Apellido\")");
                    }

                    // The fiscal document is created before the type switch so the inner catch can
                    // write the failure text onto it.
                    var fiscalDocument = CharmInvoiceFiscalDocument.NewFiscalDocumentFromInvoice(invoice);

                    int tipoDTE = 0;

                    try
                    {
                        //We need determine invoice class, F(Factura Afecta), B(Boleta), NC(Nota credito), MC(Manual Credito), M(Manual).
                        int tipoProceso = 0; //1 Generación registro totaliz, 2= Generación registro excentos, 3 = Manual Totalizador, 4 = Manual Excentos

                        // Sale or Layaway with class F gives 33 and B gives 39, while Return with
                        // class NC gives 61; all three take the electronic path. Classes M and MC
                        // take the manual path with tipoDTE left at 0. Any other combination
                        // leaves tipoProceso at 0 and throws.
                        switch (invoice.invoiceType.ToString())
                        {
                            case "Sale":
                            case "Layaway":
                                switch (invoice.Class?.Code)
                                {
                                    case "F":
                                        tipoDTE = 33;//Factura
                                        tipoProceso = 1;
                                        break;
                                    case "B":
                                        tipoDTE = 39;//Boleta
                                        tipoProceso = 1;
                                        break;
                                    case "M":
                                        tipoProceso = 3;//Manual Totalizador
                                        break;
                                }
                                break;
                            case "Return":
                                switch (invoice.Class?.Code)
                                {
                                    case "NC":
                                        tipoDTE = 61;//NC
                                        tipoProceso = 1;
                                        break;
                                    case "MC":
                                        tipoProceso = 3;//Manual Totalizador
                                        break;
                                }
                                break;
                        }


                        if (tipoProceso == 1)
                        {
                            // generates XML -> Request parameters
                            //We need a Invoice Object
                            AlreVanInvoice.DTE parametrosDTE = new AlreVanInvoice.DTE();
                            // CreateXMLInvoice can throw on a bad folio or a bad credit-note
                            // reference. Those exceptions go through the inner catch and come back
                            // to the caller as an error result.
                            parametrosDTE = CreateXMLInvoice(invoice, tipoDTE);

                            //0.C SECTION
                            // SEND XML TO WS / C Dll
                            string respuestaBlue = Send2AlreVanWS(parametrosDTE);

                            // extrae cada tag del UXML de respuesta

                            System.Xml.XmlDocument xmlRespuestaBlue = new System.Xml.XmlDocument();
                            // The library's response is a string parsed as XML. A response without
                            // the expected tags ends in an exception that the outer catch reports.
                            xmlRespuestaBlue.LoadXml(respuestaBlue);

                            var xmlCodigo = xmlRespuestaBlue.GetElementsByTagName("Codigo");
                            var xmlGlosa = xmlRespuestaBlue.GetElementsByTagName("Glosa");
                            var xmlPDF = xmlRespuestaBlue.GetElementsByTagName("PDF");
                            var xmlTED = xmlRespuestaBlue.GetElementsByTagName("TED");



                            //C.2 Treat Error and exceptions
                            if (xmlCodigo[0].InnerXml != "0")
                            {
                                // Any response code other than "0" is a rejection. Its Glosa text
                                // becomes the error, and the method returns without saving
                                // anything.
                                return FiscalJobResults.Error(xmlGlosa[0].InnerXml);
                            }


                            //C.3 save into the PDF object 

                            if (xmlDte != null)
                            {
                                // The XML stored on the document is UTF-8 without a declaration,
                                // written from the same XDocument that Send2AlreVanWS sent.
                                var settings = new XmlWriterSettings
                                {
                                    OmitXmlDeclaration = true,
                                    Encoding = Encoding.UTF8
                                };
                                using (MemoryStream stream = new MemoryStream())
                                {
                                    using (var writer = XmlWriter.Create(stream, settings))
                                    {
                                        xmlDte.WriteTo(writer);
                                        writer.Flush();
                                        fiscalDocument.Xml = stream.ToArray();
                                    }
                                }
                            }


                            // The PDF element holds a file path written by the library. The PDF is
                            // attached only if that file exists, and a missing file leaves Pdf
                            // unset without failing the job.
                            if (File.Exists(xmlPDF[0].InnerXml))
                            {
                                // dll AlreVan generates a pdf file, then read the file
                                byte[] pdfAlrevanFile = File.ReadAllBytes(xmlPDF[0].InnerXml);
                                fiscalDocument.Pdf = pdfAlrevanFile;
                            }


                            //////save required info and TED into invoice 
                            invoice.FiscalDocumentBarCodeData = xmlTED[0].InnerText;
                            // The fiscal number saved on the invoice is the document ID
                            // "DTE-{type}-{folio}". CreateXMLInvoice later splits this same value
                            // on '-' when building a credit-note reference to this invoice.
                            invoice.FiscalDocumentGenerated = true;
                            invoice.FiscalDocumentNumber = parametrosDTE.Documento.ID;
                            invoice.FiscalDocumentGenerationDate = DateTime.Now;

                            invoice.CheckAndPostInvoice();

                            fiscalDocument.IsPosted = true;

                            fiscalDocument.FiscalNumber = parametrosDTE.Documento.ID;

                        }
                        else if (tipoProceso == 3)
                        {
                            // The manual path skips the library and only marks and posts the
                            // invoice, so it gets no XML, PDF or fiscal number.
                            fiscalDocument.IsPosted = true;
                            fiscalDocument.IsManual = true;
                            invoice.FiscalDocumentGenerated = true;
                            invoice.CheckAndPostInvoice();
                        }
                        else
                        { throw new Exception("Ocurrio un problema al generar la factura."); }
                    }
                    catch (Exception ex)
                    {
                        // Records the failure text on the fiscal document and rethrows, so the
                        // outer catch still logs it and returns an error result.
                        fiscalDocument.ErrorMessage = ex.Message;
                        throw;
                    }

                    // Folio consumption happens only after a successful send. CreateXMLInvoice
                    // merely peeked the next B or NC number, so a failed send leaves that number
                    // free for the next attempt.
                    status.StatusText = "Guardando...";
                    // if the status is okay then we save the correlativo if Charm doc is NC or B in numbering table for folio DTE.
                    if(_settingsCoordinator.system.getSettingAsBool(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceUseFiscalNumbering, false))
                    {
                        // Only types 39 and 61 draw from numbering. Other types consume nothing
                        // here, which matches the two series CreateXMLInvoice peeks.
                        if (tipoDTE == 39)
                        {
                            _numberingService.GetNextInvoiceNumber("B");
                        }


                        else if (tipoDTE == 61)
                        {
                            _numberingService.GetNextInvoiceNumber("NC");
                        }
                    }

                    // One commit saves the invoice changes, the fiscal document and the posting
                    // together.
                    unitOfWork.CommitChanges();
                    return FiscalJobResults.Success();
                }

                catch (Exception ex)
                {
                    //if we got an exception generating the Invoice, we must add a Log in the Invoice log to view on the POS module.
                    if (invoice != null)
                    {

                        // The log entry is added to the invoice so the error can be seen on it
                        // later, and the commit below persists it. A failing commit here is
                        // ignored so the original error text is still returned.
                        invoice.AddLogMessage(InvoiceLog.LogEntryType.letError, "Exception " + ex.Message);
                        try
                        {
                            unitOfWork.CommitChanges();
                        }
                        catch (Exception ex2) { }
                    }
                    return FiscalJobResults.Error("Exception: " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Checks a RUT's final check character with the modulo-11 scheme. Null, empty, non-numeric
        /// or too-long bodies throw inside the try and give false.
        /// </summary>
        public bool validarRut(string rut)
        {
            bool validacion = false;
            try
            {
                rut = rut.ToUpper();
                rut = rut.Replace("-", "");
                // Everything except the last character must parse as an int. A body beyond int
                // range throws, and the method returns false.
                int rutAux = int.Parse(rut.Substring(0, rut.Length - 1));

                char dv = char.Parse(rut.Substring(rut.Length - 1, 1));
                int m = 0, s = 1;

                // Walks the digits from the right with weights 9,8,7,6,5,4 repeating, keeping a
                // running sum mod 11 that starts at 1. For "12345678-5", digits 8..1 take s
                // through 7,8,6,3,1,2,9,6.
                for (; rutAux != 0; rutAux /= 10)
                {
                    s = (s + rutAux % 10 * (9 - m++ % 6)) % 11;
                }
                // s of 1..10 maps to '0'..'9' through s+47, and s of 0 maps to 'K'. In the trace
                // above, s=6 gives '5', so "12345678-5" is valid. The input is upper-cased first,
                // so a lowercase 'k' is also accepted.
                if (dv == (char)(s != 0 ? s + 47 : 75))
                {
                    validacion = true;
                }
            }
            catch (Exception)
            {
            }
            return validacion;
        }

        /// <summary>
        /// Serializes the DTE, keeps the XDocument in xmlDte for the caller, and sends the text to
        /// the library with the emitter RUT and document type. The library works from the directory
        /// resolved below and returns its answer as an XML string.
        /// </summary>
        public string Send2AlreVanWS(AlreVanInvoice.DTE dte)
        {
            //generate XML
            xmlDte = new XDocument();
            AlreVanInvoiceXML blue = new AlreVanInvoiceXML();

            xmlDte = blue.CreateAlreVanXML(dte);

            // RUT del Emisor. 
            string rutEmisor = dte.Documento.Encabezado.Emisor.RUTEmisor;
            // The emitter RUT and type sent alongside the XML are taken from the DTE object
            // itself, so they always match the document body.
            string tipoDTE = dte.Documento.Encabezado.IdDoc.TipoDTE;
            string invoiceXML = xmlDte.ToString();

            //set up correct URL on server
            GarneTix.Alrevan AlrevanV3 =new GarneTix.Alrevan(Path.GetFullPath("C:/charm/alrevan"));
            // C.1 call AlreVan
            string respuestaXML = AlrevanV3.procesaXML(rutEmisor, tipoDTE, invoiceXML);
            // return XML
            return respuestaXML;
        }

        /// <summary>
        /// This function is neccesary to map objects do the need schema to the WS and send 
        /// them in a correct XML format
        /// </summary>
        /// <param name="invoice">Invoice object coming from the charm invoice</param>
        /// <param name="tipoDTE">The type of DTE "Boleta/Factura" etc to create</param>
        private AlreVanInvoice.DTE CreateXMLInvoice(Invoice invoice, int tipoDTE)
        {
            // Maps the invoice onto the DTE object graph: header (IdDoc, Emisor, Receptor,
            // Totales), one Detalle per invoice line plus an optional exchange line, and a
            // Referencia filled only for credit notes.
            AlreVanInvoice.DTE parametrosDTE = new AlreVanInvoice.DTE();
            parametrosDTE.version = "1.0";
            string indicadorServicio = null;

            // IndServicio is set only for type 39. For other types it stays null in IdDoc.
            if (tipoDTE == 39)
            {
                indicadorServicio = "3";
            }

            // get the folio
            int folio = 0;
            // With fiscal numbering on, the folio is the next B or NC number, peeked but not
            // consumed. It is consumed in GenerateFiscalDocumentForInvoice only after the send
            // succeeds.
            if (_settingsCoordinator.system.getSettingAsBool(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceUseFiscalNumbering, false))
            {
                if (tipoDTE == 39)
                {
                    folio = Convert.ToInt32(_numberingService.PeekNextInvoiceNumber("B"));
                }
                else if (tipoDTE == 61)
                {
                    folio = Convert.ToInt32(_numberingService.PeekNextInvoiceNumber("NC"));
                }

            }
            else
            {
                // Without fiscal numbering, the folio is whatever follows the first hyphen of the
                // invoice number, e.g. "T-1045" gives 1045. A number with no hyphen, or one
                // starting with it, throws the support message.
                if (invoice.invoiceNumber.IndexOf("-") > 0)
                    folio = Convert.ToInt32(invoice.invoiceNumber.Substring(invoice.invoiceNumber.IndexOf("-") + 1));
                else
                    throw new Exception("El número de folio está incorrecto, no tomó la numeración correcta y quedó en temporal.\n\nEs necesario contactar a soporte Galtefen.");
            }

            // Fallback line of business for a customer with no CompanyOperations, used as
            // GiroRecep.
            string emptyReplace = "ventas y servicios";

            AlreVanInvoice.DTE.DOCUMENTO.ENCABEZADO.IDDOC ID = new AlreVanInvoice.DTE.DOCUMENTO.ENCABEZADO.IDDOC()
            {
                TipoDTE = tipoDTE.ToString(),
                Folio = folio.ToString(),
                FchEmis = DateTime.Now.ToString("yyyy-MM-dd"),
                FmaPago = "1",
                TermPagoGlosa = "Contado",
                IndServicio = indicadorServicio,
                FchVenc = DateTime.Now.ToString("yyyy-MM-dd")
            };

            // All emitter data comes from system settings and may be null when a setting is
            // missing. Sucursal is filled only when its setting is non-empty.
            AlreVanInvoice.DTE.DOCUMENTO.ENCABEZADO.EMISOR Emisor = new AlreVanInvoice.DTE.DOCUMENTO.ENCABEZADO.EMISOR();
            Emisor.RUTEmisor = _settingsCoordinator.system.getSettingAsString(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceChileAlreVanRUTEmisor, (string)null);
            Emisor.Acteco = _settingsCoordinator.system.getSettingAsString(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceChileAlreVanActeco, (string)null);
            Emisor.DirOrigen = _settingsCoordinator.system.getSettingAsString(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceChileAlreVanDirOrigen, (string)null);
            Emisor.CmnaOrigen = _settingsCoordinator.system.getSettingAsString(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceChileAlreVanCmnaOrigen, (string)null);
            Emisor.CiudadOrigen = _settingsCoordinator.system.getSettingAsString(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceChileAlreVanCiudadOrigen, (string)null);

            if (!String.IsNullOrEmpty(_settingsCoordinator.system.getSettingAsString(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceChileAlreVanSucursal, (string)null)))
            {
                Emisor.Sucursal = _settingsCoordinator.system.getSettingAsString(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceChileAlreVanSucursal, (string)null);
            }

            // The same name and business-line settings go into different properties by type:
            // RznSoc and GiroEmis for 33 and 61, RznSocEmisor and GiroEmisor for 39.
            if (tipoDTE == 33 || tipoDTE == 61)
            {
                Emisor.RznSoc = _settingsCoordinator.system.getSettingAsString(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceChileAlreVanRznSoc, (string)null);
                Emisor.GiroEmis = _settingsCoordinator.system.getSettingAsString(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceChileAlreVanGiroEmis, (string)null);



            }
            else if (tipoDTE == 39)
            {
                Emisor.RznSocEmisor = _settingsCoordinator.system.getSettingAsString(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceChileAlreVanRznSoc, (string)null);
                Emisor.GiroEmisor = _settingsCoordinator.system.getSettingAsString(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceChileAlreVanGiroEmis, (string)null);
            }

            // making sure we can say its not the emisor
            string LannisterOrStark = "sin información";

            // With no customer, the receiver name is "VARIOS" and RUTRecep falls back to the same
            // default RUT used for blank ids.
            string razonSocialReceptor = "";
            if (invoice.customer != null)
            {
                razonSocialReceptor = invoice.customer.fullName;
            }
            else
            {
                razonSocialReceptor = "VARIOS";
            }

            if (invoice.customer?.primaryAddress != null && !String.IsNullOrEmpty(invoice.customer.primaryAddress.address1))
            {
                LannisterOrStark = invoice.customer.primaryAddress.address1;
            }

            // if is empty then put the mandatory value
            string company_operations = string.IsNullOrWhiteSpace(invoice.customer?.CompanyOperations) ? emptyReplace : invoice.customer.CompanyOperations;
            AlreVanInvoice.DTE.DOCUMENTO.ENCABEZADO.RECEPTOR Receptor = new AlreVanInvoice.DTE.DOCUMENTO.ENCABEZADO.RECEPTOR()
            {
                RUTRecep = invoice.customer?.ClientId ?? "66666666-6",
                RznSocRecep = razonSocialReceptor,
                GiroRecep = company_operations,
                DirRecep = LannisterOrStark,
                CmnaRecep = "sin información",
                CiudadRecep = "sin información",

            };
            // END TABLE Receptor

            //Start table Imptoreten
            var imptoreten = new AlreVanInvoice.DTE.DOCUMENTO.ENCABEZADO.IMPTORETEN();
            // The retained-tax block carries the fixed TipoImp and TasaImp values. It is filled
            // only when the secondary tax total is non-zero; otherwise an empty object is sent.
            if (Math.Abs(invoice.SecondaryTaxTotal) > 0.0m)
            {
                imptoreten = new AlreVanInvoice.DTE.DOCUMENTO.ENCABEZADO.IMPTORETEN()
                {
                    TipoImp = "23",
                    TasaImp = "15",
                    MontoImp = Math.Abs(invoice.SecondaryTaxTotal).ToString("F0"),

                };
            }

            // When the invoice tax rate is zero, the subtotal is reported as exempt. MntNeto still
            // carries the same subtotal.
            string exentoString = "0";
            if (invoice.GetTaxRate() == 0.0m)
            {
                exentoString = Math.Abs(invoice.subTotal).ToString("F0");
            }


            // Amounts use absolute values with no decimals, so returns send positive figures. For
            // example, a subtotal of -1500.40 gives "1500". A tax rate of 0.19 becomes TasaIVA
            // "19".
            AlreVanInvoice.DTE.DOCUMENTO.ENCABEZADO.TOTALES Totales = new AlreVanInvoice.DTE.DOCUMENTO.ENCABEZADO.TOTALES()
            {
                MntNeto = Math.Abs(invoice.subTotal).ToString("F0"),
                MntExe = exentoString,
                TasaIVA = Convert.ToDouble(invoice.GetTaxRate() * 100).ToString(),
                IVA = Math.Abs(invoice.tax).ToString("F0"),
                ImptoReten = imptoreten,
                MntTotal = Math.Abs(invoice.total).ToString("F0")

            };
            //END TABLE totaless


            AlreVanInvoice.DTE.DOCUMENTO.ENCABEZADO Encabezado = new AlreVanInvoice.DTE.DOCUMENTO.ENCABEZADO()
            {
                IdDoc = ID,
                Emisor = Emisor,
                Receptor = Receptor,
                Totales = Totales,

            };

            // Line numbers start at 1 and count every detail. The extra exchange line below takes
            // the next number after the last detail.
            int itemLines = 1;
            bool returnMiscItem = false;

            List<AlreVanInvoice.DTE.DOCUMENTO.DETALLE> Detalle = new List<AlreVanInvoice.DTE.DOCUMENTO.DETALLE>();

            // adding details to Detalle in parametrosDTE

            foreach (var det in invoice.details)
            {
                string itemGift;
                string itemDescripcion;

                // Gift card lines use the certificate number both as item code and in the
                // description. Other lines use the style number as code and the product title cut
                // to 160 characters.
                if (det.GiftCertificateNumber != null)
                {
                    itemDescripcion = "Gift Card: " + det.GiftCertificateNumber.ToString();
                    itemGift = det.GiftCertificateNumber.ToString();
                }
                else
                {
                    if (det.product.title.Length > 160)
                    {
                        itemDescripcion = det.product.title.Substring(0, 160);
                    }
                    else
                    {
                        itemDescripcion = det.product.title;
                    }

                    itemGift = det.product.styleNumber;
                }

                AlreVanInvoice.DTE.DOCUMENTO.DETALLE.CDGITEM CodigoItem = new AlreVanInvoice.DTE.DOCUMENTO.DETALLE.CDGITEM()
                {
                    TpoCodigo = "INT",
                    VlrCodigo = itemGift
                };

                var detalle = new AlreVanInvoice.DTE.DOCUMENTO.DETALLE()
                {
                    NroLinDet = itemLines.ToString(),
                    CdgItem = CodigoItem,
                    IndExe = "",
                    NmbItem = "DET" + itemLines.ToString(),
                    DscItem = itemDescripcion,
                    QtyItem = Math.Abs(det.qty).ToString(),
                    UnmdItem = "",
                    MontoItem = Math.Abs(det.total).ToString("F0"),
                };

                // PrcItem is left unset for zero-priced lines, while MontoItem is always filled
                // from the line total.
                if (Math.Abs(det.price) != 0.0m)
                {
                    detalle.PrcItem = Math.Abs(det.price).ToString("F0");
                }

                // A negative quantity on a factura or boleta marks the sale as an exchange. The
                // flag is used only to add the exchange line below.
                if (det.qty < 0)
                {
                    if (tipoDTE == 33 || tipoDTE == 39)
                    {
                        returnMiscItem = true;
                    }
                }

                Detalle.Add(detalle); itemLines++;
            }

            // add misc item for devolucion in Factura/Boleta
            const string CHARMSC_ITEM_MISCRETURN = "CDP01";
            // When the exchange setting is on and any line was negative, one extra line with code
            // CDP01, quantity 1 and amounts of 1 is appended.
            if (_settingsCoordinator.system.getSettingAsBool(Constants.SettingKeys.skSystemFiscalInterfaceChileAlreVanVentaDevolAllowed, false))
            {
                if (returnMiscItem)
                {
                    var scItemCode = CHARMSC_ITEM_MISCRETURN;
                    var description = "Cambio de producto";
                    string itemGift = scItemCode;
                    AlreVanInvoice.DTE.DOCUMENTO.DETALLE.CDGITEM CodigoItemMisc = new AlreVanInvoice.DTE.DOCUMENTO.DETALLE.CDGITEM()
                    {
                        TpoCodigo = "INT",
                        VlrCodigo = itemGift
                    };
                    var detalle = new AlreVanInvoice.DTE.DOCUMENTO.DETALLE()
                    {
                        NroLinDet = itemLines.ToString(),
                        CdgItem = CodigoItemMisc,
                        IndExe = "",
                        NmbItem = "DET" + itemLines.ToString(),
                        DscItem = description,
                        QtyItem = "1",
                        UnmdItem = "",
                        PrcItem = "1",
                        MontoItem = "1"
                    };
                    Detalle.Add(detalle);
                }
            }
            //If is NC then we need the following information
            AlreVanInvoice.DTE.DOCUMENTO.REFERENCIA Referencia = new AlreVanInvoice.DTE.DOCUMENTO.REFERENCIA();

            // Credit notes must point to the document they cancel. Other types send an empty
            // Referencia object.
            if (tipoDTE == 61)
            {
                //We got the referece documental
                var explodeRef = new string[] { };
                string referenciaDocumental = "";
                DateTime fechaReferenciaDocumental;
                //This logic only applies for our store, where theres two references.
                if (!invoice.isOtherStoreReturn)
                {
                    // For returns of this store's sales, the reference is the fiscal number of the
                    // first line's original invoice, in the "DTE-type-folio" form written on
                    // success. Splitting "DTE-39-1234" gives type "39" and folio "1234". No
                    // referenced line means null, which is rejected below.
                    referenciaDocumental = (from details in invoice.details where details.refInvoiceDetail != null select details.refInvoiceDetail.Invoice.FiscalDocumentNumber).FirstOrDefault();
                    fechaReferenciaDocumental = Convert.ToDateTime((from details in invoice.details
                                                                    where details.refInvoiceDetail != null
                                                                    select details.refInvoiceDetail.Invoice.FiscalDocumentGenerationDate).FirstOrDefault());

                    if (referenciaDocumental != null)
                    {
                        explodeRef = referenciaDocumental.Split('-');
                    }
                }
                else
                {
                    // For returns of another store's sale, the user-entered reference must look
                    // like DTE-39-26631-2020/12/31. The checks below reject a wrong part count,
                    // prefix, date length, type other than 33 or 39, or date pieces of the wrong
                    // size.
                    referenciaDocumental = invoice.refOtherStoreInvoiceNumber;
                    //DTE-39-34563-2018/11/30
                    if (referenciaDocumental != null)
                    {
                        explodeRef = referenciaDocumental.Split('-');
                        if (explodeRef.Length != 4)
                        {
                            throw new Exception("El formato de la referencia es inválido, utiliza esto como ejemplo:\n\nDTE-39-26631-2020/12/31\n\n");
                        }
                        if (explodeRef[0] != "DTE" || explodeRef[3].Length != 10)
                        {
                            throw new Exception("El formato de la referencia es inválido, utiliza esto como ejemplo:\n\nDTE-39-26631-2020/12/31\n\n");
                        }
                        if (explodeRef[1] != "39" && explodeRef[1] != "33")
                        {
                            throw new Exception("El tipo de documento de referencia es inválido, utiliza 33 para Factura o 39 para Boleta, utiliza esto como ejemplo:\n\nDTE-39-26631-2020/12/31\n\n");
                        }
                        var date = explodeRef[3].Split('/');
                        if (date.Length != 3)
                        {
                            throw new Exception("El formato de fecha es inválido, utiliza AAAA/MM/DD (separados por / ), utiliza esto como ejemplo:\n\nDTE-39-26631-2020/12/31\n\n");
                        }
                        if (date[0].Length != 4)
                        {
                            throw new Exception("El formato del año en la fecha es inválido, utiliza AAAA/MM/DD (separados por / ), utiliza esto como ejemplo:\n\nDTE-39-26631-2020/12/31\n\n");
                        }
                        if (date[1].Length != 2)
                        {
                            throw new Exception("El formato del mes en la fecha es inválido, utiliza AAAA/MM/DD (separados por / ), utiliza esto como ejemplo:\n\nDTE-39-26631-2020/12/31\n\n");
                        }
                        // Month and day are checked only against upper bounds here. A value that
                        // is still not a real date fails later, when the date is parsed.
                        if (Convert.ToInt32(date[1]) > 12)
                        {
                            throw new Exception("El formato del mes en la fecha es inválido debe ser menor a 12, utiliza AAAA/MM/DD (separados por / ), utiliza esto como ejemplo:\n\nDTE-39-26631-2020/12/31\n\n");
                        }
                        if (date[2].Length != 2)
                        {
                            throw new Exception("El formato del día en la fecha es inválido, utiliza AAAA/MM/DD (separados por / ), utiliza esto como ejemplo:\n\nDTE-39-26631-2020/12/31\n\n");
                        }
                        if (Convert.ToInt32(date[2]) > 31)
                        {
                            throw new Exception("El formato del día en la fecha es inválido debe ser menor a 31, utiliza AAAA/MM/DD (separados por / ), utiliza esto como ejemplo:\n\nDTE-39-26631-2020/12/31\n\n");
                        }
                    }
                    else
                    {
                        throw new Exception("Número de referencia inválida o nula.");
                    }

                    // The fourth part, e.g. "2020/12/31", becomes FchRef after conversion and is
                    // sent as "2020-12-31".
                    fechaReferenciaDocumental = Convert.ToDateTime(explodeRef[3]);
                }

                // Catches both a null and an empty reference before the Referencia is built from
                // the split parts.
                if (String.IsNullOrEmpty(referenciaDocumental))
                {
                    throw new Exception("No existe una transacción de referencia. Imposible generar la Nota de Crédito.");
                }

                // CodRef "1" with the cancellation text makes the credit note void the referenced
                // document in full.
                Referencia = new AlreVanInvoice.DTE.DOCUMENTO.REFERENCIA()
                {
                    NroLinRef = "1",
                    TpoDocRef = explodeRef[1],
                    FolioRef = explodeRef[2],
                    FchRef = fechaReferenciaDocumental.ToString("yyyy-MM-dd"),
                    CodRef = "1",//1 Anula documento
                    IRazonRefD = "Anulacion Factura"
                };
            }
            // END TABLE referencia

            AlreVanInvoice.DTE.DOCUMENTO D = new AlreVanInvoice.DTE.DOCUMENTO()
            {
                ID = "DTE-" + tipoDTE.ToString() + "-" + folio.ToString(),
                Encabezado = Encabezado,
                Detalle = Detalle,
                Referencia = Referencia,
                TmstFirma = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")
            };

            parametrosDTE.Documento = D;

            return parametrosDTE;
        }

        /// <summary>
        /// Receipts are not produced by this service, which matches the receipt flags that
        /// GetConfig turns off.
        /// </summary>
        public FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Maps tender types to payment codes. A tender whose type prints as "0" is classified by
        /// its parent tender's type. With several payments the last one decides, e.g. cash then
        /// credit card gives "006". No payments gives "".
        /// </summary>
        private string tipoPago(Invoice invoice)
        {
            string TipoCodigo = "";

            foreach (var pays in invoice.payments)
            {
                if (pays.TenderType.SystemPaymentType.ToString() == "0")
                {
                    switch (pays.TenderType.Parent.SystemPaymentType.ToString())
                    {
                        case ("Cash"):
                            TipoCodigo = "008";
                            break;
                        case ("Check"):
                            TipoCodigo = "007";
                            break;
                        case ("DebitCard"):
                            TipoCodigo = "005";
                            break;
                        case ("CreditCard"):
                            TipoCodigo = "006";
                            break;
                        case ("GiftCertificate"):
                        case ("ExternalVoucher"):
                        case ("StoreCredit"):
                        default:
                            TipoCodigo = "999";
                            break;
                    }
                }
                else
                {
                    switch (pays.TenderType.SystemPaymentType.ToString())
                    {
                        case ("Cash"):
                            TipoCodigo = "008";
                            break;
                        case ("Check"):
                            TipoCodigo = "007";
                            break;
                        case ("DebitCard"):
                            TipoCodigo = "005";
                            break;
                        case ("CreditCard"):
                            TipoCodigo = "006";
                            break;
                        case ("GiftCertificate"):
                        case ("ExternalVoucher"):
                        case ("StoreCredit"):
                        default:
                            TipoCodigo = "999";
                            break;
                    }
                }
            }
            return TipoCodigo;
        }

        /// <summary>
        /// Truncates a decimal to a certain number of decimal places
        /// </summary>
        /// <param name="value">decimal</param>
        /// <param name="precision">number of decimal places (needs to be positive)</param>
        /// <returns><paramref name="value"/> with <paramref name="precision"/> decimal places</returns>
        public decimal TruncateDecimal(decimal value, int precision)
        {
            // Scales, truncates toward zero, then scales back. For example, 12.3456 with precision
            // 2 gives 1234.56, truncated to 1234, returned as 12.34, and -12.3456 gives -12.34.
            decimal step = (decimal)Math.Pow(10, precision);
            decimal tmp = Math.Truncate(step * value);
            return tmp / step;
        }

        /// <summary>
        /// Returns a fixed configuration built in memory. Fiscal documents are generated
        /// automatically for fulfilled invoices, and receipts are disabled.
        /// </summary>
        public async Task<FiscalDocumentGenerationServiceConfig> GetConfig()
        {
            var config = new FiscalDocumentGenerationServiceConfig();
            config.CharmInvoiceMustBeFulfilled = true;
            config.AutoGenerateFiscalDocument = true;
            config.Enabled = true;
            config.CanGenerateGiftReceipts = false;
            config.CanGenerateRegularReceipts = false;

            // A single local destination is offered, so callers have only one choice.
            var localDestination = new FiscalDocumentGenerationDestination() { Description = "PE", Gid = Guid.Empty };
            config.Destinations = new FiscalDocumentGenerationDestination[] { localDestination };

            return config;
        }
    }
}
