/*
 * Builds a Costa Rica electronic invoice from a stored invoice, posts it as JSON to the GTI web
 * service and records the outcome on the invoice and on a new CharmInvoiceFiscalDocument.
 * GenerateFiscalDocumentForInvoice runs everything inside one unit of work: it checks the exchange
 * rate and the invoice, calls MapToGTIInvoice to build the request, then sendInvoice, which posts
 * it through SendingJson. MapToGTIInvoice uses getMedioPago for the payment methods and
 * CurrentTimeInCostaRicaCity for the document date. Connection details, account and branch numbers
 * come from system settings, and GetConfig reports how the fiscal framework should schedule this
 * provider.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.Helpers;
using ImpuestosBolivianos;
using Newtonsoft.Json;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.CostaRicaEInvoicing.GTI.Interface.Objects;
using Galtefen.JSMS.Business.FiscalDocuments.Services;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Model.MultiCurrency;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.CharmSysCloud;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Hosting;
using Remar = Galtefen.JSMS.Business.FiscalDocuments.Providers.CostaRicaEInvoicing.GTI.Interface.Objects.GTIFactura;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.CostaRicaEInvoicing.GTI
{
    /// <summary>
    /// Acts both as the generator that the fiscal framework calls for each invoice and as the
    /// provider of its own configuration through GetConfig.
    /// </summary>
    public class CostaRicaGTIFiscalDocumentGeneratingService : IFiscalDocumentGeneratingService, IFiscalDocumentConfigProvider
    {
        private IAppSession _appSession;
        private ISettingsCoordinator _settingsCoordinator;
        private IFiscalDocumentNumberingService _numberingService;
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Instance state written by MapToGTIInvoice on every mapping, so its value belongs to the
        /// most recent call on this instance.
        /// </summary>
        int sNumeroDocumento;

        public CostaRicaGTIFiscalDocumentGeneratingService(IAppSession appSession, ISettingsCoordinator settings, IFiscalDocumentNumberingService numberingService)
        {
            _appSession = appSession;
            _settingsCoordinator = settings;
            _numberingService = numberingService;
        }

        public string Name { get { return "Costa Rica GTI EInvoicing"; } }

        public FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns null for every location, so this provider does no closeout work.
        /// </summary>
        public Guid? CloseoutLocation(Guid locationGid)
        {
            return null;
        }

        /// <summary>
        /// Each check that fails before the GTI call returns an error without committing anything.
        /// After that, any exception is caught by the outer handler, which logs it on the invoice
        /// and commits the log entry. Only a successful response, or the manual path for class code
        /// "99", marks the invoice as fiscally generated.
        /// </summary>
        public FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            // Every read and change in this method, including the log entries written on failure,
            // goes through this one unit of work, and each commit below saves all of it together.
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                ForeignCurrencyPaymentExchangeRate exChangeRate = null;
                Currency currCode = null;

                Invoice invoice = null;
                try
                {
                    status.StatusText = "Processing";

                    //obtain the currentCode and the exchangeRate of the foreignCurrencyPaymentExchangeRate
                    currCode = uow.Query<Currency>().FirstOrDefault(i => i.Code == "CRC");
                    if (currCode == null)
                    {
                        return FiscalJobResults.Error("No hay tipo de cambio registrado.");
                    }
                    // Uses the first ForeignCurrencyPaymentExchangeRate found for the CRC
                    // currency. Its Rate goes into the document header as TipoCambio.
                    exChangeRate = uow.Query<ForeignCurrencyPaymentExchangeRate>().FirstOrDefault(i => i.ForeignCurrency == currCode);
                    if (exChangeRate == null)
                    {
                        return FiscalJobResults.Error("No hay tipo de cambio registrado.");
                    }


                    invoice = uow.Query<Invoice>().FirstOrDefault(i => i.gid == parms.InvoiceGid);
                    if (invoice == null)
                        return FiscalJobResults.Error("Unable to find invoice");

                    if (!invoice.IsReadyForFiscalDocument())
                        return FiscalJobResults.Error("Invoice is not ready for fiscal document.");

                    // Resending an invoice that already has a fiscal document is refused unless
                    // the AllowResending system setting is on, and that setting defaults to false.
                    if (invoice.FiscalDocumentGenerated && !_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceAllowResending, false))
                        return FiscalJobResults.Error("Fiscal Document already generated");
                    if (invoice.customer == null)
                        return FiscalJobResults.Error("No customer associated to invoice");
                    // Customers whose ClientId is exactly "000000000" may have no email. All other
                    // customers need one, because it is sent as the receiver's Correo.
                    if (string.IsNullOrWhiteSpace(invoice.customer.email) && invoice.customer.ClientId != "000000000")
                        return FiscalJobResults.Error("Customer must have an email address");
                    if (invoice.customer.customerIdDocumentType == null)
                        return FiscalJobResults.Error("Customer must have a document type");
                    if (string.IsNullOrWhiteSpace(invoice.customer.ClientId))
                        return FiscalJobResults.Error("Customer must have id set");

                    // Created before the inner try so that its catch can store the error message
                    // on this record.
                    CharmInvoiceFiscalDocument fiscalDoc = CharmInvoiceFiscalDocument.NewFiscalDocumentFromInvoice(invoice);

                    try
                    {
                        // Invoices of class code "99" skip the GTI call entirely. They are marked
                        // posted and manual, flagged as generated and committed right away.
                        if (invoice.Class?.Code == "99")
                        {
                            fiscalDoc.IsPosted = true;
                            fiscalDoc.IsManual = true;
                            invoice.FiscalDocumentGenerated = true;
                            invoice.CheckAndPostInvoice(false);
                            status.StatusText = "Saving Changes";
                            uow.CommitChanges();
                            return FiscalJobResults.Success();
                        }

                        // Mapping can throw for data problems, such as a missing external item
                        // number or a malformed return reference. The inner catch records that
                        // message on fiscalDoc before rethrowing.
                        var invoicetoPost = MapToGTIInvoice(invoice, exChangeRate);

                        if (invoicetoPost != null)
                        {
                            // JSON de debug resultado
                            string ticketData = JsonConvert.SerializeObject(invoicetoPost);
                            // The full request JSON is written to the invoice log and to the trace
                            // log before sending, so the exact payload can be inspected later.
                            invoice.AddLogMessage(Galtefen.JSMS.Business.Model.InvoiceLog.LogEntryType.letInfo, "Requesting Fiscal Document");
                            invoice.AddLogMessage(Galtefen.JSMS.Business.Model.InvoiceLog.LogEntryType.letInfo, "TicketData = " + ticketData);
                            _logger.Trace("Sending data to GTI -> " + ticketData);
                            status.StatusText = "Sending data to GTI";
                            
                            // Blocks on the HTTP POST made by SendingJson, so this job thread
                            // waits for the GTI service to reply.
                            var result = sendInvoice(invoicetoPost);

                            // DataSent is set after the call returns, so a transport exception
                            // thrown by sendInvoice leaves it unset.
                            fiscalDoc.DataSent = ticketData;
                            if (result != null)
                            {
                                fiscalDoc.DataReceived = JsonConvert.SerializeObject(result);
                                invoice.AddLogMessage(Galtefen.JSMS.Business.Model.InvoiceLog.LogEntryType.letInfo, "Received = " + fiscalDoc.DataReceived);
                                // The top-level Error field must equal "ok" in any letter case.
                                // Any other value becomes the exception message handled below.
                                if ( result.Error.ToLower() == "ok")
                                {
                                    foreach ( var respuesta in result.Respuestas)
                                    {
                                        // Each Respuesta with Codigo 0 writes the Consecutivo,
                                        // ClaveNumerica and the response Fecha onto the invoice.
                                        // If several succeed, the last one's values remain. The
                                        // first non-zero code throws and stops the loop.
                                        if (respuesta.Codigo == 0)
                                        {
                                            // Setting the values.
                                            invoice.FiscalDocumentGenerated = true;
                                            invoice.FiscalDocumentNumber = respuesta.Consecutivo;
                                            invoice.FiscalDocumentGenerationDate = result.Fecha;
                                            invoice.FiscalDocumentObjectId = respuesta.ClaveNumerica;
                                            invoice.CheckAndPostInvoice(false);
                                            fiscalDoc.IsPosted = true;
                                            fiscalDoc.FiscalNumber = respuesta.Consecutivo;
                                        }
                                        else
                                        {
                                            invoice.AddLogMessage(Galtefen.JSMS.Business.Model.InvoiceLog.LogEntryType.letInfo, "Error: " + respuesta.Error);
                                            invoice.AddLogMessage(Galtefen.JSMS.Business.Model.InvoiceLog.LogEntryType.letInfo, "Detalle: " + respuesta.Detalle);
                                            // The error and the detail are joined with a newline,
                                            // and the joined text ends up in
                                            // fiscalDoc.ErrorMessage and in the returned error
                                            // result.
                                            throw new Exception(respuesta.Error + "\n" + respuesta.Detalle);
                                        }
                                    }
                                }
                                else
                                {
                                    throw new Exception(result.Error);
                                }
                            }
                            else
                            {
                                // Only a log entry is written here. Control then continues to the
                                // commit and the success result below, and the invoice is not
                                // flagged as generated.
                                invoice.AddLogMessage(Galtefen.JSMS.Business.Model.InvoiceLog.LogEntryType.letInfo, "Received NULL Response");
                            }
                        }
                        else
                        {
                            throw new Exception("Ocurrio un problema al generar la factura.");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Stores the message on the fiscal document record, then rethrows so the
                        // outer handler logs it and commits.
                        fiscalDoc.ErrorMessage = ex.Message;
                        throw;
                    }

                    status.StatusText = "Saving Changes";
                    uow.CommitChanges();

                    return FiscalJobResults.Success();
                }
                catch (Exception ex)
                {
                    // When the failure happened before the invoice was loaded, nothing is logged
                    // or committed and only the error result is returned.
                    if (invoice != null)
                    {
                        invoice.AddLogMessage(Galtefen.JSMS.Business.Model.InvoiceLog.LogEntryType.letError, "Exception " + ex.Message);

                        try
                        {
                            // Commits the error log entry together with any other pending changes
                            // in the unit of work. A failure of this commit is swallowed so the
                            // original error is still the one returned.
                            uow.CommitChanges();
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // The caller receives the message of the original exception, prefixed with
                    // "Exception: ".
                    return FiscalJobResults.Error("Exception: " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Reads the GTI credentials, environment and account number from system settings, appends
        /// them as query parameters to the URL for the chosen environment, and posts the serialized
        /// invoice. The reply text, which SendingJson may take from an HTTP error body, is parsed
        /// into RespuestaFinal and returned.
        /// </summary>
        public Remar.RespuestaFinal sendInvoice(Remar invoicetoPost)
        {
            string username = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceCostaRicaGTIUserName];
            string password = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceCostaRicaGTIPassword];
            string ambiente = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceCostaRicaGTIAmbiente];
            int numCuenta = _settingsCoordinator.system.getSettingAsInt(SettingKeys.skSystemFiscalInterfaceCostaRicaGTINumCuenta, 0);
            string url = "";
            // The environment setting must be exactly "pruebas" or "productivo", with matching
            // case, for a base URL to be chosen. Any other value leaves url empty before the query
            // string is appended.
            if (ambiente == "pruebas")
            {
                url = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceCostaRicaGTIURLPruebas];
            }
            else if (ambiente == "productivo") { url = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceCostaRicaGTIURLProductivo]; }

            // The parameter names pUsuario, pClave and pNumCuenta are what the service reads from
            // the query string. The setting values are appended as they are, without URL encoding.
            url = url + "?pUsuario=" + username + "&pClave=" + password + "&pNumCuenta=" + numCuenta.ToString();

            string jsongenerado = JsonConvert.SerializeObject(invoicetoPost);
            // The body returned by SendingJson is read as JSON in the RespuestaFinal shape,
            // whether it came from a normal reply or from an HTTP error response.
            dynamic response = JsonConvert.DeserializeObject<Remar.RespuestaFinal>(SendingJson(url, jsongenerado));

            var convertedJson = JsonConvert.SerializeObject(response, Formatting.Indented);

            return JsonConvert.DeserializeObject<Remar.RespuestaFinal>(convertedJson);
        }

        /// <summary>
        /// Posts the JSON with a UTF-8 JSON content type and returns the response body. When the
        /// server answers with an HTTP error status, the body of that error response is returned
        /// instead, so the caller can parse the service's error details. Failures with no response
        /// at all, such as DNS or connection errors, are rethrown.
        /// </summary>
        private static String SendingJson(String ruta, String json)
        {
            String respuestaServidor = null;


            try { /*Indicamos que tipo de cuerpo enviaremos al servidor*/
                using (WebClient wb = new WebClient())
                {
                    wb.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                    /*Mandamos la peticion al servidor*/
                    respuestaServidor = wb.UploadString(ruta, "POST", json);

                }
            }
            catch (WebException ex)
            {
                /*Si hay un problema retornamos la pagina de error*/
                if (ex.Response == null) throw;
                // Reads the error response stream to its end. The reader is disposed when the
                // catch block exits.
                using var errorReader = new System.IO.StreamReader(ex.Response.GetResponseStream());
                respuestaServidor = errorReader.ReadToEnd();
            }
            /*Enviamos la respuesta de nuestro servidor*/
            return respuestaServidor;
        }

        /// <summary>
        /// Turns each invoice detail into a Linea and adds its amounts to the running totals for
        /// goods and taxes. It then builds the header with the receiver, the totals block and, for
        /// returns, a reference to the original document. Everything is wrapped as a single
        /// document under the configured account number. Throws with a Spanish message when product
        /// data or the return reference is invalid.
        /// </summary>
        public Remar MapToGTIInvoice(Invoice invoice, ForeignCurrencyPaymentExchangeRate exchRate)
        {
            // Datos de la empresa - Costa Rica
            int numCuenta = _settingsCoordinator.system.getSettingAsInt(SettingKeys.skSystemFiscalInterfaceCostaRicaGTINumCuenta, 0);
            string sucursal = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceCostaRicaGTISucursal];
            string terminal = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceCostaRicaGTITerminal];

            // Only peeks at the next "INV" number, so the numbering sequence itself is not
            // advanced here. Convert.ToInt32 throws if the peeked value is not numeric.
            sNumeroDocumento = Convert.ToInt32(_numberingService.PeekNextInvoiceNumber("INV"));

            decimal monto_Total = 0;
            decimal monto_Impuestos_Total = 0;

            // Detalle de cada linea en la factura.
            List<Remar.Linea> lineas = new List<Remar.Linea>();
            // Quantities and prices are taken as absolute values, so return lines with negative
            // quantities produce the same positive amounts as sales.
            foreach (var detalle in invoice.details)
            {
                string productTTitle;
                string productOpcionales = "";
                string productReferencia = "";

                if (detalle.GiftCertificateNumber != null)
                {
                    productTTitle = "Gift Card: " + detalle.GiftCertificateNumber.ToString();
                    productReferencia = detalle.GiftCertificateNumber.ToString();
                }
                else
                {
                    // Product descriptions are cut to their first 160 characters, while gift-card
                    // titles are used whole.
                    if (detalle.product.title.Length > 160)
                    {
                        productTTitle = detalle.product.title.Substring(0, 160);
                    }
                    else
                    {
                        productTTitle = detalle.product.title;
                    }

                    productReferencia = detalle.product.styleNumber;
                    productOpcionales = detalle.product.ExternalItemNumber;
                }

                // A detail with an empty ExternalItemNumber stops the whole mapping with an
                // exception that names its style number.
                if (string.IsNullOrEmpty(productOpcionales))
                {
                    throw new Exception("La referencia: " + productReferencia + " no cuenta con código CABYS.");
                }

                // Each line carries one product code entry: code type 1 with the style number, or
                // the gift certificate number for gift cards.
                var codTipo = new List<byte>() { 1 };
                var cod = new List<string>() { productReferencia };
                var impuestos = new List<Remar.Impuesto>();


                if (detalle.discountAmount > 0)
                {
                    List<Remar.Descuento> descuentos = new List<Remar.Descuento>();


                    // Example: list price 100, price 80, quantity 2 gives |(100 − 80) × 2| =
                    // 40.0000 as the discount. Formatting with F4 and parsing back rounds the
                    // value to four decimals.
                    decimal montoDescuento = Convert.ToDecimal(Math.Abs((detalle.listPrice - Math.Abs(detalle.price)) * detalle.qty).ToString("F4"));
                    // Tax is computed on the gross amount less the line discount. Continuing the
                    // example with a tax rate of 0.1: (100 × 2 − 40) × 0.1 = 16.0000, which is
                    // added to monto_Impuestos_Total.
                    decimal impuestosDescuento = Convert.ToDecimal(Math.Abs((Math.Abs(detalle.listPrice) * Math.Abs(detalle.qty) -montoDescuento) * invoice.GetTaxRate()).ToString("F4"));

                    monto_Impuestos_Total = monto_Impuestos_Total + impuestosDescuento;
                    // A tax rate of exactly zero is sent with CodigoTarifa 1, and any other rate
                    // with CodigoTarifa 8. The same rule appears in the branch without a discount.
                    if (invoice.GetTaxRate() == 0)
                    {
                        var impuesto = new Remar.Impuesto { CodigoTarifa = 1, MontoImp = impuestosDescuento };
                        impuestos.Add(impuesto);
                    }
                    else
                    {
                        var impuesto = new Remar.Impuesto { CodigoTarifa = 8, MontoImp = impuestosDescuento };
                        impuestos.Add(impuesto);
                    }                   

                    var descuento = new Remar.Descuento
                    {
                        MontoDescuento = montoDescuento,
                        DetalleDescuento = detalle.discountDescription
                    };
                    descuentos.Add(descuento);


                    var linea = new Remar.Linea
                    {
                        Codigo = productOpcionales,
                        CodTipo = codTipo,
                        CodProdServ = cod,
                        Cantidad = Math.Abs(detalle.qty),
                        UnidadMedida = 1,
                        Descripcion = productTTitle,
                        PrecioUnitario = Convert.ToDecimal(Math.Abs(detalle.listPrice).ToString("F4")),
                        Impuestos = impuestos,
                        Descuentos = descuentos
                    };

                    lineas.Add(linea);
                }
                else
                {
                    // Without a discount, the tax is list price × quantity × rate. For example, 50
                    // × 3 × 0.1 = 15.0000.
                    decimal montoImpuestos = Convert.ToDecimal(Math.Abs(detalle.listPrice * detalle.qty * invoice.GetTaxRate()).ToString("F4"));
                    monto_Impuestos_Total = monto_Impuestos_Total + montoImpuestos;
                    if (invoice.GetTaxRate() == 0)
                    {     
                        var impuesto = new Remar.Impuesto { CodigoTarifa = 1, MontoImp = montoImpuestos }; 
                        impuestos.Add(impuesto);
                    }
                    else
                    {
                        var impuesto = new Remar.Impuesto { CodigoTarifa = 8, MontoImp = montoImpuestos };
                        impuestos.Add(impuesto);
                    }   
                    var linea = new Remar.Linea
                    {
                        Codigo = productOpcionales,
                        CodTipo = codTipo,
                        CodProdServ = cod,
                        Cantidad = Math.Abs(detalle.qty),
                        UnidadMedida = 1,
                        Descripcion = productTTitle,
                        PrecioUnitario =  Convert.ToDecimal(Math.Abs(detalle.listPrice).ToString("F4")),
                        Impuestos = impuestos
                    };
                    lineas.Add(linea);
                }
                // Goods total adds the rounded list price times quantity, before any discount. The
                // discounted example line adds 100 × 2 = 200, not 160.
                monto_Total = monto_Total + (Convert.ToDecimal(Math.Abs(detalle.listPrice).ToString("F4")) * Math.Abs(detalle.qty));
            }

            string email = "";
            if (invoice.customer.email != null)
            {
                email =  invoice.customer.email;
            }                                                                                                                                       

            // The customer's ID document type FiscalCode must be numeric. Convert.ToInt32 throws
            // otherwise, and the exception aborts the mapping.
            int devInt = Convert.ToInt32(invoice.customer.customerIdDocumentType.FiscalCode);

            var detalleReceptor = new Remar.recep
            {
                Nombre = invoice.customer.firstName + " " + invoice.customer.lastName,
                TipoIdent = devInt,
                Identificacion = invoice.customer.ClientId,
                NombComercial = invoice.customer.firstName + " " + invoice.customer.lastName,
                Correo = email
            };

            // FechaFactura is the current Costa Rica time written as text to the second and parsed
            // back, which drops the fractional seconds. TipoDoc is the invoice class code read as
            // an integer, so a class of "01" becomes 1.
            var encabezado = new Remar.encab()
            {
                FechaFactura = Convert.ToDateTime(CurrentTimeInCostaRicaCity().ToString("yyyy-MM-ddTHH:mm:ss")),
                TipoCambio = exchRate.Rate,
                TipoDoc = Convert.ToInt32(invoice.Class.Code),
                SituacionEnvio = 1, // Normal, contingencia, situaciones especiales.
                CantDeci = 4,
                Sucursal = Convert.ToInt32(sucursal),
                CodigoActividad = 523905,
                Terminal = Convert.ToInt32(terminal),
                Moneda = 2,

                MedioPago = getMedioPago(invoice),
                CondicionVenta = 1, // Contado.

                Receptor = detalleReceptor
            };

            // Uses the invoice's own total discount rather than a sum of the per-line discounts
            // built above.
            decimal totalDescuento = Convert.ToDecimal(Math.Abs(invoice.GetTotalDiscount()).ToString("F4"));
            decimal totalVenta = monto_Total;
            decimal totalVentaNeta = totalVenta - totalDescuento;
            decimal totalGravada = monto_Total;

            // All goods are reported as taxed merchandise, so TotalMercaGravada, TotalGravado and
            // TotalVenta all equal monto_Total. With 200 in goods, an invoice discount of 40 and
            // 16 in tax, TotalVentaNeta is 160 and TotalComprobante is 176.
            var total = new Remar.tot
            {
                
                TotalServGravado = decimal.Zero,
                TotalServExento = decimal.Zero,
                TotalServExonerado = decimal.Zero,
                TotalMercaGravada = monto_Total,
                TotalMercaExenta = decimal.Zero,
                TotalMercaExonerada = decimal.Zero,
                TotalGravado = monto_Total,
                TotalExento = decimal.Zero,
                TotalExonerado = decimal.Zero,
                TotalIVADevuelto = decimal.Zero,
                TotalVenta = totalGravada, // Facturado Neto.
                TotalDescuento = Convert.ToDecimal(Math.Abs(invoice.GetTotalDiscount()).ToString("F4")), // Descuento
                TotalVentaNeta = totalVentaNeta, // deducciones.
                TotalImpuesto = monto_Impuestos_Total,
                TotalComprobante = totalVentaNeta + monto_Impuestos_Total,
            };

            // List of documents.
            var documentos = new List<Remar.docs>();

            // Returns are recognised by the invoice type's name, compared in lowercase with
            // "return". Only returns get a Referencia pointing at the original document.
            if (invoice.invoiceType.ToString().ToLower() == "return")
            {
                string tipoDocRef = "";
                // The reference date comes from the first detail that points back to an original
                // invoice detail. It is that invoice's FiscalDocumentGenerationDate, and it is
                // null if no detail has a reference.
                DateTime? fechaDocRef = invoice.details.Where(dets => dets.refInvoiceDetail != null).Select(dets => dets.refInvoiceDetail.Invoice.FiscalDocumentGenerationDate).FirstOrDefault();
                string numRef = "";

                // For in-store returns, the document type, number and date all come from the
                // original invoice of the first referenced detail.
                if (invoice.isOtherStoreReturn == false)
                {
                    tipoDocRef = invoice.details.Where(det => det.refInvoiceDetail != null).Select(det => det.refInvoiceDetail.Invoice.Class.Code).FirstOrDefault();

                    numRef = invoice.details.Where(dets => dets.refInvoiceDetail != null).Select(dets => dets.refInvoiceDetail.Invoice.FiscalDocumentNumber).FirstOrDefault();

                    if (numRef != null)
                    {
                        // A stored fiscal number of any length other than 20 is replaced by the
                        // original invoice's FiscalDocumentNumberConcatenated.
                        if (numRef.Length != 20)
                        {
                            numRef = invoice.details.Where(dets => dets.refInvoiceDetail != null).Select(dets => dets.refInvoiceDetail.Invoice.FiscalDocumentNumberConcatenated).FirstOrDefault();
                        }
                    }
                    else
                        throw new Exception("Número de referencia inválida o nula.");
                }
                else
                {
                    // For returns of purchases made at another store, the reference is typed by
                    // hand in the form XX-AAAA/MM/DD-followed by 20 characters, and each part is
                    // validated in turn below.
                    string nr = invoice.refOtherStoreInvoiceNumber;
                    string[] valores = null;
                    if (nr != null)
                    {
                        valores = nr.Split('-');
                        // Splitting on '-' must give exactly three parts, and the whole text must
                        // be 34 characters long: 2 + 1 + 10 + 1 + 20.
                        if (valores.Length != 3 || nr.Length != 34)
                        {
                            throw new Exception("El formato de la referencia es inválido, recuerda poner 2 caracteres para el tipo de documento,\n(01 - es factura, 04 es Tiquete), 10 caracteres para la fecha y 20 para el número de referencia.\n\nXX-AAAA/MM/DD-XXXXXXXXXXXXXXXXXXXX");
                        }
                        else
                        {
                            // The parts must be 2, 10 and 20 characters long. The document type
                            // must then be "01" or "04", and the date must have four-digit year,
                            // two-digit month and two-digit day parts separated by '/'.
                            if (valores[0].Length != 2 || valores[1].Length != 10 || valores[2].Length != 20)
                            {
                                throw new Exception("El formato de la referencia es inválido, recuerda poner 2 caracteres para el tipo de documento,\n(01 - es factura, 04 es Tiquete), 8 caracteres para la fecha y 20 para el número de referencia.\n\nXX-AAAA/MM/DD-XXXXXXXXXXXXXXXXXXXX");

                            }
                            if (valores[0] != "01" && valores[0] != "04")
                            {
                                throw new Exception("El tipo de documento de referencia es inválido, utiliza 01 para Factura o 04 para Tiquete en los 2 primeros caracteres.\n\nXX-AAAA/MM/DD-XXXXXXXXXXXXXXXXXXXX");
                            }
                            string[] fecha = valores[1].Split('/');
                            if (fecha.Length != 3)
                            {
                                throw new Exception("El formato de fecha es inválido, utiliza AAAA/MM/DD (separados por / ).\n\nXX-AAAA/MM/DD-XXXXXXXXXXXXXXXXXXXX");
                            }
                            if (fecha[0].Length != 4)
                            {
                                throw new Exception("El formato del año en la fecha es inválido, utiliza AAAA/MM/DD (separados por / ).\n\nXX-AAAA/MM/DD-XXXXXXXXXXXXXXXXXXXX");
                            }
                            if (fecha[1].Length != 2)
                            {
                                throw new Exception("El formato del mes en la fecha es inválido, utiliza AAAA/MM/DD (separados por / ).\n\nXX-AAAA/MM/DD-XXXXXXXXXXXXXXXXXXXX");
                            }
                            if (Convert.ToInt32(fecha[1]) > 12)
                            {
                                throw new Exception("El formato del mes en la fecha es inválido debe ser menor a 12, utiliza AAAA/MM/DD (separados por / ).\n\nXX-AAAA/MM/DD-XXXXXXXXXXXXXXXXXXXX");
                            }
                            if (fecha[2].Length != 2)
                            {
                                throw new Exception("El formato del día en la fecha es inválido, utiliza AAAA/MM/DD (separados por / ).\n\nXX-AAAA/MM/DD-XXXXXXXXXXXXXXXXXXXX");
                            }
                            if (Convert.ToInt32(fecha[2]) > 31)
                            {
                                throw new Exception("El formato del día en la fecha es inválido debe ser menor a 31, utiliza AAAA/MM/DD (separados por / ).\n\nXX-AAAA/MM/DD-XXXXXXXXXXXXXXXXXXXX");
                            }
                            tipoDocRef = valores[0];
                            // The date text is parsed with Convert.ToDateTime under the current
                            // culture, and an unparseable value throws.
                            fechaDocRef = Convert.ToDateTime(valores[1]);
                            numRef = valores[2];
                        }
                    }
                    else
                        throw new Exception("Número de referencia inválida o nula.");
                }
                // TipoDocRef is the two-character type read as an integer, so "04" becomes 4.
                // AccionRef is 1, and the reason text is fixed.
                var doRef = new Remar.Refe()
                {
                    TipoDocRef = Convert.ToInt32(tipoDocRef),
                    NumeroRef = numRef,
                    FechaRef = Convert.ToDateTime(fechaDocRef), // Fecha ref doc regular.
                    AccionRef = 1, //Anular documento.
                    RazonNota = "Se aplica nota de crédito."
                };

                var documento = new Remar.docs
                {
                    Encabezado = encabezado,
                    Lineas = lineas,
                    Totales = total,
                    Referencia = doRef
                };

                documentos.Add(documento);
            }
            else
            {
                var documento = new Remar.docs
                {
                    Encabezado = encabezado,
                    Lineas = lineas,
                    Totales = total
                };

                documentos.Add(documento);
            }

            // The request always contains exactly one document, together with the account number
            // from settings.
            var invoicetoPost = new Remar
            {
                NumCuenta = numCuenta,
                Documentos = documentos
            };

            return invoicetoPost;
        }
        /// <summary>
        /// Translates each payment's tender type into a numeric code: Cash becomes 1, DebitCard and
        /// CreditCard become 2, Check becomes 3, and every other type becomes 99. One code is added
        /// per payment, so duplicate codes are kept.
        /// </summary>
        IList<int> getMedioPago(Invoice invoice)
        {
            var lista = new List<int>();
            foreach ( var pago in invoice.payments)
            {
                // When the tender's own system payment type renders as "0", the parent tender's
                // type is used instead. The mapping in both branches is the same.
                if (pago.TenderType.SystemPaymentType.ToString() == "0")
                {
                    switch (pago.TenderType.Parent.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            lista.Add(1);
                            break;
                        case "Check":
                            lista.Add(3);
                            break;
                        case "DebitCard":
                        case "CreditCard":
                            lista.Add(2);
                            break;
                        case "GiftCertificate":
                        case "ExternalVoucher":
                        case "StoreCredit":
                        default:
                            lista.Add(99);
                            break;
                    }
                } else
                {
                    switch (pago.TenderType.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            lista.Add(1);
                            break;
                        case "Check":
                            lista.Add(3);
                            break;
                        case "DebitCard":
                        case "CreditCard":
                            lista.Add(2);
                            break;
                        case "GiftCertificate":
                        case "ExternalVoucher":
                        case "StoreCredit":
                        default:
                            lista.Add(99);
                            break;
                    }
                }
            }
            // Only the first four codes are sent. For example, payments by cash, card, card, check
            // and gift certificate produce [1, 2, 2, 3].
            if (lista.Count > 4)
            {
                return (new List<int>() { lista[0], lista[1], lista[2], lista[3] });
            }
            else { return lista; }
        }
        /// <summary>
        /// Converts the current UTC time with the system time zone "Central America Standard Time".
        /// FindSystemTimeZoneById throws if that zone ID is not present on the host.
        /// </summary>
        public static DateTime CurrentTimeInCostaRicaCity()
        {
            // first get our current time in UTC.  This will be the basis for everything else
            var nowUtc = DateTime.UtcNow;
            var timeZone = TimeZoneInfo.FindSystemTimeZoneById("Central America Standard Time");

            // convert to our new timezone
            return TimeZoneInfo.ConvertTime(nowUtc, TimeZoneInfo.Utc, timeZone);
        }

        /// <summary>
        /// Completes synchronously, as nothing inside is awaited. It reports the service as enabled
        /// and generating automatically, requires invoices to be fulfilled first, and offers a
        /// single destination described as "CR".
        /// </summary>
        public async Task<FiscalDocumentGenerationServiceConfig> GetConfig()
        {
            FiscalDocumentGenerationServiceConfig ret = new FiscalDocumentGenerationServiceConfig();
            ret.CharmInvoiceMustBeFulfilled = true;
            ret.AutoGenerateFiscalDocument = true;
            ret.Enabled = true;

            ret.Destinations = new FiscalDocumentGenerationDestination[]
            {
                new FiscalDocumentGenerationDestination() { Description = "CR", Gid= Guid.Empty}
            };


            return ret;
        }
    }
}
