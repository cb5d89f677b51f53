/*
 * Builds a fiscal document for a stored invoice in the ComprobantePanama shape, posts it as JSON
 * to a remote invoicing service, and records the outcome on the invoice and its
 * CharmInvoiceFiscalDocument record. GenerateFiscalDocumentForInvoice takes a machine-wide named
 * mutex and then runs the internal routine. That routine validates the customer, maps the invoice
 * through MapToInvoice and its helpers, sends it with SendInvoice, and lets ProcessResponse apply
 * the result. When the service returns a non-zero result code, ProcessResponse tries to recover an
 * already issued document by its CUFE through ConsultaCUFEEdo, ConsultaCUFE and ReadXML. The
 * receptor code kept in the iTipoRec field during validation is read later by the mapping helpers,
 * so these steps must run in that order within one call. Endpoints, credentials and issuer data
 * all come from system settings.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.Charm.Common.TaxCalculation;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Collections;
using System.Xml;
using System.Xml.Linq;
using System.Diagnostics;
using Galtefen.Charm.Common;
using Galtefen.JSMS.Business.FiscalDocuments.Services;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Panama
{
    /// <summary>
    /// Acts as both the generation service and its own configuration provider. The iTipoRec field
    /// holds per-call state, so concurrent generations on one instance depend on the mutex taken in
    /// GenerateFiscalDocumentForInvoice.
    /// </summary>
    public class PanamaGeneratingService : IFiscalDocumentGeneratingService, IFiscalDocumentConfigProvider
    {
        /// <summary>
        /// Serves two purposes: it is the exception text when a call returns an empty body, and it
        /// is the error stored when ProcessResponse receives no response object.
        /// </summary>
        private const string SITECK_EMPTY = "siteck response EMPTY";

        /// <summary>
        /// Serves as the description of the only configuration destination, and as the receptor
        /// country cPaisRec in every document.
        /// </summary>
        public const string PANAMA_FISCAL_CODE = "PA";

        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        private IAppSession _appSession;
        private ISettingsCoordinator _settingsCoordinator;
        private ITaxCalculator _taxCalculator;

        /// <summary>
        /// Holds the receptor code of the customer being processed. Validation clears and sets it,
        /// and ToItem, GetReceptorData and the Is/UbiRequired checks read it afterwards.
        /// </summary>
        private string iTipoRec;

        /// <summary>
        /// Used only by GetNroDF, and only when the fiscal numbering setting is on.
        /// </summary>
        private IFiscalDocumentNumberingService _numberingService;

        public PanamaGeneratingService(IAppSession appSession, ISettingsCoordinator settings, IFiscalDocumentNumberingService numberingService, ITaxCalculator taxCalculator)
        {
            _appSession = appSession;
            _settingsCoordinator = settings;
            _taxCalculator = taxCalculator;
            _numberingService = numberingService;
        }

        public string Name => "Siteck panama Invoicing";

        /// <summary>
        /// Tells the host how to drive this provider: the invoice must be fulfilled first,
        /// documents are generated automatically, and the enabled flag comes from a system setting
        /// that defaults to false. The single destination has Guid.Empty and the country code as
        /// its description. Nothing is awaited, so the task completes synchronously.
        /// </summary>
        public async Task<FiscalDocumentGenerationServiceConfig> GetConfig()
        {
            var config = new FiscalDocumentGenerationServiceConfig();
            config.CharmInvoiceMustBeFulfilled = true;
            config.AutoGenerateFiscalDocument = true;

            config.Enabled = _settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfacePanamaSiteckEnabled, false);

            config.Destinations = new FiscalDocumentGenerationDestination[] { new FiscalDocumentGenerationDestination { Description = PANAMA_FISCAL_CODE, Gid = Guid.Empty } };

            return config;
        }

        /// <summary>
        /// This provider produces no receipts; every call throws NotSupportedException.
        /// </summary>
        public FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// No closeout is done here; the result is null for any location.
        /// </summary>
        public Guid? CloseoutLocation(Guid locationGid) => null;

        /// <summary>
        /// Serializes generation. The mutex is named, so it is shared by every process on the
        /// machine that opens the same name, not just by this instance. This matters because the
        /// internal routine stores the receptor code in a field and may draw document numbers. A
        /// caller that cannot get the lock within 30 seconds receives an error result, and nothing
        /// is sent.
        /// </summary>
        public FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms,
            FiscalDocumentGenerationStatus status)
        {
            using (Mutex objMutex = new Mutex(false, "Charm-PanamaFiscalDocumentGenerating"))
            {
                _logger.Info("Waiting for lock");

                bool gotLock = false;
                try
                {
                    // WaitOne(30000) waits up to 30,000 milliseconds and returns false on timeout.
                    gotLock = objMutex.WaitOne(30000);
                }
                catch (AbandonedMutexException)
                {
                    //If a thread dies while holding the mutex, the next thread to get it has this exception thrown.
                    gotLock = true;
                }

                if (!gotLock)
                {
                    _logger.Info("Unable to aquire lock");
                    return FiscalJobResults.Error("Unable to aquire lock.");
                }

                // The release sits in finally, so an exception from the internal routine still
                // frees the lock. ReleaseMutex must run on the acquiring thread, which holds here
                // because the work runs synchronously on it.
                try
                {
                    _logger.Info($"Calling Generate Fiscal ");

                    var sw = Stopwatch.StartNew();
                    var r = InternalGenerateFiscalDocumentForInvoice(parms, status);
                    _logger.Info($"Returns in {sw.ElapsedMilliseconds}");
                    return r;
                }
                finally
                {
                    objMutex.ReleaseMutex();
                }



            }

        }

        /// <summary>
        /// Encodes the text with the source encoding, converts those bytes to the destination
        /// encoding, and decodes them with it. Characters the destination cannot represent go
        /// through that encoding's fallback. A name unknown to Encoding.GetEncoding makes it throw
        /// ArgumentException.
        /// </summary>
        protected string StringEncodingConvert(string strText, string strSrcEncoding, string strDestEncoding)
        {
            System.Text.Encoding srcEncodingFormat = System.Text.Encoding.GetEncoding(strSrcEncoding);
            System.Text.Encoding dstEncodingFormat = System.Text.Encoding.GetEncoding(strDestEncoding);
            byte[] orgStrBytes = srcEncodingFormat.GetBytes(strText);
            byte[] dstStrBytes = System.Text.Encoding.Convert(srcEncodingFormat, dstEncodingFormat, orgStrBytes);
            return dstEncodingFormat.GetString(dstStrBytes);
        }


        /// <summary>
        /// Runs inside one unit of work: it loads the invoice, checks that it can be fiscalized,
        /// maps and sends it, and commits only after a successful response. Validation failures
        /// return an error without committing. Any exception, including the one raised when
        /// ProcessResponse fails, is caught at the end, logged on the invoice and committed on a
        /// best-effort basis. The error text and log therefore persist while the caller still gets
        /// an error result.
        /// </summary>
        private FiscalJobResults InternalGenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                Invoice invoice = null;

                try
                {
                    // StatusText is shared with the caller through the status object and reports
                    // progress as the steps advance.
                    status.StatusText = "Procesando";

                    invoice = uow.Query<Invoice>().FirstOrDefault(i => i.gid == parms.InvoiceGid);

                    // Gift card purchases are handled before the null check and never reach the
                    // service. They are marked as needing no fiscal document, posted, committed
                    // and reported as success.
                    if (invoice != null && invoice.invoiceType == Invoice.InvoiceType.GiftCardPurchase)
                    {
                        invoice.FiscalDocumentGenerated = false;
                        invoice.IsFiscalRequired = false;
                        invoice.CheckAndPostInvoice(false);

                        status.StatusText = $"Guardando cambios";
                        uow.CommitChanges();

                        return FiscalJobResults.Success();
                    }

                    if (invoice == null)
                    {
                        return FiscalJobResults.Error($"No existe la factura");
                    }

                    // The checks below return at the first failure, so a customer missing several
                    // pieces of data only sees the first problem.
                    if (!invoice.IsReadyForFiscalDocument())
                        return FiscalJobResults.Error($"La factura no está lista para ser fiscalizada");

                    // A previously generated invoice is rejected unless the resend setting is on;
                    // with it on, the existing record is reused below and overwritten.
                    if (invoice.FiscalDocumentGenerated && !_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceAllowResending, false))
                        return FiscalJobResults.Error("La factura fiscal ya fue generada anteriormente");

                    if (invoice.customer == null)
                    {
                        return FiscalJobResults.Error("No hay un cliente asociado a la factura");
                    }

                    iTipoRec = null;
                    if (invoice.customer.CustomerTaxType != null)
                    {
                        // iTipoRec is instance state. It is set here and read later by the mapping
                        // helpers, which is one reason generation runs under the lock. It is
                        // cleared first, so a customer with no tax type is caught just below.
                        iTipoRec = invoice.customer.CustomerTaxType.FiscalCode;
                    }

                    if (string.IsNullOrEmpty(iTipoRec))
                    {
                        return FiscalJobResults.Error("Debe proporcionar Tipo receptor al cliente");
                    }

                    // UbiRequired is true only for receptor codes 01 and 03. Only those codes
                    // demand the verification digit in secondaryClientId, a primary address, and a
                    // country with a fiscal code.
                    if (string.IsNullOrEmpty(invoice.customer.secondaryClientId) && UbiRequired(iTipoRec))
                    {
                        return FiscalJobResults.Error("Debe ingresar el digito validar del cliente");
                    }

                    if (invoice.customer.primaryAddress == null && UbiRequired(iTipoRec))
                    {
                        return FiscalJobResults.Error("Debe ingresar una direccion al cliente");
                    }

                    // This reads the first address flagged IsPrimary in customer.addresses, which
                    // is looked up separately from the primaryAddress property checked above.
                    var customerAddress = _getCustomerAddress(invoice.customer);

                    if (UbiRequired(iTipoRec) && customerAddress.country == null)
                    {
                        return FiscalJobResults.Error("Favor de indicar un pais en la dirección del cliente");
                    }

                    if (UbiRequired(iTipoRec) && string.IsNullOrEmpty(customerAddress.country.FiscalCode))
                    {
                        return FiscalJobResults.Error("El código fiscal del país del cliente no es válido.");
                    }

                    // For codes 01 and 03, the address's country, province, city and municipality
                    // must match a stored allowed combination. getCustomerAddress later relies on
                    // this when it reads the combination's FiscalCode.
                    if (UbiRequired(iTipoRec) && !IsExtranjero(iTipoRec) && GetAllowedCombination(invoice.customer) == null)
                    {
                        return FiscalJobResults.Error("La dirección del cliente no es válida");
                    }

                    // An existing fiscal record for the invoice is reused, so a resend overwrites
                    // its data; otherwise a new record is created from the invoice.
                    var charmFactura = uow.Query<CharmInvoiceFiscalDocument>().FirstOrDefault(i => i.Invoice.id == invoice.id);

                    if (charmFactura == null)
                    {
                        charmFactura = CharmInvoiceFiscalDocument.NewFiscalDocumentFromInvoice(invoice);
                    }

                    // The inner catch copies the exception message into the record before
                    // rethrowing, so the outer catch commits that message together with the
                    // invoice log.
                    try
                    {
                        ComprobantePanama comprobante = null;
                        // The switch compares the enum name as text. Sale and Layaway map as an
                        // invoice and Return maps as a credit note. Any other type leaves
                        // comprobante null, so nothing is sent, and the method still commits and
                        // returns success.
                        switch (invoice.invoiceType.ToString())
                        {
                            case "Sale":
                            case "Layaway":
                                comprobante = MapToInvoice(invoice, uow);
                                break;
                            case "Return":
                                comprobante = MapToNotaCredito(invoice, uow);
                                break;
                        }

                        // An environment setting of exactly "pruebas" sets iAmb to 2; any other
                        // value sets 1.
                        var ambiente = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckAmbiente];
                        var laUrl = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckURL];

                        if (comprobante != null && ambiente == "pruebas")
                        {
                            comprobante.rFE.gDGen.iAmb = "2";
                        }
                        else if (comprobante != null)
                        {
                            comprobante.rFE.gDGen.iAmb = "1";
                        }

                        if (comprobante != null)
                        {
                            // The same JSON string is logged on the invoice, stored in DataSent
                            // and posted, so the log and the record show exactly what was
                            // transmitted.
                            var comprobanteJSON = Newtonsoft.Json.JsonConvert.SerializeObject(comprobante);
                            invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Requesting Fiscal Document");
                            invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "TicketData = " + comprobanteJSON);

                            status.StatusText = "Sending data to Siteck";
                            charmFactura.DataSent = comprobanteJSON;

                            // SendInvoice throws on a transport error or an empty body, and
                            // otherwise returns the parsed response. A false result from
                            // ProcessResponse becomes an exception carrying the error text that
                            // ProcessResponse stored.
                            if (!ProcessResponse(SendInvoice(comprobanteJSON, charmFactura, laUrl), charmFactura, invoice, comprobante))
                            {
                                throw new Exception(charmFactura.ErrorMessage);
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        charmFactura.ErrorMessage = err.Message;
                        throw;
                    }

                    status.StatusText = $"Guardando cambios";
                    // This is the only commit on the success path, so every change made by
                    // ProcessResponse is saved here in one step.
                    uow.CommitChanges();

                    return FiscalJobResults.Success();
                }
                catch (Exception ex)
                {
                    // This catch receives validation-independent failures: transport errors, parse
                    // errors and rejected documents.
                    var errorMsg = ex.Message;
                    if (invoice != null)
                    {
                        invoice.AddLogMessage(InvoiceLog.LogEntryType.letError, "Exception " + errorMsg);
                        //and save unit of work to persist changes
                        try { uow.CommitChanges(); } catch (Exception) { }
                    }
                    // The caller sees the message prefixed with "Exception: ", whether or not the
                    // commit above succeeded.
                    return FiscalJobResults.Error("Exception: " + errorMsg);
                }
            }
        }

        /// <summary>
        /// Produces the emission timestamp. It takes the current UTC time minus five minutes,
        /// converts it with the Windows zone ID SA Pacific Standard Time, and appends a literal
        /// -05:00 instead of the zone's computed offset. For example, 15:00 UTC becomes 14:55 UTC,
        /// then 09:55 local, written as T09:55:00-05:00. FindSystemTimeZoneById throws
        /// TimeZoneNotFoundException when the host does not define that ID.
        /// </summary>
        public static string CurrentTimeInPanamaCityAsString()
        {
            DateTime utcTime = DateTime.UtcNow.AddMinutes(-5);

            TimeZoneInfo timeZonePanama = TimeZoneInfo.FindSystemTimeZoneById("SA Pacific Standard Time");
            DateTime timePanama = TimeZoneInfo.ConvertTime(utcTime, TimeZoneInfo.Utc, timeZonePanama);

            return timePanama.ToString("yyyy-MM-ddTHH:mm:ss-05:00");
        }

        /// <summary>
        /// The error body is expected to be a JSON object whose MsgRes property holds a JSON array
        /// serialized as a string, so it is deserialized twice: first to GlobalError, then MsgRes
        /// to ResponseError[]. Any failure, including null input or a null MsgRes, is swallowed and
        /// yields null. ProcessResponse treats null as having no detailed errors.
        /// </summary>
        protected virtual ResponseError[] EvalErrorMessages(string error)
        {
            ResponseError[] errorSiteck = null;
            try
            {
                var res = Newtonsoft.Json.JsonConvert.DeserializeObject<GlobalError>(error);
                error = error.Replace(@"\""", "\"");
                errorSiteck = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseError[]>(res.MsgRes);
            }
            catch
            {
            }

            return errorSiteck;
        }

        /// <summary>
        /// Takes the text between the first and second '=', removes the literal marker
        /// FECHA_FACTURA, and trims the rest. For example, "X=abc FECHA_FACTURA" yields "abc". Null
        /// or empty input, or text without '=', yields null.
        /// </summary>
        protected string GetCUFE(string extra)
        {
            if (String.IsNullOrEmpty(extra))
                return null;

            var data = extra.Split('=');
            if (data.Length < 2)
                return null;

            return data[1].Replace("FECHA_FACTURA", "").Trim();

        }

        /// <summary>
        /// Applies a send result to the invoice and its fiscal record, and returns whether a
        /// document now exists. A result code of "0" is success and the response is used directly.
        /// Any other code is treated as a rejection that may still match a document already issued;
        /// the method looks that document up by CUFE and, if it finds one, uses its XML, QR and
        /// emission time as if the send had succeeded. It returns false, with ErrorMessage set,
        /// when no response or no recovered document is available.
        /// </summary>
        protected bool ProcessResponse(SiteckResponseWS response, CharmInvoiceFiscalDocument charmFactura, Invoice invoice, ComprobantePanama comprobante)
        {
            DateTime? ejecucion = null;
            SiteckResponseWS response2 = null;
            var secondResponse = false;

            if (response == null)
            {
                charmFactura.ErrorMessage = SITECK_EMPTY;
                return false;
            }

            if (response.codigo_mf_numero != "0")
            {
                // Only the first rejection's CUFE_ERROR is kept, so later retries of the same
                // invoice keep querying that value.
                if (string.IsNullOrEmpty(invoice.tempFiscalDocumentNumber))
                {
                    invoice.tempFiscalDocumentNumber = response.CUFE_ERROR;
                }

                // buscar por error 1002 y consultar con el cufe ese
                // recpretar el error para ver si existe la factura con el cufe
                var errors = EvalErrorMessages(charmFactura.DataReceived);
                // EvalErrorMessages reparses the raw body that SendInvoice stored in DataReceived.
                // ErrorMessage is rebuilt from each error's extra text, one line per error.
                if (errors != null && errors.Count() > 0)
                {
                    charmFactura.ErrorMessage = "";
                    foreach (var errorSiteck in errors)
                    {
                        if (!string.IsNullOrEmpty(errorSiteck.extra))
                        {
                            charmFactura.ErrorMessage += errorSiteck.extra + Environment.NewLine;
                        }

                        // Error code 1002 carries the CUFE of a matching earlier document in its
                        // extra text. The first such CUFE confirmed by a query ends the loop, so
                        // the extra text of any remaining errors is not appended.
                        if (errorSiteck.codigo == "1002")
                        {
                            invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Cufe por consulta(extra) = " + errorSiteck.extra);

                            var prevCufe = GetCUFE(errorSiteck.extra);

                            invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Cufe por consulta(duplicado) = " + prevCufe);

                            if (!String.IsNullOrEmpty(prevCufe))
                            {
                                response2 = ConsultaCUFE(invoice, prevCufe);

                                invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Response Consulta CUFE API");

                                invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, response2 != null ? Newtonsoft.Json.JsonConvert.SerializeObject(response2) : "");

                                if (response2 != null)
                                {
                                    secondResponse = true;
                                    break;
                                }
                            }
                        }

                    }

                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, Newtonsoft.Json.JsonConvert.SerializeObject(errors));
                }
                else
                {
                    charmFactura.ErrorMessage = "Error detected by the provider";
                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, charmFactura.DataReceived);
                }



                // Without a confirmed 1002 match, the CUFE saved from the first rejection is
                // queried instead; ConsultaCUFE returns null when that value is empty.
                if (!secondResponse)
                {
                    response2 = ConsultaCUFE(invoice, invoice.tempFiscalDocumentNumber);
                }

                // Returning false here leaves ErrorMessage as built above, and the caller throws
                // it as the exception message.
                if (response2 == null)
                {
                    return false;
                }

                invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Cufe por consulta = " + Newtonsoft.Json.JsonConvert.SerializeObject(response2));
                // Only xml, QR and CUFE are copied over. codigo_mf_numero stays non-zero, and the
                // code below uses that to tell that the data was recovered.
                response.xml = response2.xml;
                response.QR = response2.QR;
                response.CUFE = response2.CUFE;

                // ejecucion is the emission time with its -05:00 suffix already removed by
                // ReadXML, so DateTime.Parse reads it as an unspecified local time.
                ejecucion = DateTime.Parse(response2.ejecucion);
                charmFactura.DataReceived = response2.MsgRes;
            }

            invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Received = " + charmFactura.DataReceived);
            // response.xml must be valid base64. Convert.FromBase64String throws on null or
            // malformed text, and that exception reaches the caller's catch.
            charmFactura.Xml = Convert.FromBase64String(response.xml);

            invoice.FiscalDocumentGenerated = true;
            // The fiscal number is the one sent in this request, unless the data came from a
            // document issued earlier, whose own number is read from its XML.
            var nroDF = comprobante.rFE.gDGen.dNroDF;
            if (response.codigo_mf_numero != "0")
            {
                // ReadNroDF returns null when the XML has no dNroDF, in which case the number sent
                // in this request is kept.
                nroDF = ReadNroDF(charmFactura.Xml) ?? nroDF;
            }
            invoice.FiscalDocumentNumber = nroDF;
            invoice.FiscalDocumentNumberConcatenated = response.QR;
            invoice.QrCodeData = response.QR;
            // The generation date is the recovered emission time when there is one, and the local
            // time now otherwise.
            invoice.FiscalDocumentGenerationDate = !ejecucion.HasValue ? DateTime.Now : ejecucion;
            invoice.FiscalDocumentObjectId = response.CUFE;

            charmFactura.ErrorMessage = "";
            charmFactura.IsPosted = true;
            charmFactura.FiscalNumber = nroDF;

            invoice.CheckAndPostInvoice(true);

            return true;
        }

        /// <summary>
        /// Posts the document as a form field named json alongside modo=JSON; UploadValues sends it
        /// as application/x-www-form-urlencoded. The raw body is stored in DataReceived before
        /// parsing so that EvalErrorMessages can reparse a rejection. Network failures surface as
        /// WebException, and an empty body throws with the SITECK_EMPTY text.
        /// </summary>
        public SiteckResponseWS SendInvoice(string comprobanteJSON, CharmInvoiceFiscalDocument charmFactura, string laUrl)
        {
            _logger.Debug("Sending JSON " + comprobanteJSON);

            SiteckResponseWS siteckResponse = new SiteckResponseWS();
            WebClient client = new WebClient();
            client.Encoding = Encoding.UTF8;

            NameValueCollection postData = new NameValueCollection();

            string url = laUrl; //server siteck
            postData["modo"] = "JSON"; // Enviar en formato JSON
            postData["json"] = comprobanteJSON; // data! Nota: Aste es un stream, enviar entero!

            byte[] responsebytes = client.UploadValues(url, "POST", postData);
            // The body is decoded as UTF-8, the same as the request encoding.
            var respone = Encoding.UTF8.GetString(responsebytes);

            _logger.Debug("Received " + respone);

            if (String.IsNullOrEmpty(respone))
            {
                throw new Exception(SITECK_EMPTY);
            }

            charmFactura.DataReceived = respone;
            // A body containing the JSON literal null deserializes to null, which ProcessResponse
            // reports as SITECK_EMPTY.
            siteckResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<SiteckResponseWS>(respone);
            return siteckResponse;
        }

        /// <summary>
        /// Credit notes use the same mapping. The invoice type produces the differences through
        /// GetTipoDocumento, GetNatOp and GetNroDF, which give 06, 11 and the C key for Return.
        /// </summary>
        public ComprobantePanama MapToNotaCredito(Invoice invoice, UnitOfWork uow)
        {
            return MapToInvoice(invoice, uow);
        }

        /// <summary>
        /// The certificate and its password come from settings. The method is virtual, so a
        /// subclass can supply them another way.
        /// </summary>
        protected virtual Conf GetConf()
        {
            return new Conf()
            {
                cer = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckCertificado],
                pass = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckClaveCertificado],
            };
        }

        /// <summary>
        /// The service user, password and QR value come from settings, and a subclass can override
        /// where they come from.
        /// </summary>
        protected virtual PAC GetPac()
        {
            return new PAC()
            {
                usuario = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckUsuario],
                pass = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckContrasena],
                QR = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckQR],
            };
        }



        /// <summary>
        /// Assembles the whole request: credentials, header, one item per invoice detail, and
        /// totals. GetNroDF runs here, so with fiscal numbering on, every call asks the numbering
        /// service for a number. dFechaEm is the current time rather than the invoice time, and
        /// dSeg is a fresh random number. CustomerTaxType is dereferenced directly; generation has
        /// already rejected customers without one.
        /// </summary>
        public ComprobantePanama MapToInvoice(Invoice invoice, UnitOfWork uow)
        {



            ComprobantePanama t = new ComprobantePanama();
            t.conf = this.GetConf();
            t.PAC = GetPac();

            t.rFE = new Rfe { dVerForm = "1.00" };
            var customerAddress = _getCustomerAddress(invoice.customer);

            t.rFE.gDGen = new Gdgen
            {
                iTpEmis = "01",
                iDoc = GetTipoDocumento(invoice, IsExtranjero(invoice.customer.CustomerTaxType.FiscalCode)),
                dNroDF = GetNroDF(invoice).ToString(),
                dPtoFacDF = GetPtFacDF(invoice),
                dSeg = GetdSeg(invoice),
                dFechaEm = CurrentTimeInPanamaCityAsString(),
                iNatOp = GetNatOp(invoice),
                iTipoOp = "1",
                iDest = "1",
                dEnvFE = "1",
                iFormCAFE = GetFormCAFE(invoice),
                iEntCAFE = GetEntCAFE(invoice),
                iProGen = "1",
                iTipoTranVenta = "1",
                gEmis = GetDataEmisor(invoice),
                gDatRec = GetReceptorData(invoice, customerAddress != null ? customerAddress.country : null)
            };

            List<Gitem> items = new List<Gitem>();
            // Items are numbered from 1 in the order of invoice.details, and ToItem pads the
            // number to three digits, so the fourth item is 004.
            int secItem = 1;
            foreach (InvoiceDetail detail in invoice.details)
            {
                items.Add(ToItem(secItem++, invoice, detail));
            }

            t.rFE.gItem = items.ToArray();
            // Totals are derived from the mapped items, so they reflect any per-item values
            // recalculated to six decimals.
            t.rFE.gTot = GetTotal(invoice, items);

            return t;

        }

        /// <summary>
        /// ToList runs the query while the given session is open, so the results exist before
        /// GetTotal disposes its unit of work.
        /// </summary>
        public virtual IEnumerable<InvoicePayment> GetInvoicePayments(Session session, int id)
        {
            return session.Query<Galtefen.JSMS.Business.Model.InvoicePayment>()
                .Where(i => i.Invoice.id == id).ToList();
        }

        /// <summary>
        /// Builds the totals block from the mapped items rather than from the invoice lines, so the
        /// totals equal the sum of the item strings. Amounts are made absolute, so returns report
        /// positive values. The difference between the item total and the invoice total is folded
        /// into the first payment group, which makes the payments add up to the item total.
        /// </summary>
        protected Gtot GetTotal(Invoice invoice, List<Gitem> items)
        {
            IEnumerable<Galtefen.JSMS.Business.Model.InvoicePayment> invoicePayments = null;

            using (var uow = _appSession.BeginUnitOfWork())
            {
                invoicePayments = GetInvoicePayments(uow, invoice.id);
            }

            var gtot = new Gtot();

            // Example: items of 21.40 and 10.70 give 32.10. With an invoice total of -32.09, the
            // change is 32.10 - 32.09 = 0.01.
            var dValTotItem = Math.Abs(Math.Round(items.Sum(x => Convert.ToDecimal(x.gPrecios.dValTotItem)), 2));
            decimal change = dValTotItem - Math.Abs(invoice.total);

            gtot.dTotNeto = Math.Abs(Math.Round((invoice.subTotal), 2)).ToString();
            gtot.dTotITBMS = Math.Abs(Math.Round(items.Sum(x => Convert.ToDecimal(x.gITBMSItem.dValITBMS)), 2)).ToString();
            gtot.dTotGravado = Math.Abs(Math.Round(items.Sum(x => Convert.ToDecimal(x.gITBMSItem.dValITBMS)), 2)).ToString();
            gtot.dVTot = dValTotItem.ToString();
            gtot.dTotRec = dValTotItem.ToString();
            gtot.dVTotItems = dValTotItem.ToString();
            gtot.dTotDesc = null;
            gtot.dVuelto = null;

            gtot.iPzPag = "1";
            // Padded to three digits, so 7 lines give 007. It counts invoice.details, the same
            // list that MapToInvoice iterates.
            gtot.dNroItems = invoice.details.Count.ToString().PadLeft(3, '0');

            // With no payments, gFormaPago stays unset.
            if (invoicePayments != null && invoicePayments.Count() > 0)
            {
                var formapago = new List<Gformapago>();

                // Payments are grouped by tender type id in order of first appearance. Each group
                // becomes one entry carrying its rounded absolute sum.
                var groups = invoicePayments.GroupBy(pp => pp.TenderType.id);
                int i = 0;
                foreach (var group in groups)
                {
                    var medioPago = CodigoMedioPago(group.First().TenderType.id);
                    decimal amount = Math.Abs(Math.Round(group.Sum(pp => pp.amount), 2));

                    // Only the first group absorbs the change. With cash 20.00 first, then card
                    // 12.09, and change 0.01, cash becomes 20.01 and card stays 12.09.
                    if (i == 0)
                    {
                        amount += change;
                    }

                    formapago.Add(new Gformapago
                    {
                        iFormaPago = medioPago.Item1,
                        dFormaPagoDesc = medioPago.Item1 == "99" ? medioPago.Item2 : null,
                        dVlrCuota = Math.Abs(Math.Round(amount, 2)).ToString(),

                    });
                    i++;
                }

                gtot.gFormaPago = formapago.ToArray();
            }

            gtot.gPagPlazo = new Gpagplazo[] {
                            new Gpagplazo
                            {
                                dSecItem = "01",
                                dFecItPlazo = invoice.createdTime.ToString("yyyy-MM-ddTHH:mm:sszzz"),
                                dValItPlazo = dValTotItem.ToString()
                            }
                        };
            gtot.gPagPlazo = null; // opcional, se debe dejar nulo
            return gtot;
        }

        /// <summary>
        /// Maps a tender type id to the (code, description) pair written in the switch. Id 8 and
        /// any id not listed give 99 with Desconocido.
        /// </summary>
        protected (string, string) CodigoMedioPago(int id)
        {
            string fiscalCode = "";
            string fiscalDescription = "";

            switch (id)
            {
                case 5:
                case 20:
                case 22:
                    fiscalCode = "01";
                    fiscalDescription = "Crédito";
                    break;
                case 1:
                case 3:
                    fiscalCode = "02";
                    fiscalDescription = "Efectivo";
                    break;
                case 7:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 21:
                    fiscalCode = "03";
                    fiscalDescription = "Tarjeta Crédito";
                    break;
                case 6:
                case 9:
                case 10:
                case 11:
                    fiscalCode = "04";
                    fiscalDescription = "Tarjeta Débito";
                    break;
                case 4:
                case 23:
                case 24:
                    fiscalCode = "07";
                    fiscalDescription = "Tarjeta de Regalo";
                    break;
                case 2:
                    fiscalCode = "09";
                    fiscalDescription = "Cheque";
                    break;
                case 8:
                    fiscalCode = "99";
                    fiscalDescription = "Desconocido";
                    break;
                default:
                    fiscalCode = "99";
                    fiscalDescription = "Desconocido";
                    break;

            }

            return (fiscalCode, fiscalDescription);
        }

        /// <summary>
        /// Maps one invoice detail to an item. The description prefers the detail's own text, falls
        /// back to the product title, and is cut to 160 characters. A detail with a gift
        /// certificate number is described by that number and flagged, so its price carries no tax.
        /// The prices and tax written to the item come from GetPreciosAndITBMSFor.
        /// </summary>
        protected Gitem ToItem(int sec, Invoice invoice, InvoiceDetail detail)
        {
            var item = new Gitem();
            item.dSecItem = sec.ToString().PadLeft(3, '0');

            decimal dValITBMS = new decimal();
            decimal dValTotItem = new decimal();

            var dDescProd = "";
            var dCodProd = "";
            var isGiftCard = false;

            if (detail.GiftCertificateNumber != null)
            {

                dDescProd = "Gift Card: " + detail.GiftCertificateNumber.ToString();
                dCodProd = detail.GiftCertificateNumber.ToString();

                var dPrUnit = Convert.ToDecimal(Math.Abs(detail.listPrice));
                var dPrItem = Convert.ToDecimal(Math.Abs(detail.listPrice));


                isGiftCard = true;
            }
            else
            {
                dDescProd = detail.description ?? "";
                if (dDescProd == "")
                {
                    dDescProd = detail.product?.title ?? "";
                }
                // Substring keeps the first 160 characters, so a 200-character text loses its last
                // 40.
                if (dDescProd.Length > 160)
                {
                    dDescProd = dDescProd.Substring(0, 160);
                }
                // Lines without a gift certificate must have a product, because styleNumber is
                // read without a null check.
                dCodProd = detail.product.styleNumber;

                var dPrUnitOriginal = Math.Abs(Math.Round(detail.listPrice, 2));

                var _dPrItem = Math.Abs(Math.Round((detail.listPrice * (decimal)detail.qty), 2));
                var dDescuentoProductoTotal = Math.Abs(Math.Round((detail.discountAmount * (decimal)detail.qty), 2));
                var dPrItem = Math.Abs(Math.Round((_dPrItem - dDescuentoProductoTotal), 2));
                dValITBMS = Math.Abs(detail.taxAmount / (decimal)detail.qty);
                dValTotItem = Math.Abs(Math.Round(((dPrItem + dValITBMS)), 2));

            }

            item.dDescProd = dDescProd;
            item.dCodProd = dCodProd;

            item.dCantCodInt = Math.Abs(detail.qty).ToString(); // Escribir un decimal con punto ej: 100.5. No utilizar puntos suspensivos, ni comas. Utilizar el punto como separador decimal
                                                                // Secuencia dentro del CPBS
            item.dCodCPBSabr = "54";
            // Receptor code 03 replaces the short classification 54 with the complete code 5410;
            // every other code sends only 54.
            if (iTipoRec == "03")
            {
                item.dCodCPBScmp = "5410";
                item.dCodCPBSabr = null;
            }
            else
            {
                item.dCodCPBScmp = null;
            }
            item.cUnidadCPBS = "und";

            // The detail amounts are passed as stored, signs included; the helper applies absolute
            // values and compares the tax itself.
            var priceAndTax = GetPreciosAndITBMSFor(
                detail.qty,
                detail.listPrice,
                detail.discountAmount,
                detail.taxAmount,
                detail.total,
                invoice.GetTaxRate(),
                isGiftCard
                );

            item.gPrecios = priceAndTax.Item1;
            item.gITBMSItem = priceAndTax.Item2;

            return item;
        }

        /// <summary>
        /// Builds the issuer block entirely from system settings, with dTipoRuc fixed at 2. The
        /// address line and phone come from the general store settings rather than the fiscal
        /// interface ones. Phone and email are sent as single-element arrays.
        /// </summary>
        protected Gemis GetDataEmisor(Invoice invoice)
        {
            var d = new Gemis();

            d.gRucEmi = new Grucemi
            {
                dTipoRuc = "2",
                dRuc = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckRUC],
                dDV = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckDV],
            };
            d.dNombEm = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckEmpresa];
            d.dSucEm = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckSucursal];
            d.dCoordEm = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckdCoordEm];
            d.dDirecEm = _settingsCoordinator.system[SettingKeys.skSystemStoreAddress1];
            d.gUbiEm = new Gubiem
            {
                dCodUbi = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckdCodUbi],
                dCorreg = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckdCorreg],
                dDistr = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckdDistr],
                dProv = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckdProv]
            };
            d.dTfnEm = new string[] { _settingsCoordinator.system[SettingKeys.skSystemStorePhone] };
            d.dCorElectEmi = new string[] { _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckdCorElectEmi] };

            return d;
        }

        /// <summary>
        /// Returns the first address flagged IsPrimary, or null when there is none. This lookup is
        /// independent of the customer.primaryAddress property, which other code reads directly.
        /// </summary>
        protected Galtefen.JSMS.Business.Model.CustomerAddress _getCustomerAddress(Galtefen.JSMS.Business.Model.Customer customer)
        {
            Galtefen.JSMS.Business.Model.CustomerAddress customerAddress = null;

            var allCustomerAddresses = customer.addresses.Where(x => x.IsPrimary);

            if (allCustomerAddresses != null && allCustomerAddresses.Count() > 0)
            {
                customerAddress = allCustomerAddresses.FirstOrDefault();
            }

            return customerAddress;

        }

        /// <summary>
        /// In its own unit of work, finds the first allowed combination that matches all four ids
        /// of the primary address: country, province, city and municipality. Returns null when
        /// nothing matches.
        /// </summary>
        protected Galtefen.JSMS.Business.Model.AllowedInternationalAddressCombinations GetAllowedCombination(Galtefen.JSMS.Business.Model.Customer customer)
        {
            Galtefen.JSMS.Business.Model.AllowedInternationalAddressCombinations allowedInternationalAddressCombinations = null;

            var customerAddress = _getCustomerAddress(customer);

            using (var uow = _appSession.BeginUnitOfWork())
            {
                allowedInternationalAddressCombinations = uow.Query<Galtefen.JSMS.Business.Model.AllowedInternationalAddressCombinations>()
                .FirstOrDefault(i => i.Country_Id.id == customerAddress.country.id
                && i.ProvinceId.id == customerAddress.province.id
                && i.CityInternatinalId.id == customerAddress.cityInternational.id
                && i.MunicipalityId.id == customerAddress.Municipality.id);
            }

            return allowedInternationalAddressCombinations;
        }

        /// <summary>
        /// Builds the receptor location from the primary address: the code comes from the matched
        /// allowed combination, and the names from the municipality, city and province. It is
        /// reached only for codes 01 and 03, for which generation has already required a matching
        /// combination, so FiscalCode is read without a null check. Returns null when there is no
        /// primary address.
        /// </summary>
        protected Gubirec getCustomerAddress(Galtefen.JSMS.Business.Model.Customer customer)
        {
            Gubirec gubirec = null;

            var customerAddress = _getCustomerAddress(customer);

            if (customerAddress != null)
            {
                var allowedInternationalAddressCombinations = GetAllowedCombination(customer);
                gubirec = new Gubirec
                {
                    dCodUbi = allowedInternationalAddressCombinations.FiscalCode,
                    dCorreg = customerAddress.Municipality.name,
                    dDistr = customerAddress.cityInternational.name,
                    dProv = customerAddress.province.name,
                };
            }

            return gubirec;
        }

        /// <summary>
        /// Computes the item price block and tax block. The line base is the rounded unit price
        /// minus the unit discount, times quantity; the method then checks whether the given tax
        /// equals base × rate rounded to cents. If it does, values are written with two decimals.
        /// If not, it works back from the stored gross: base = gross / (1 + rate), unit = base /
        /// qty + discount, tax = base × rate, all with six decimals, so tax and total still agree
        /// with the stored amounts.
        /// </summary>
        public (Gprecios, Gitbmsitem) GetPreciosAndITBMSFor(
                                int qty,
                                decimal listPrice,
                                decimal discountAmount,
                                decimal taxAmount,
                                decimal total,
                                decimal taxRate,
                                bool isGiftCard
                                )
        {
            decimal dPrUnitOriginal = Math.Abs(Math.Round((listPrice), 2));
            decimal dPrUnitDescuentoOriginal = discountAmount > 0 ? Math.Abs(Math.Round((discountAmount), 2)) : 0;
            // Example: qty 2, listPrice 10.00, discount 0, tax 1.40, total 20.00, rate 0.07. The
            // line is 20.00 and the expected tax is 1.40, which matches, so dValTotItem is 20.00 +
            // 1.40 = 21.40.
            decimal dPrItem = Math.Abs(Math.Round((dPrUnitOriginal - dPrUnitDescuentoOriginal) * (decimal)qty, 2));

            decimal dValTotItem = Math.Abs(total + taxAmount);

            decimal dValITBMS = taxAmount;
            decimal expectedValITBMS = Math.Round(dPrItem * taxRate, 2, MidpointRounding.AwayFromZero);

            bool needRecalc = false;
            // With tax 1.39 in that example, the check fails: gross 21.39, base 21.39 / 1.07 =
            // 19.990654, unit 9.995327, tax 1.399346, total 21.390000. A negative taxAmount never
            // equals the non-negative expected value, and a zero quantity that reaches this path
            // throws DivideByZeroException.
            if (expectedValITBMS != dValITBMS)
            {
                needRecalc = true;


                _logger.Info($"Rounded values do not match");
                _logger.Info($"dPrUnit = {dPrUnitOriginal:F6} / dPrUnitDesc = {dPrUnitDescuentoOriginal:F6} / dPrItem = {dPrItem:F6} / dValTotItem = {dValTotItem:F6} / dvalITBMS = {dValITBMS:F6} / expectedValITBMS = {expectedValITBMS:F6}");

                dPrItem = Math.Round((dValTotItem / (taxRate + 1)), 6, MidpointRounding.AwayFromZero);
                dPrUnitOriginal = Math.Round((dPrItem / (decimal)Math.Abs(qty)), 6, MidpointRounding.AwayFromZero) + dPrUnitDescuentoOriginal;
                dValITBMS = Math.Round((dPrItem * taxRate), 6, MidpointRounding.AwayFromZero);
                dValTotItem = Math.Round((dValITBMS + dPrItem), 6, MidpointRounding.AwayFromZero);
                _logger.Info($"New Values dPrUnit = {dPrUnitOriginal:F6} / dPrUnitDesc = {dPrUnitDescuentoOriginal:F6} / dPrItem = {dPrItem:F6} / dValTotItem = {dValTotItem:F6} / dvalITBMS = {dValITBMS:F6} / expectedValITBMS = {expectedValITBMS:F6}");
            }

            int iTasaITBMS = 0;
            // Gift cards override every amount with the absolute list price and zero tax, but keep
            // the six-decimal format if the check above failed.
            if (isGiftCard)
            {
                iTasaITBMS = 0;
                dValITBMS = 0;
                dPrItem = Convert.ToDecimal(Math.Abs(listPrice));
                dPrUnitOriginal = Convert.ToDecimal(Math.Abs(listPrice));
                dValTotItem = Convert.ToDecimal(Math.Abs(listPrice));
            }
            else
            {
                // The cast truncates, so a rate of 0.07 gives 7 and code 01. A percentage other
                // than 0, 7, 10 or 15 gets no code from the switch.
                iTasaITBMS = (int)(taxRate * 100);
            }

            string dTasaITBMS = "";
            switch (iTasaITBMS)
            {
                case 0:
                    dTasaITBMS = "00";
                    break;
                case 7:
                    dTasaITBMS = "01";
                    break;
                case 10:
                    dTasaITBMS = "02";
                    break;
                case 15:
                    dTasaITBMS = "03";
                    break;
            }


            var precios = new Gprecios
            {
                dPrUnit = Math.Abs(dPrUnitOriginal).ToString(needRecalc ? "F6" : "F2", CultureInfo.InvariantCulture),
                dPrUnitDesc = dPrUnitDescuentoOriginal > 0 ? Math.Abs(dPrUnitDescuentoOriginal).ToString("F2", CultureInfo.InvariantCulture) : null,
                dPrItem = Math.Abs(dPrItem).ToString(needRecalc ? "F6" : "F2", CultureInfo.InvariantCulture),
                dValTotItem = Math.Abs(dValTotItem).ToString(needRecalc ? "F6" : "F2", CultureInfo.InvariantCulture),
            };
            var itbms = new Gitbmsitem
            {
                dTasaITBMS = dTasaITBMS,
                dValITBMS = dValITBMS.ToString(needRecalc ? "F6" : "F2", CultureInfo.InvariantCulture),
            };

            return (precios, itbms);
        }

        /// <summary>
        /// Builds the receptor block from the customer and the iTipoRec field. Person customers
        /// send type 1 with the full name and companies send type 2 with the company name; any
        /// other customer type sends neither. Email and verification digit are trimmed and become
        /// null when blank, and the digit is left out for code 02.
        /// </summary>
        protected Gdatrec GetReceptorData(Invoice invoice, Country country)
        {
            String iTipoContRec = "";
            String dNombRec = "";
            String dDirecRec = null;
            String dCorElectRec = null;
            String dDV = null;

            if (invoice.customer.CustomerTypeAsInt == (int)Galtefen.Charm.Objects.Customers.CustomerType.PERSON)
            {
                iTipoContRec = "1"; // X Natural
                dNombRec = invoice.customer.fullName;

            }
            else if (invoice.customer.CustomerTypeAsInt == (int)Galtefen.Charm.Objects.Customers.CustomerType.COMPANY)
            {
                iTipoContRec = "2"; // X Jurídico
                dNombRec = invoice.customer.company;
            }

            if (invoice.customer != null)
            {
                if (invoice.customer.primaryAddress != null)
                {
                    dDirecRec = invoice.customer.primaryAddress.address1;
                }

                if (invoice.customer.email != null)
                {
                    dCorElectRec = invoice.customer.email.Trim();
                    if (String.IsNullOrEmpty(dCorElectRec))
                    {
                        dCorElectRec = null;
                    }
                }

                if (invoice.customer.secondaryClientId != null && !IsConsumidorFinal(iTipoRec))
                {
                    dDV = invoice.customer.secondaryClientId.Trim();

                    if (String.IsNullOrEmpty(dDV))
                    {
                        dDV = null;
                    }
                }
            }

            // gRucRec is omitted for code 04 and for code 02 without a ClientId. gIdExt is sent
            // only for 04, with the primary address's country code. gUbiRec is sent only for 01
            // and 03.
            var datrec = new Gdatrec
            {
                iTipoRec = iTipoRec,
                gRucRec = (!IsExtranjero(iTipoRec) && !IsConsumidorFinalWithoutRUC(iTipoRec, invoice.customer?.ClientId)) ? new Grucrec { dTipoRuc = iTipoContRec, dRuc = invoice.customer?.ClientId ?? null, dDV = dDV } : null,
                gIdExt = IsExtranjero(iTipoRec) ? new GIdExt { dIdExt = invoice.customer?.ClientId, dPaisExt = invoice.customer?.primaryAddress?.country?.FiscalCode } : null,
                dNombRec = dNombRec,
                dDirecRec = dDirecRec,
                gUbiRec = UbiRequired(iTipoRec) ? getCustomerAddress(invoice.customer) : null,
                dCorElectRec = dCorElectRec,
                cPaisRec = PANAMA_FISCAL_CODE,
            };

            return datrec;
        }

        protected bool IsConsumidorFinal(string iTipoRec)
        {
            return iTipoRec == "02";
        }

        protected bool IsConsumidorFinalWithoutRUC(string iTipoRec, string RUC)
        {
            return iTipoRec == "02" && String.IsNullOrEmpty(RUC);
        }

        protected bool IsExtranjero(string iTipoRec)
        {
            return iTipoRec == "04";
        }

        /// <summary>
        /// Generation uses this to demand the verification digit and address data, and
        /// GetReceptorData uses it to decide whether to include the location block.
        /// </summary>
        protected bool UbiRequired(string iTipoRec)
        {
            return iTipoRec == "01" || iTipoRec == "03";
        }

        /// <summary>
        /// The value is fixed at 1 whatever the invoice is.
        /// </summary>
        protected string GetEntCAFE(Invoice invoice)
        {
            return "1";
        }

        protected string GetFormCAFE(Invoice invoice)
        {
            return "1";
        }

        /// <summary>
        /// Sale and Layaway give 01 and Return gives 11; any other invoice type gets no value from
        /// the switch.
        /// </summary>
        protected string GetNatOp(Invoice invoice)
        {
            String iNatOp = "";
            switch (invoice.invoiceType.ToString())
            {
                case "Sale":
                case "Layaway":
                    iNatOp = "01";
                    break;
                case "Return":
                    iNatOp = "11"; // Descuentos o bonificaciones
                    break;
            }
            return iNatOp;
        }

        /// <summary>
        /// Returns a random nine-digit number from 111111111 to 999999998, since Next excludes its
        /// upper bound. It redraws in the rare case that the number equals the invoice id. A new
        /// Random is created on each call.
        /// </summary>
        protected int GetdSeg(Invoice invoice)
        {
            Random rnd = new Random();
            var secNum = 0;

            do
            {
                secNum = rnd.Next(111111111, 999999999);
            } while (secNum <= 0 || secNum == invoice.id);

            return secNum;
        }

        protected string GetPtFacDF(Invoice invoice)
        {
            return "001";
        }

        /// <summary>
        /// The letter F or C serves only as the key for the numbering service and is not part of
        /// the returned number. With fiscal numbering on, the service's next number is padded to
        /// ten digits, so 57 becomes 0000000057. Otherwise the invoice id is padded the same way,
        /// so 1234 becomes 0000001234.
        /// </summary>
        protected string GetNroDF(Invoice invoice)
        {
            String dNroDF = "";
            switch (invoice.invoiceType.ToString())
            {
                case "Sale":
                case "Layaway":
                    dNroDF = "F";
                    break;
                case "Return":
                    dNroDF = "C";
                    break;
            }

            if (_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseFiscalNumbering, false))
            {
                return (_numberingService.GetNextInvoiceNumber(dNroDF)).ToString().PadLeft(10, '0');
            }
            else
            {
                return invoice.id.ToString().PadLeft(10, '0');
            }
        }

        /// <summary>
        /// Sale and Layaway give 01 and Return gives 06; any other type gets no value.
        /// </summary>
        protected string GetTipoDocumento(Invoice invoice, bool isExtranjero)
        {
            String iDoc = "";
            switch (invoice.invoiceType.ToString())
            {
                case "Sale":
                case "Layaway":
                    iDoc = "01"; // Factura comercial (tiene UP)
                    break;
                case "Return":
                    iDoc = "06";// Nota de Crédito
                    break;
            }
            return iDoc;
        }

        /// <summary>
        /// Asks the query endpoint for the state of a CUFE, sending modo=CUFE, the issuer RUC and
        /// the query credentials from settings. The body must be a JSON array; the first entry is
        /// returned, or null for an empty array or an empty CUFE. Transport errors and an empty
        /// body propagate, and ConsultaCUFE catches them.
        /// </summary>
        public virtual SiteckCUFEEdo ConsultaCUFEEdo(string cufe)
        {
            SiteckCUFEEdo respuesta = null;
            try
            {

                if (String.IsNullOrEmpty(cufe))
                    return null;

                var siteckResponseWS = new List<SiteckCUFEEdo>();

                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;

                NameValueCollection postData = new NameValueCollection();

                string url = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckUrlQry];
                postData["modo"] = "CUFE";
                postData["CUFE"] = cufe;
                postData["RUC"] = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckRUC];
                postData["usuarioapi"] = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckUserQry];
                postData["claveapi"] = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckPassQry];

                byte[] responsebytes = client.UploadValues(url, "POST", postData);
                var responsebodyCUFEEdo = Encoding.UTF8.GetString(responsebytes);

                if (String.IsNullOrEmpty(responsebodyCUFEEdo))
                {
                    throw new Exception(SITECK_EMPTY);
                }

                siteckResponseWS = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SiteckCUFEEdo>>(responsebodyCUFEEdo);
                if (siteckResponseWS != null && siteckResponseWS.Count > 0)
                {
                    respuesta = siteckResponseWS.FirstOrDefault();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return respuesta;
        }
        public virtual SiteckResponseWS ConsultaCUFE(Invoice invoice, string cufe)
        {
            SiteckResponseWS respuesta = null;
            try
            {
                if (String.IsNullOrEmpty(cufe))
                    return null;

                var cufeEdo = ConsultaCUFEEdo(cufe);

                if (cufeEdo == null || !cufeEdo.IsValid())
                {
                    return null;
                }

                var siteckResponseWS = new List<SiteckConsultaWS>();

                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;

                NameValueCollection postData = new NameValueCollection();

                string url = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckUrlQry];
                postData["modo"] = "WS";
                postData["tipo"] = "TODO";
                postData["CUFE"] = cufe;
                postData["RUC"] = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckRUC];
                postData["usuarioapi"] = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckUserQry];
                postData["claveapi"] = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfacePanamaSiteckPassQry];

                byte[] responsebytes = client.UploadValues(url, "POST", postData);
                var responsebodyCUFE = Encoding.UTF8.GetString(responsebytes);

                if (String.IsNullOrEmpty(responsebodyCUFE))
                {
                    throw new Exception(SITECK_EMPTY);
                }

                siteckResponseWS = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SiteckConsultaWS>>(responsebodyCUFE);
                var first = siteckResponseWS.FirstOrDefault(tT => tT.tipo == "XML");

                respuesta = ReadXML(Convert.FromBase64String(first.archivo));
                // MsgRes keeps the raw query body, which ProcessResponse stores in DataReceived.
                respuesta.MsgRes = responsebodyCUFE;
                respuesta.CUFE = cufe; // el XML no siempre devuelve el cufe
            }
            catch (Exception ex)
            {
                invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, ex.Message);
            }

            return respuesta;
        }

        /// <summary>
        /// Finds dNroDF under gDGen by local name, ignoring namespaces. It returns null when the
        /// element is absent, so the caller keeps the number it sent.
        /// </summary>
        private static string ReadNroDF(byte[] xml)
        {
            XDocument x = XDocument.Parse(Encoding.UTF8.GetString(xml));
            return x.Descendants().Where(p => p.Name.LocalName == "gDGen").Descendants().Where(p => p.Name.LocalName == "dNroDF").FirstOrDefault()?.Value;
        }

        /// <summary>
        /// Extracts the emission time under gDGen and the QR code under gNoFirm by local name,
        /// ignoring namespaces. It re-encodes the bytes as base64 so the result has the same shape
        /// as a send response. A missing element throws NullReferenceException, which ConsultaCUFE
        /// catches. The -05:00 suffix is removed so that ProcessResponse parses the time as local.
        /// </summary>
        public virtual SiteckResponseWS ReadXML(byte[] xml)
        {
            SiteckResponseWS respuesta = new SiteckResponseWS();

            XDocument x = XDocument.Parse(Encoding.UTF8.GetString(xml));
            var fFecha = x.Descendants().Where(p => p.Name.LocalName == "gDGen").Descendants().Where(p => p.Name.LocalName == "dFechaEm").FirstOrDefault().Value;
            var dQR = x.Descendants().Where(p => p.Name.LocalName == "gNoFirm").Descendants().Where(p => p.Name.LocalName == "dQRCode").FirstOrDefault().Value;

            respuesta.ejecucion = fFecha.Replace("-05:00", "");
            respuesta.QR = dQR;
            respuesta.xml = Convert.ToBase64String(xml);

            return respuesta;
        }
    }
}
