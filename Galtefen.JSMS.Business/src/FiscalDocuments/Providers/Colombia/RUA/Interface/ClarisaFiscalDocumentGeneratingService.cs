/*
 * Turns a stored invoice or return into an electronic fiscal document by sending it as JSON to a
 * remote invoicing API, then records the outcome on the invoice. A named mutex lets only one
 * generation run at a time. Inside the lock, the invoice is loaded and validated in one XPO unit
 * of work and mapped to an invoice or credit-note payload. The API is first asked whether that
 * document number already exists, and the payload is posted only if it does not. The mapping step
 * stores the document number in the invoiceNumber field, and the status query stores its URL and
 * raw reply in two protected fields, so mapping must run before the query and the query before the
 * fiscal record is filled. Environment settings ("pruebas" or "produccion") choose each URL, tax
 * ID and QR prefix.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.FiscalDocuments.Services;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Galtefen.Charm.Common.TaxCalculation;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Colombia.RUA.Interface
{
    /// <summary>
    /// Acts both as the generation service the fiscal job runner calls and as the provider of its
    /// fixed configuration. One instance carries per-call state in fields, and the mutex in
    /// GenerateFiscalDocumentForInvoice keeps two generations from running at the same time.
    /// </summary>
    public class ClarisaFiscalDocumentGeneratingService : IFiscalDocumentGeneratingService, IFiscalDocumentConfigProvider
    {
        private IAppSession _appSession;
        private ISettingsCoordinator _settingsCoordinator;
        private IFiscalDocumentNumberingService _numberingService;
        private ITaxCalculator _taxCalculator;
        /// <summary>
        /// Number of decimal places every amount in the payload builders is rounded to. Rounding to
        /// 10 places removes double noise such as 214.20000000000002 without changing any cent
        /// value.
        /// </summary>
        private const int DECIMALES = 10;
        /// <summary>
        /// Commercial document number of the current payload. MapToInvoice or MapToNotaCredito sets
        /// it, and the generation flow then uses it to query the API and to fill the invoice and
        /// fiscal record when the document already exists remotely.
        /// </summary>
        private string invoiceNumber = "";

        /// <summary>
        /// Full GET URL of the most recent status query, saved so the generation flow can store it
        /// as the fiscal record's DataSent when it finds an existing document.
        /// </summary>
        protected string sendToConsulta = "";
        /// <summary>
        /// Raw JSON body of the most recent successful status query. It is copied into DataReceived
        /// and the invoice log when the document already exists remotely.
        /// </summary>
        protected string responseToConsulta = "";

        static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();


        public ClarisaFiscalDocumentGeneratingService(IAppSession appSession, ISettingsCoordinator settings, IFiscalDocumentNumberingService numberingService, ITaxCalculator taxCalculator)
        {
            _appSession = appSession;
            _settingsCoordinator = settings;
            _numberingService = numberingService;
            _taxCalculator = taxCalculator;


        }




        /// <summary>
        /// Fixed display name that identifies this provider.
        /// </summary>
        public string Name
        {
            get { return "RUA Clarisa EInvoicing"; }
        }

        public FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Never creates a closeout document and returns null for any location.
        /// </summary>
        public Guid? CloseoutLocation(Guid locationGid)
        {
            return null;
        }


        /// <summary>
        /// Public entry point. It only serializes access and times the call, and
        /// InternalGenerateFiscalDocumentForInvoice does the work.
        /// </summary>
        public FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
        {

            // A named mutex serializes generation across every instance and process that opens the
            // same name. This prevents two jobs from reserving numbers or posting the same invoice
            // at once, and it also protects the shared fields.
            using (Mutex mutex = new Mutex(false, "Charm-ClarisaFiscalDocumentGenerating"))
            {
                _logger.Info("Waiting for lock");
                bool haveLock = false;
                try
                {
                    // Waits at most 30000 ms, which is 30 seconds. After that the job returns an
                    // Error result instead of blocking the runner.
                    haveLock = mutex.WaitOne(30000);
                }
                catch (AbandonedMutexException)
                {
                    // When WaitOne throws AbandonedMutexException, the calling thread still
                    // becomes the owner, so releasing the mutex in the finally block is valid.
                    haveLock = true; // We don't really care about whether or not it was abandoned, that can't hurt us.
                }
                if (!haveLock)
                {
                    _logger.Info("Unable to aquire lock");
                    return FiscalJobResults.Error("Unable to aquire lock.");
                }

                // The try starts only after the lock is held, so ReleaseMutex in the finally block
                // runs only for a thread that owns the mutex. The early return above skips it.
                try
                {
                    _logger.Info("Calling Generate Fiscal ");
                    var sw = Stopwatch.StartNew();

                    var result = InternalGenerateFiscalDocumentForInvoice(parms, status);
                    _logger.Info(string.Format("Returns in {0}", sw.ElapsedMilliseconds));
                    return result;
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Runs every check and remote call inside one unit of work, and each way out commits or
        /// returns an Error result. Validation failures return Error without committing. A failure
        /// after validation is logged on the invoice, committed on a best-effort basis and returned
        /// as Error.
        /// </summary>
        private FiscalJobResults InternalGenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                Invoice ci = null;
                try
                {
                    // The runner shows this status text, in Spanish, while the job is running.
                    status.StatusText = "Procesando";



                    // The invoice can be missing. The gift-card check below guards against null,
                    // and the explicit null check comes after the numbering lookup.
                    ci = uow.Query<Invoice>().FirstOrDefault(i => i.gid == parms.InvoiceGid);

                    //Validar si la factura que en viada es un gifcardpurchase.
                    if (ci != null && ci.invoiceType == Invoice.InvoiceType.GiftCardPurchase)
                    {
                        ci.FiscalDocumentGenerated = false;
                        ci.IsFiscalRequired = false;
                        ci.CheckAndPostInvoice();

                        status.StatusText = "Guardando cambios";
                        uow.CommitChanges();

                        return FiscalJobResults.Success();
                    }


                    // The numbering record with code "INV" supplies the Prefix that MapToInvoice
                    // sends as the resolution number. Without it no document can be generated.
                    var numbering = uow.QueryInTransaction<CharmInvoiceFiscalDocumentNumbering>().FirstOrDefault(c => c.Code == "INV") ?? null;
                    if (numbering == null)
                    {
                        return FiscalJobResults.Error("No existe número de resolución configurada");
                    }

                    if (ci == null)
                    {
                        return FiscalJobResults.Error("No existe la factura");
                    }

                    if (!ci.IsReadyForFiscalDocument())
                    {
                        return FiscalJobResults.Error("La factura no está lista para ser fiscalizada");
                    }

                    // A document that was already generated is refused unless the resend setting
                    // is on. With the setting on, the flow queries the API again and may re-post.
                    if (ci.FiscalDocumentGenerated && !_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceAllowResending))
                    {
                        return FiscalJobResults.Error("La factura fiscal ya fue generada anteriormente");
                    }

                    if (ci.customer == null)
                    {
                        return FiscalJobResults.Error("No hay un cliente asociado a la factura");
                    }

                    // Every customer needs an email, except the one whose ClientId is exactly
                    // "000000000".
                    if (String.IsNullOrWhiteSpace(ci.customer.email) && ci.customer.ClientId != "000000000")
                    {
                        return FiscalJobResults.Error("Debe proporcionar un correo eletrónico asociado al cliente");
                    }


                    // The type's FiscalCode and the ClientId fill the identification fields of the
                    // payload, so both must be present before mapping starts.
                    if (ci.customer.customerIdDocumentType == null)
                    {
                        return FiscalJobResults.Error("Debe seleccionar algún tipo de identificación del cliente");
                    }

                    if (String.IsNullOrWhiteSpace(ci.customer.ClientId))
                    {
                        return FiscalJobResults.Error("Debe ingresar algún número de identificación del cliente");
                    }



                    // The fiscal record built from the invoice collects the data sent and received
                    // and the final state. The inner catch writes the error message onto it.
                    CharmInvoiceFiscalDocument cifd = CharmInvoiceFiscalDocument.NewFiscalDocumentFromInvoice(ci);
                    try
                    {
                        //Si es una NC de POS no se informa
                        if (ci.Class?.Code == "NCPOS")
                        {
                            cifd.IsPosted = true;
                            cifd.IsManual = true;
                            ci.FiscalDocumentGenerated = true;
                            ci.CheckAndPostInvoice();
                            status.StatusText = "Guardando cambios";
                            uow.CommitChanges();
                            return FiscalJobResults.Success();
                        }

                        // The session is cast to the concrete AppSession type that ConnectClarisa
                        // needs, so a different IAppSession implementation fails here with an
                        // InvalidCastException.
                        ConnectClarisa result = new ConnectClarisa((AppSession)_appSession);
                        result.connectToClarisa();
                        
                        
                        
                        // The value of this setting is sent unchanged as the Authorization header
                        // on both the post and the status query.
                        string auth = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUATemporalAPI];
                        Objects.FacturaClarisa.Factura invoice = null;
                        Objects.NCClarisa.NC nc = null;
                        string tipoDocumento = "";

                        // The switch uses the enum's name. Sale and Layaway become invoice
                        // payloads, and Return becomes a credit-note payload. Any other type
                        // leaves both payloads null and tipoDocumento empty, so the status query
                        // still runs but neither send branch does.
                        switch (ci.invoiceType.ToString())
                        {

                            case "Sale":
                            case "Layaway":
                                invoice = MapToInvoice(ci, numbering.Prefix, uow);
                                tipoDocumento = "01";
                                break;

                            case "Return":
                                nc = MapToNotaCredito(ci);
                                tipoDocumento = "02";
                                break;

                            default:

                                break;
                        }


                        var ambiente = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAAmbiente];
                        string QrLink = "";
                        // The QR prefix is chosen by environment and later joined to the
                        // document's unique code to form FiscalDocumentNumberConcatenated. Any
                        // other environment value leaves the prefix empty.
                        if (ambiente == "pruebas")
                        {
                            QrLink = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAQR_Dev];
                        }
                        else if (ambiente == "produccion")
                        {
                            QrLink = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAQR_Pro];
                        }

                        //Verificar si ya fue almacenada la factura
                        Objects.ConsultaEstadoClarisaV2.Response consultaEstado = new Objects.ConsultaEstadoClarisaV2.Response();
                        status.StatusText = "Searching invoice";
                        // Runs before any post so a document the API already holds is not sent
                        // twice, for example one accepted just before an earlier attempt failed
                        // locally. It relies on invoiceNumber having been set by the mapping call
                        // above.
                        consultaEstado = ConsultaEstadoV2(invoiceNumber, tipoDocumento);
                        if (consultaEstado.data.result)
                        {
                            status.StatusText = "Invoice already exists, updating data.";
                            ci.FiscalDocumentGenerated = true;
                            ci.FiscalDocumentNumber = invoiceNumber;
                            ci.FiscalDocumentNumberConcatenated = QrLink + consultaEstado.data.uuid;
                            // Formatting to "yyyy-MM-ddTHH:mm:ss" and parsing the text back drops
                            // the fractional seconds. For example, 14:05:09.731 is stored as
                            // 14:05:09.
                            ci.FiscalDocumentGenerationDate = Convert.ToDateTime(CurrentTimeInColombiaCity().ToString("yyyy-MM-ddTHH:mm:ss"));
                            ci.FiscalDocumentObjectId = consultaEstado.data.uuid;
                            ci.CheckAndPostInvoice();
                            cifd.IsPosted = true;
                            cifd.FiscalNumber = invoiceNumber;
                            // The status query's URL and raw reply are stored as the exchange,
                            // because no payload is posted on this path.
                            cifd.DataSent = sendToConsulta;
                            cifd.DataReceived = responseToConsulta;

                            ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "DataSent = " + sendToConsulta);
                            ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "DataReceived = " + responseToConsulta);
                            ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, consultaEstado.textResponse + " " + consultaEstado.titleResponse);

                        }
                        else
                        {

                            if (consultaEstado.errores != null)
                            {
                                // The two messages compared here mean the document was not found,
                                // which is the expected case before a first post. Only other query
                                // errors are copied into the invoice log.
                                for (int i = 0; i < consultaEstado.errores.totalErrores; i++)
                                {
                                    if (consultaEstado.errores.errores[i].errorMessage.Trim() != "Error en la consulta de la factura" && consultaEstado.errores.errores[i].errorMessage.Trim() != "La factura con el número de documento comercial ingresado, no existe")
                                    {
                                        if (!string.IsNullOrEmpty(consultaEstado.errores.errores[i].codError))
                                        {
                                            ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Error: " + consultaEstado.errores.errores[i].codError);
                                        }
                                        if (!String.IsNullOrEmpty(consultaEstado.errores.errores[i].errorMessage))
                                        {
                                            ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Detalle: " + consultaEstado.errores.errores[i].errorMessage);

                                        }
                                    }
                                }
                            }

                            if (invoice != null)
                            {
                                // The payload is serialized here for the log and DataSent.
                                // sendInvoice serializes it again for the request body, and both
                                // produce the same JSON.
                                string ticketData = JsonConvert.SerializeObject(invoice);
                                ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Requesting Fiscal Document");
                                ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "TicketData = " + ticketData);
                                _logger.Trace("Sending data to Clarisa -> " + ticketData);
                                status.StatusText = "Sending data to Clarisa";
                                cifd.DataSent = ticketData;
                                // This returns null only if the body deserializes to null. A
                                // timeout without any HTTP response throws, and an HTTP error with
                                // a body comes back as a Response object.
                                Objects.FacturaClarisa.Response invoiceResult = sendInvoice(invoice, auth);
                                if (invoiceResult != null)
                                {


                                    cifd.DataReceived = JsonConvert.SerializeObject(invoiceResult);
                                    ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Received = " + cifd.DataReceived);
                                    // On success, the number the API assigned becomes the fiscal
                                    // number, and the returned cufe is used as the object id and,
                                    // after the QR prefix, as the concatenated number.
                                    if (invoiceResult.success == true)
                                    {
                                        ci.FiscalDocumentGenerated = true;
                                        ci.FiscalDocumentNumber = invoiceResult.data.numeroFactura;
                                        ci.FiscalDocumentNumberConcatenated = QrLink + invoiceResult.data.cufe;
                                        ci.FiscalDocumentGenerationDate = Convert.ToDateTime(CurrentTimeInColombiaCity().ToString("yyyy-MM-ddTHH:mm:ss"));
                                        ci.FiscalDocumentObjectId = invoiceResult.data.cufe;
                                        ci.CheckAndPostInvoice();
                                        cifd.IsPosted = true;
                                        cifd.FiscalNumber = invoiceResult.data.numeroFactura;
                                    }
                                    else
                                    {
                                        string resultError = "";
                                        // The error messages are joined with "\r\n", one per line.
                                        // The exception carries them to the inner catch, which
                                        // stores them on the fiscal record, and the outer catch
                                        // then logs them and returns Error.
                                        for (int i = 0; i < invoiceResult.errores.totalErrores; i++)
                                        {
                                            ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Error: " + invoiceResult.errores.errores[i].codError);
                                            ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Detalle: " + invoiceResult.errores.errores[i].errorMessage);
                                            resultError = resultError + invoiceResult.errores.errores[i].errorMessage + "\r\n";
                                        }

                                        throw new Exception(resultError);

                                    }

                                }
                                else
                                {
                                    // A null reply is only logged. The flow then reaches the
                                    // commit and returns Success with the generated flag
                                    // unchanged.
                                    ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Received NULL Response");
                                }
                            }
                            else if (nc != null)
                            {
                                // Credit notes follow the same send-and-record path as invoices.
                                // The difference is that the fiscal number is the local invoice
                                // number, not a number from the API.
                                string ticketData = JsonConvert.SerializeObject(nc);
                                ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Requesting Fiscal Document");
                                ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "TicketData = " + ticketData);
                                _logger.Trace("Sending data to Clarisa -> " + ticketData);
                                status.StatusText = "Sending data to Clarisa";
                                cifd.DataSent = ticketData;
                                Objects.NCClarisa.Response invoiceResult = sendInvoice(nc, auth);
                                if (invoiceResult != null)
                                {
                                    cifd.DataReceived = JsonConvert.SerializeObject(invoiceResult);
                                    ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Received = " + cifd.DataReceived);
                                    if (invoiceResult.success == true)
                                    {
                                        ci.FiscalDocumentGenerated = true;
                                        // The credit-note reply is not read for a number here. The
                                        // local invoice number, which was also sent as
                                        // numeroDocumentoComercial, is stored as the fiscal
                                        // number.
                                        ci.FiscalDocumentNumber = ci.invoiceNumber;
                                        ci.FiscalDocumentNumberConcatenated = QrLink + invoiceResult.data.cufe;
                                        ci.FiscalDocumentGenerationDate = Convert.ToDateTime(CurrentTimeInColombiaCity().ToString("yyyy-MM-ddTHH:mm:ss"));
                                        ci.FiscalDocumentObjectId = invoiceResult.data.cufe;
                                        ci.CheckAndPostInvoice();
                                        cifd.IsPosted = true;
                                        cifd.FiscalNumber = ci.invoiceNumber;
                                    }
                                    else
                                    {
                                        string resultError = "";
                                        for (int i = 0; i < invoiceResult.errores.totalErrores; i++)
                                        {
                                            ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Error: " + invoiceResult.errores.errores[i].codError);
                                            ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Detalle: " + invoiceResult.errores.errores[i].errorMessage);
                                            resultError = resultError + invoiceResult.errores.errores[i].errorMessage + "\r\n";
                                        }

                                        throw new Exception(resultError);

                                    }

                                }
                                else
                                {
                                    ci.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Received NULL Response");
                                }
                            }

                        }
                    }
                    catch (Exception fde)
                    {
                        // Failures after the fiscal record exists are recorded on it, and the
                        // rethrow hands them to the outer catch so the invoice log and Error
                        // result are produced in one place.
                        string foundException = fde.Message;

                        // Matches the exact message text of the request-stream failure and
                        // replaces it with a Spanish hint to reconnect from the main menu. Any
                        // other message is stored as it is.
                        if (fde.Message == "You must write ContentLength bytes to the request stream before calling [Begin]GetResponse.")
                        {
                            foundException = "El servicio con Clarisa no está conectado, presione el botón \"Conectar con Clarisa\" del menú principal";
                        }
                        cifd.ErrorMessage = foundException;
                        throw;
                    }

                    // This commit is reached after a successful post, after an existing document
                    // was found, after a null reply, and when no payload was built.
                    status.StatusText = "Guardando cambios";
                    uow.CommitChanges();
                    return FiscalJobResults.Success();
                }
                catch (Exception e1)
                {
                    // Repeats the message translation, because exceptions thrown before the fiscal
                    // record existed never pass through the inner catch.
                    string foundException = e1.Message;

                    if (e1.Message == "You must write ContentLength bytes to the request stream before calling [Begin]GetResponse.")
                    {
                        foundException = "El servicio con Clarisa no está conectado, presione el botón \"Conectar con Clarisa\" del menú principal";
                    }

                    if (ci != null)
                    {

                        ci.AddLogMessage(InvoiceLog.LogEntryType.letError, "Exception " + foundException);
                        try
                        {
                            // Best-effort commit so the error log entry and any pending changes on
                            // tracked objects are kept. A failure of this commit is swallowed so
                            // the original error still reaches the caller.
                            uow.CommitChanges();
                        }
                        catch (Exception)
                        {

                        }
                    }

                    return FiscalJobResults.Error("Exception: " + foundException);

                }
            }
        }
        #region 
        /// <summary>
        /// Posts an invoice payload and returns the API's reply. An HTTP error that has a body is
        /// read as a normal Response, so the caller checks success and errores instead of catching
        /// an exception.
        /// </summary>
        public Objects.FacturaClarisa.Response sendInvoice(Objects.FacturaClarisa.Factura invoicetoPost, string auth)
        {
            Objects.FacturaClarisa.Response CRShares = new Objects.FacturaClarisa.Response();

            // The environment setting chooses the invoice URL. Any value other than "pruebas" or
            // "produccion" leaves the URL empty.
            string ambiente = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAAmbiente];

            string url = "";
            if (ambiente == "pruebas")
            {
                url = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAURLFactura_Dev];
            }
            else if (ambiente == "produccion")
            {
                url = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAURLFactura_Pro];
            }

            try
            {

                string serializeTicket = JsonConvert.SerializeObject(invoicetoPost);
                byte[] formData = UTF8Encoding.UTF8.GetBytes(serializeTicket);


                // The request uses a 10-second timeout, POST, an exact ContentLength and a UTF-8
                // JSON body. The whole body is written before GetResponse is called, because a
                // request whose declared length does not match the bytes written fails when the
                // response is requested.
                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Timeout = 10000;
                req.Method = "POST";
                req.ContentLength = formData.Length;
                req.ContentType = "application/json; charset=utf-8";
                req.Headers.Add("Authorization", auth);
                req.GetRequestStream().Write(formData, 0, formData.Length);



                Stream stream = (req.GetResponse() as HttpWebResponse).GetResponseStream();
                using StreamReader streamReader = new StreamReader(stream);

                string result = streamReader.ReadToEnd();
                CRShares = JsonConvert.DeserializeObject<Objects.FacturaClarisa.Response>(result);

                return CRShares;

            }
            catch (WebException ex)
            {

                // Errors without any response, such as timeouts or DNS failures, are rethrown to
                // the generation flow. Errors with a response, such as 400 or 500, have their body
                // read as a Response.
                if (ex.Response == null) throw;
                Stream erroResponseStream = ex.Response.GetResponseStream();
                using StreamReader errorReader = new StreamReader(erroResponseStream);
                string errorResult = errorReader.ReadToEnd();

                return CRShares = JsonConvert.DeserializeObject<Objects.FacturaClarisa.Response>(errorResult);

            }

        }
        /// <summary>
        /// Credit-note overload of sendInvoice. The request and error handling are the same, but it
        /// uses the credit-note URLs and response type.
        /// </summary>
        public Objects.NCClarisa.Response sendInvoice(Objects.NCClarisa.NC invoicetoPost, string auth)
        {
            Objects.NCClarisa.Response CRShares = new Objects.NCClarisa.Response();
            string ambiente = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAAmbiente];

            string url = "";
            if (ambiente == "pruebas")
            {
                url = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAURLNC_Dev];
            }
            else if (ambiente == "produccion")
            {
                url = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAURLNC_Pro];
            }

            try
            {

                string serializeTicket = JsonConvert.SerializeObject(invoicetoPost);
                byte[] formData = UTF8Encoding.UTF8.GetBytes(serializeTicket);


                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Timeout = 10000;
                req.Method = "POST";
                req.ContentLength = formData.Length;
                req.ContentType = "application/json; charset=utf-8";
                req.Headers.Add("Authorization", auth);
                req.GetRequestStream().Write(formData, 0, formData.Length);



                Stream stream = (req.GetResponse() as HttpWebResponse).GetResponseStream();
                using StreamReader streamReader = new StreamReader(stream);

                string result = streamReader.ReadToEnd();
                CRShares = JsonConvert.DeserializeObject<Objects.NCClarisa.Response>(result);

                return CRShares;

            }
            catch (WebException ex)
            {

                if (ex.Response == null) throw;
                Stream erroResponseStream = ex.Response.GetResponseStream();
                using StreamReader errorReader = new StreamReader(erroResponseStream);
                string errorResult = errorReader.ReadToEnd();

                return JsonConvert.DeserializeObject<Objects.NCClarisa.Response>(errorResult);

            }

        }
        #endregion

        #region Mapping Invoice
        /// <summary>
        /// Builds the invoice payload from the stored invoice. It may also reserve a fiscal number
        /// and commit it, it sets the invoiceNumber field, and it throws with a Spanish message
        /// when the customer address is incomplete.
        /// </summary>
        public Objects.FacturaClarisa.Factura MapToInvoice(Invoice invoice, string resolucion, UnitOfWork uow)
        {


            Objects.FacturaClarisa.Factura fact = new Objects.FacturaClarisa.Factura();

            // The environment setting chooses which tax ID (NIT) is sent as the issuer. An unknown
            // environment sends an empty one.
            string ambiente = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAAmbiente];
            string nit = "";
            if (ambiente == "pruebas")
            {
                nit = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUANIT_Dev];
            }
            else if (ambiente == "produccion")
            {
                nit = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUANIT_Pro];
            }
            fact.nit = nit;
            fact.numeroResolucion = resolucion;

            // With fiscal numbering on, a number is reserved only once per invoice. The commit
            // saves it right away, so a retry after a failed post reuses the same number instead
            // of drawing a new one. With the setting off, the invoice's own number is sent.
            if (_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseFiscalNumbering))
            {


                if (String.IsNullOrWhiteSpace(invoice.tempFiscalDocumentNumber))
                {

                    invoice.tempFiscalDocumentNumber = _numberingService.GetNextInvoiceNumber("F");

 
                    uow.CommitChanges();
                }

                fact.numeroDocumentoComercial = invoice.tempFiscalDocumentNumber;

            }
            else
            {

                fact.numeroDocumentoComercial = invoice.invoiceNumber;

            }

            invoiceNumber = fact.numeroDocumentoComercial;

            // The fulfilled date takes precedence over today's date. If neither setting is on,
            // fechaGeneracion is left unset here.
            if (_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseFulfilldate))
            {
                fact.fechaGeneracion = Convert.ToDateTime(invoice.fulfilledDate.ToString("yyyy-MM-ddTHH:mm:ss"));
            }
            else if (_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseTodayDate))
            {
                fact.fechaGeneracion = Convert.ToDateTime(CurrentTimeInColombiaCity().ToString("yyyy-MM-ddTHH:mm:ss"));
            }

            // The due date is always the current time in the target zone, and the single payment
            // form "1" is sent unchanged.
            fact.fechaVencimiento = Convert.ToDateTime(CurrentTimeInColombiaCity().ToString("yyyy-MM-ddTHH:mm:ss"));
            // getMedioPago returns one code per payment with a trailing comma, and TrimEnd removes
            // the last comma. For example, cash and credit card give "10,30," and then "10,30".
            fact.mediosPago = getMedioPago(invoice).TrimEnd(',');
            fact.observacion = "";
            fact.formaPago = "1";


            string addressCustomer = "";
            string cityCustomer = "";
            string emailCustomer = "";
            string personCustomer = "";
            string fullNameCustomer = "";
            string responsabilidadesFiscales = "";
            // Customer type decides the nature sent and which name is used: the person's full name
            // or the company name. Any other type sends empty values for both.
            if (invoice.customer.CustomerTypeAsInt == (int)Galtefen.Charm.Objects.Customers.CustomerType.PERSON)
            {
                personCustomer = "NATURALES";
                fullNameCustomer = invoice.customer.fullName;
            }
            else if (invoice.customer.CustomerTypeAsInt == (int)Galtefen.Charm.Objects.Customers.CustomerType.COMPANY)
            {
                personCustomer = "JURIDICAS";
                fullNameCustomer = invoice.customer.company;
            }

            if (invoice.customer != null)
            {
                if (invoice.customer.primaryAddress != null)
                {
                    // A primary address must be marked international and must have a street, a
                    // city name and a city FiscalCode that is not empty and not "0". Otherwise
                    // mapping throws, and the message ends up in the invoice log and the Error
                    // result. A customer without a primary address sends an empty address and
                    // city.
                    if (invoice.customer.primaryAddress.internationalAddress == false)
                    {
                        throw new Exception("La ciudad debe ser marcada como \"internacional\"");
                    }
                    if (String.IsNullOrEmpty(invoice.customer.primaryAddress.address1))
                    {
                        throw new Exception("No se ha proporcionado una dirección del cliente");
                    }
                    if (String.IsNullOrEmpty(invoice.customer.primaryAddress.cityInternational.name))
                    {
                        throw new Exception("No se ha proporcionado un departamento del cliente");
                    }
                    if (String.IsNullOrEmpty(invoice.customer.primaryAddress.cityInternational.FiscalCode) || invoice.customer.primaryAddress.cityInternational.FiscalCode == "0")
                    {
                        throw new Exception("No se ha proporcionado un departamento correspondiente al catálogo correcto.");
                    }
                    addressCustomer = invoice.customer.primaryAddress.address1;
                    cityCustomer = invoice.customer.primaryAddress.cityInternational.FiscalCode;
                }
                if (invoice.customer.email != null)
                {
                    emailCustomer = invoice.customer.email;
                }
            }

            Objects.FacturaClarisa.Cliente cliente = new Objects.FacturaClarisa.Cliente
            {
                nombreRazonSocial = fullNameCustomer,
                tipoIdentificacion = invoice.customer.customerIdDocumentType.FiscalCode,
                numIdentificacion = invoice.customer.ClientId,
                naturaleza = personCustomer,
                direccion = addressCustomer,
                ciudad = cityCustomer,
                telefono = "",
                email = emailCustomer,
                responsabilidadesFiscales = responsabilidadesFiscales
            };
            fact.cliente = cliente;

            // Any discount on the invoice sets a fixed discount code and a general percentage of
            // 0. The amounts themselves travel per line in descuento.
            if (invoice.GetTotalDiscount() > 0)
            {
                fact.codigoDescuento = "09";
                fact.porcentajeDescuentoGeneral = 0;
            }

            // One tax code comes from the invoice-wide rate and is used for every line but gift
            // card lines, which are sent as "EXCENTO".
            string codImpuesto = getImpuesto(invoice.GetTaxRate());

            IList<Objects.FacturaClarisa.Items> items = new List<Objects.FacturaClarisa.Items>();
            double invTotal = 0;

            // Lines with quantity 0 are left out of the payload and the total.
            foreach (InvoiceDetail ip in invoice.details.Where(ip => ip.qty != 0))
            {
                decimal giftcardValue = 0;
                string descripcionItem = "";
                double precioOriginalUnidad = 0;
                double totalDescuento = 0;
                double subTotalSinIVA = 0;
                double subTotalIVA = 0;
                double subTotal = 0;
                string ItemCode = "";
                string comentario = "";

                #region Gifcard
                // Gift card lines send their certificate number as code and description, and their
                // absolute list price as the reference price. They have a zero unit price, an
                // exempt tax code and add nothing to the total.
                if (ip.GiftCertificateNumber != null)
                {
                    descripcionItem = "Gift Card: " + ip.GiftCertificateNumber.ToString();
                    ItemCode = ip.GiftCertificateNumber.ToString();
                    giftcardValue = Convert.ToDecimal(Math.Abs(ip.listPrice));
                    codImpuesto = "EXCENTO";
                    comentario = "Anticipo de compra";

                }
                #endregion
                else
                {
                    // codImpuesto is shared across iterations, so this branch recomputes it from
                    // the invoice rate. Without that, a line after a gift card line would keep
                    // "EXCENTO".
                    codImpuesto = getImpuesto(invoice.GetTaxRate());
                    descripcionItem = ip.description ?? "";
                    if (descripcionItem == "")
                        descripcionItem = ip.product?.title ?? "";
                    // Descriptions fall back to the product title and are cut to their first 160
                    // characters.
                    if (descripcionItem.Length > 160)
                        descripcionItem = descripcionItem.Substring(0, 160);
                    ItemCode = ip.product.styleNumber;

                    // Example with list price 100, quantity 2, discount 10 per unit and rate 0.19:
                    // the line amount is 200, the discount is 20, the base is 180, the tax is 34.2
                    // and the line total is 214.2. The discount is always sent as a positive
                    // number.
                    precioOriginalUnidad = Math.Round(Convert.ToDouble(ip.listPrice), DECIMALES);
                    double subTotalConIVA = Math.Round(Convert.ToDouble(ip.listPrice) * ip.qty, DECIMALES);
                    totalDescuento = Math.Abs(Math.Round(Convert.ToDouble(ip.discountAmount) * ip.qty, DECIMALES));
                    subTotalSinIVA = Math.Round((subTotalConIVA - totalDescuento), DECIMALES);
                    subTotalIVA = Math.Round((subTotalSinIVA * Convert.ToDouble(invoice.GetTaxRate())), DECIMALES);
                    subTotal = Math.Round(subTotalSinIVA + subTotalIVA, DECIMALES);

                }




                Objects.FacturaClarisa.Items item1 = new Objects.FacturaClarisa.Items
                {
                    nombreItemVenta = descripcionItem,
                    precioBaseUnitario = precioOriginalUnidad,
                    cantidad = Math.Abs(ip.qty),
                    codigo = ItemCode,
                    descuento = totalDescuento,
                    observacion = comentario,
                    unidad = "94",
                    impuesto = codImpuesto
                };


                // A line whose base works out to 0, such as a fully discounted line or a gift card
                // line, also sends its unit price as precioReferencia. For a gift card line that
                // is 0, and the gift card value replaces it below.
                if (subTotalSinIVA == 0)

                {
                    item1.precioReferencia = Convert.ToDecimal(precioOriginalUnidad); 
                }

                invTotal = invTotal + subTotal;


                if (ip.GiftCertificateNumber != null)
                {
                    item1.precioReferencia = giftcardValue;
                }

                // A shipping fee line with a zero unit price gets a reference price of 1, which
                // overrides the value set above.
                if (item1.codigo == "FEE_SHIPPING" && item1.precioBaseUnitario == 0)
                    item1.precioReferencia = 1;


                items.Add(item1);
            }

            // The invoice total is the sum of the line totals with tax, computed from the same
            // rounded numbers, so it matches the items sent.
            fact.total = Math.Round(invTotal, DECIMALES);
            fact.items = items;

            return fact;
        }
        #endregion

        #region Mapping NC
        /// <summary>
        /// Builds the credit-note payload for a return. It works like MapToInvoice but always sends
        /// the return's own invoice number, adds a reference to the original fiscal number, and
        /// turns every amount into an absolute value.
        /// </summary>
        public Objects.NCClarisa.NC MapToNotaCredito(Invoice invoice)
        {
            Objects.NCClarisa.NC CrNotaCredito = new Objects.NCClarisa.NC();

            string ambiente = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAAmbiente];

            string nit = "";
            if (ambiente == "pruebas")
            {
                nit = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUANIT_Dev];
            }
            else if (ambiente == "produccion")
            {
                nit = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUANIT_Pro];
            }


            // A normal return references the fiscal number of the first line that points back to
            // an original invoice line. A return from another store uses the invoice number that
            // was entered for it.
            string invoiceReference = "";
            if (!invoice.isOtherStoreReturn)
            {
                invoiceReference = invoice.details
                .Where(dets => dets.refInvoiceDetail != null)
                .Select(dets => dets.refInvoiceDetail.Invoice.FiscalDocumentNumber)
                .FirstOrDefault();
            }
            else
            {
                invoiceReference = invoice.refOtherStoreInvoiceNumber;
            }


            // A return marked as not referencing any invoice sends the fixed type
            // "SIN_REFERENCIA_FACTURA" and an empty reference. Otherwise the type is sent as null.
            if (invoice.NotReferencing)
            {
                CrNotaCredito.tipoDocumentoNC = "SIN_REFERENCIA_FACTURA";
                invoiceReference = "";
            }
            else
            {
                CrNotaCredito.tipoDocumentoNC = null;
            }

            CrNotaCredito.nit = nit;
            CrNotaCredito.numeroFacturaAsociada = invoiceReference;
            CrNotaCredito.numeroDocumentoComercial = invoice.invoiceNumber;
            // Sets the shared invoiceNumber field so the status query that follows looks up this
            // credit note.
            invoiceNumber = CrNotaCredito.numeroDocumentoComercial;
            CrNotaCredito.tipo = "DEVOLUCION_BIENES";

            if (_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseFulfilldate))
            {
                CrNotaCredito.fechaGeneracion = Convert.ToDateTime(invoice.fulfilledDate.ToString("yyyy-MM-ddTHH:mm:ss"));
            }
            else if (_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseTodayDate))
            {
                CrNotaCredito.fechaGeneracion = Convert.ToDateTime(CurrentTimeInColombiaCity().ToString("yyyy-MM-ddTHH:mm:ss"));
            }

            CrNotaCredito.fechaVencimiento = Convert.ToDateTime(CurrentTimeInColombiaCity().ToString("yyyy-MM-ddTHH:mm:ss"));
            CrNotaCredito.mediosPago = getMedioPago(invoice).TrimEnd(',');
            CrNotaCredito.observacion = "";
            CrNotaCredito.formaPago = "1";

            string addressCustomer = "";
            string cityCustomer = "";
            string emailCustomer = "";
            string personCustomer = "";
            string fullNameCustomer = "";
            if (invoice.customer.CustomerTypeAsInt == (int)Galtefen.Charm.Objects.Customers.CustomerType.PERSON)
            {
                personCustomer = "NATURALES";
                fullNameCustomer = invoice.customer.fullName;
            }
            else if (invoice.customer.CustomerTypeAsInt == (int)Galtefen.Charm.Objects.Customers.CustomerType.COMPANY)
            {
                personCustomer = "JURIDICAS";
                fullNameCustomer = invoice.customer.company;
            }

            if (invoice.customer != null)
            {
                // Unlike MapToInvoice, the city FiscalCode is not checked here and is copied as it
                // is.
                if (invoice.customer.primaryAddress != null)
                {
                    if (invoice.customer.primaryAddress.internationalAddress == false)
                    {
                        throw new Exception("La ciudad debe ser marcada como \"internacional\"");
                    }
                    if (String.IsNullOrEmpty(invoice.customer.primaryAddress.address1))
                    {
                        throw new Exception("No se ha proporcionado una dirección del cliente");
                    }
                    if (String.IsNullOrEmpty(invoice.customer.primaryAddress.cityInternational.name))
                    {
                        throw new Exception("No se ha proporcionado un departamento del cliente");
                    }
                    addressCustomer = invoice.customer.primaryAddress.address1;
                    cityCustomer = invoice.customer.primaryAddress.cityInternational.FiscalCode;
                }
                if (invoice.customer.email != null)
                {
                    emailCustomer = invoice.customer.email;
                }
            }

            Objects.NCClarisa.Cliente cliente = new Objects.NCClarisa.Cliente
            {
                nombreRazonSocial = fullNameCustomer,
                tipoIdentificacion = invoice.customer.customerIdDocumentType.FiscalCode,
                numIdentificacion = invoice.customer.ClientId,
                naturaleza = personCustomer,
                direccion = addressCustomer,
                ciudad = cityCustomer,
                telefono = "",
                email = emailCustomer,
            };
            CrNotaCredito.cliente = cliente;

            string codImpuesto = getImpuesto(invoice.GetTaxRate());

            IList<Objects.NCClarisa.Items> items = new List<Objects.NCClarisa.Items>();
            double invTotal = 0;

            // All lines are mapped here, including lines with quantity 0.
            foreach (InvoiceDetail ip in invoice.details)
            {

                decimal giftcardValue = 0;
                string descripcionItem = "";
                double precioOriginalUnidad = 0;
                double totalDescuento = 0;
                double subTotalSinIVA = 0;
                double subTotalIVA = 0;
                double subTotal = 0;
                string ItemCode = "";
                string comentario = "";

                if (ip.GiftCertificateNumber != null)
                {
                    descripcionItem = "Gift Card: " + ip.GiftCertificateNumber.ToString();
                    ItemCode = ip.GiftCertificateNumber.ToString();
                    giftcardValue = Convert.ToDecimal(Math.Abs(ip.listPrice));
                    codImpuesto = "EXCENTO";
                    comentario = "Anticipo de compra";
                }
                else
                {
                    codImpuesto = getImpuesto(invoice.GetTaxRate());
                    descripcionItem = ip.description ?? "";
                    if (descripcionItem == "")
                        descripcionItem = ip.product?.title ?? "";
                    if (descripcionItem.Length > 160)
                        descripcionItem = descripcionItem.Substring(0, 160);
                    ItemCode = ip.product.styleNumber;

                    // Math.Abs is applied because return lines may carry negative quantities or
                    // prices. For example, list price 50 and quantity -2 give a line amount of
                    // 100, a base of 100 with no discount, and a line total of 119 at a rate of
                    // 0.19.
                    precioOriginalUnidad = Math.Abs(Math.Round(Convert.ToDouble(ip.listPrice), DECIMALES));
                    double subTotalConIVA = Math.Abs(Math.Round(Convert.ToDouble(ip.listPrice) * ip.qty, DECIMALES));
                    totalDescuento = Math.Abs(Math.Round(Convert.ToDouble(ip.discountAmount) * ip.qty, DECIMALES));
                    subTotalSinIVA = Math.Abs(Math.Round((subTotalConIVA - totalDescuento), DECIMALES));
                    subTotalIVA = Math.Abs(Math.Round((subTotalSinIVA * Convert.ToDouble(invoice.GetTaxRate())), DECIMALES));
                    subTotal = Math.Abs(Math.Round(subTotalSinIVA + subTotalIVA, DECIMALES));
                }

                Objects.NCClarisa.Items item1 = new Objects.NCClarisa.Items
                {
                    nombreItemVenta = descripcionItem,
                    precioBaseUnitario = precioOriginalUnidad,
                    cantidad = Math.Abs(ip.qty),
                    codigo = ItemCode,
                    descuento = totalDescuento,
                    observacion = comentario,
                    unidad = "94",
                    impuesto = codImpuesto
                };

                if (subTotalSinIVA == 0)
                {
                    item1.precioReferencia = Convert.ToDecimal(precioOriginalUnidad);
                }

                invTotal = invTotal + subTotal;

                if (ip.GiftCertificateNumber != null)
                {
                    item1.precioReferencia = giftcardValue;
                }

                if (item1.codigo == "FEE_SHIPPING" && item1.precioBaseUnitario == 0)
                    item1.precioReferencia = 1;

                items.Add(item1);
            }

            // The total is also made absolute, so the credit note always sends a positive amount.
            CrNotaCredito.total = Math.Abs(Math.Round(invTotal, DECIMALES));
            CrNotaCredito.items = items;

            return CrNotaCredito;
        }
        #endregion

        /// <summary>
        /// Maps the invoice-wide tax rate to a tax code by exact decimal match: 0.05, 0.19 and 0
        /// have their own codes, and any other rate, for example 0.16, gives "SIN_IMPUESTO".
        /// </summary>
        private string getImpuesto(decimal tax)
        {
            switch (tax)
            {
                case 0.05M:
                    return "IVA_5";
                case 0.19M:
                    return "IVA_19";
                case 0M:
                    return "EXCENTO";
                default:
                    return "SIN_IMPUESTO";
            }
        }
        /// <summary>
        /// Builds a comma-separated list of payment-means codes, one per payment, in payment order
        /// and with duplicates kept. Two cash payments give "10,10,". Every type not listed,
        /// including gift certificates and store credit, gives "ZZZ".
        /// </summary>
        private string getMedioPago(Invoice invoice)
        {
            string medioPagoClarisa = "";
            foreach (InvoicePayment tp in invoice.payments)
            {
                // A tender whose system type renders as "0" has no named type of its own, so the
                // code is taken from its parent tender's type.
                if (tp.TenderType.SystemPaymentType.ToString() == "0")
                {
                    switch (tp.TenderType.Parent.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            medioPagoClarisa += "10,";
                            break;
                        case "Check":
                            medioPagoClarisa += "20,";
                            break;
                        case "DebitCard":
                            medioPagoClarisa += "49,";
                            break;
                        case "CreditCard":
                            medioPagoClarisa += "30,";
                            break;
                        case "GiftCertificate":
                        case "ExternalVoucher":
                        case "StoreCredit":
                        default:
                            medioPagoClarisa += "ZZZ,";
                            break;
                    }
                }
                else
                {
                    switch (tp.TenderType.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            medioPagoClarisa += "10,";
                            break;
                        case "Check":
                            medioPagoClarisa += "20,";
                            break;
                        case "DebitCard":
                            medioPagoClarisa += "49,";
                            break;
                        case "CreditCard":
                            medioPagoClarisa += "30,";
                            break;
                        case "GiftCertificate":
                        case "ExternalVoucher":
                        case "StoreCredit":
                        default:
                            medioPagoClarisa += "ZZZ,";
                            break;
                    }
                }
            }

            return medioPagoClarisa;
        }

        /// <summary>
        /// Looks up a document by commercial number only, using the first version of the status
        /// query. It records the URL and, on success, the raw reply in the shared fields, just as
        /// ConsultaEstadoV2 does.
        /// </summary>
        public Objects.ConsultaEstadoClarisa.Response ConsultaEstado(string numeroDocumentoComercial)
        {
            string ambiente = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAAmbiente];
            string auth = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUATemporalAPI];

            string nit = "";
            string url = "";
            if (ambiente == "pruebas")
            {
                nit = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUANIT_Dev];
                url = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAEstado_Dev];
            }
            else if (ambiente == "produccion")
            {
                nit = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUANIT_Pro];
                url = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAEstado_Pro];
            }

            Objects.ConsultaEstadoClarisa.Estado estado = new Objects.ConsultaEstadoClarisa.Estado
            {
                nit = nit,
                numeroDocumentoComercial = numeroDocumentoComercial
            };

            // The tax ID and the document number are joined into the query string as they are,
            // without URL encoding.
            string urlString = "?nit=" + nit + "&numeroDocumentoComercial=" + numeroDocumentoComercial;

            Objects.ConsultaEstadoClarisa.Response CRShares = new Objects.ConsultaEstadoClarisa.Response();
            try
            {
                // The URL is saved before the request, so it is recorded even when the call
                // throws. responseToConsulta is updated only when the reply arrives without an
                // HTTP error.
                sendToConsulta = url + urlString;

                HttpWebRequest req = WebRequest.Create(url + urlString) as HttpWebRequest;
                req.Timeout = 10000;
                req.Method = "GET";
                req.ContentType = "application/json; charset=utf-8";
                req.Headers.Add("Authorization", auth);

                Stream stream = (req.GetResponse() as HttpWebResponse).GetResponseStream();
                using StreamReader streamReader = new StreamReader(stream);

                string result = streamReader.ReadToEnd();
                Objects.ConsultaEstadoClarisa.Response resConsulta = JsonConvert.DeserializeObject<Objects.ConsultaEstadoClarisa.Response>(result);

                responseToConsulta = result;

                return resConsulta;

            }
            catch (WebException ex)
            {

                // Only errors that have a response body come back as a Response object. Errors
                // without a response are rethrown.
                if (ex.Response == null) throw;
                Stream erroResponseStream = ex.Response.GetResponseStream();
                using StreamReader errorReader = new StreamReader(erroResponseStream);
                string errorResult = errorReader.ReadToEnd();

                return JsonConvert.DeserializeObject<Objects.ConsultaEstadoClarisa.Response>(errorResult);

            }

        }
        /// <summary>
        /// Status query used by the generation flow. It identifies the document by tax ID, number
        /// and type code ("01" for invoices and "02" for credit notes from the switch), and its
        /// result decides whether a post is needed.
        /// </summary>
        public Objects.ConsultaEstadoClarisaV2.Response ConsultaEstadoV2(string numeroDocumentoComercial, string tipoDocumento)
        {
            string ambiente = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAAmbiente];
            string auth = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUATemporalAPI];
            string nit = "";
            string url = "";
            if (ambiente == "pruebas")
            {
                nit = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUANIT_Dev];
                url = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAEstado_Dev];
            }
            else if (ambiente == "produccion")
            {
                nit = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUANIT_Pro];
                url = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceColombiaRUAEstado_Pro];
            }

            Objects.ConsultaEstadoClarisaV2.Estado estado = new Objects.ConsultaEstadoClarisaV2.Estado
            {
                nit = nit,
                tipoDocumento = tipoDocumento,
                numeroDocumento = numeroDocumentoComercial
            };

            // The query string carries the tax ID, document number and type. An empty type, which
            // happens for invoice types without a mapping, is sent as an empty parameter.
            string urlString = "?nit=" + nit + "&numeroDocumento=" + numeroDocumentoComercial + "&tipoDocumento=" + tipoDocumento;

            Objects.ConsultaEstadoClarisaV2.Response CRShares = new Objects.ConsultaEstadoClarisaV2.Response();
            try
            {
                // Stored so the fiscal record can show what was queried when the document already
                // exists remotely.
                sendToConsulta = url + urlString;

                HttpWebRequest req = WebRequest.Create(url + urlString) as HttpWebRequest;
                req.Timeout = 10000;
                req.Method = "GET";
                req.ContentType = "application/json; charset=utf-8";
                req.Headers.Add("Authorization", auth);

                Stream stream = (req.GetResponse() as HttpWebResponse).GetResponseStream();
                using StreamReader streamReader = new StreamReader(stream);

                string result = streamReader.ReadToEnd();
                Objects.ConsultaEstadoClarisaV2.Response resConsulta = JsonConvert.DeserializeObject<Objects.ConsultaEstadoClarisaV2.Response>(result);

                // The raw text, not the parsed object, is kept, so DataReceived records exactly
                // what the API returned.
                responseToConsulta = result;

                return resConsulta;

            }
            catch (WebException ex)
            {

                if (ex.Response == null) throw;
                Stream erroResponseStream = ex.Response.GetResponseStream();
                using StreamReader errorReader = new StreamReader(erroResponseStream);
                string errorResult = errorReader.ReadToEnd();

                return JsonConvert.DeserializeObject<Objects.ConsultaEstadoClarisaV2.Response>(errorResult);

            }

        }
        /// <summary>
        /// Converts the current UTC time to the Windows time zone "SA Pacific Standard Time". Every
        /// generation, due and posting date in this class comes from here.
        /// </summary>
        public static DateTime CurrentTimeInColombiaCity()
        {
            DateTime reference = DateTime.UtcNow;
            TimeZoneInfo colombiaZone = TimeZoneInfo.FindSystemTimeZoneById("SA Pacific Standard Time");
            return TimeZoneInfo.ConvertTime(reference, TimeZoneInfo.Utc, colombiaZone);
        }

        /// <summary>
        /// Returns a fixed configuration: enabled, automatic generation, the invoice must be
        /// fulfilled first, and one destination "CO" with an empty Gid. Nothing is awaited, so the
        /// task completes at once.
        /// </summary>
        public async Task<FiscalDocumentGenerationServiceConfig> GetConfig()
        {
            return new FiscalDocumentGenerationServiceConfig()
            {
                CharmInvoiceMustBeFulfilled = true,
                AutoGenerateFiscalDocument = true,
                Enabled = true,
                Destinations = new[]
                {
                    new FiscalDocumentGenerationDestination()
                    {
                        Description = "CO",
                        Gid = Guid.Empty
                    }
                }
            };
        }
    }
}
