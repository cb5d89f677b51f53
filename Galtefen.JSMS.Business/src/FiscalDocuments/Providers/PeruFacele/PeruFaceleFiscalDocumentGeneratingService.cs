/*
 * Builds Peruvian electronic fiscal documents for store invoices and exchanges them with the
 * provider's JSON web service. GenerateFiscalDocumentForInvoice loads and validates the invoice,
 * maps its type and class code to a document type, and has CreateXMLInvoice build a FaceleFactura
 * model with lines and totals. ConsultaDocumento then asks the provider about that serie and
 * correlativo. When a send is needed, Send2FaceleWS turns the model into namespaced XML,
 * CreateJSONInvoice wraps it, sendJson posts it, and the query is repeated after a wait.
 * ActualizaFiscalInvoice writes an accepted result to the invoice and its
 * CharmInvoiceFiscalDocument record. Instance fields carry state from one call to the next, so
 * each document's calls run in this order on one instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using System.Xml;
using DevExpress.Xpo;
using Newtonsoft.Json;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.FiscalDocuments.Services;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using NLog;
using System.Xml.Linq;
using System.Text;
using Galtefen.CYDETIA.Business.FiscalDocuments.Providers.PeruFacele.Interface;
using Galtefen.CYDETIA.Business.FiscalDocuments.Providers.PeruFacele.Interface.Objects;
using static Galtefen.CYDETIA.Business.FiscalDocuments.Providers.PeruFacele.Interface.Objects.FaceleJson;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.PeruFacele
{
    /// <summary>
    /// Acts both as the generator the fiscal job calls and as its own config provider through
    /// GetConfig. Apart from the injected services, every field holds state from the document
    /// currently being processed.
    /// </summary>
    public class PeruFaceleFiscalDocumentGeneratingService : IFiscalDocumentGeneratingService, IFiscalDocumentConfigProvider
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        private IAppSession _appSession;
        /// <summary>
        /// Supplies the environment, the endpoint URLs, the issuer's data and the feature flags
        /// read through getPath, BuildParametros, CreateJSONInvoice and CreateXMLInvoice.
        /// </summary>
        private ISettingsCoordinator _settingsCoordinator;
        /// <summary>
        /// Used only when the UseFiscalNumbering setting is on. It reserves the next number from
        /// one of four series keys, chosen by document type in CreateXMLInvoice.
        /// </summary>
        private IFiscalDocumentNumberingService _numberingService;
        /// <summary>
        /// Holds the XML document that Send2FaceleWS built most recently; each call replaces it.
        /// </summary>
        private XDocument xmlInvoice;
        /// <summary>
        /// True while the document being built is a return's credit note; set again for each
        /// document, so a reused instance builds a later sale as a sale.
        /// </summary>
        private bool _isNc;
        /// <summary>
        /// Raw declaration response after sendJson strips its wrapper.
        /// GenerateFiscalDocumentForInvoice writes it to the invoice log right after the send.
        /// </summary>
        private string _jsonResponse;

        /// <summary>
        /// Only stores the three dependencies; nothing is validated or called here.
        /// </summary>
        public PeruFaceleFiscalDocumentGeneratingService(IAppSession appSession, ISettingsCoordinator settings, IFiscalDocumentNumberingService numberingService)
        {
            _appSession = appSession;
            _settingsCoordinator = settings;
            _numberingService = numberingService;
        }

        public string Name
        {
            get { return "Peru Facele EInvoicing"; }
        }

        /// <summary>
        /// Returning null means this provider offers no closeout location for any location.
        /// </summary>
        public Guid? CloseoutLocation(Guid locationGid)
        {
            return null;
        }

        /// <summary>
        /// Runs one invoice end to end inside its own unit of work. Validation problems and
        /// exceptions come back as FiscalJobResults.Error rather than being thrown. Changes are
        /// committed only on success, or as a best-effort commit of the error log in the outer
        /// catch.
        /// </summary>
        public FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                Galtefen.JSMS.Business.Model.Invoice invoice = null;
                try
                {
                    // status is shared with the caller, so its text shows progress while the job
                    // runs.
                    status.StatusText = "Procesando";
                    // Looks the invoice up by gid; a missing invoice ends the job before anything
                    // is sent.
                    invoice = uow.Query<Galtefen.JSMS.Business.Model.Invoice>().FirstOrDefault(i => i.gid == parms.InvoiceGid);
                    if (invoice == null)
                        return FiscalJobResults.Error("No se puede encuentra la factura.");

                    if (!invoice.IsReadyForFiscalDocument())
                        return FiscalJobResults.Error("La transacción no está lista para generar un documento fiscal.");

                    // An invoice already marked as generated is refused unless the AllowResending
                    // setting is true; the setting defaults to false when absent.
                    if (invoice.FiscalDocumentGenerated && !_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceAllowResending, false))
                        return FiscalJobResults.Error("El documento fiscal ya fue generado.");

                    // Only class "F" needs a customer with an identity document type and a
                    // non-blank ClientId. Class "B" and the return classes go through without
                    // these checks.
                    if (invoice.Class?.Code == "F")
                    {
                        if (invoice.customer == null)
                            return FiscalJobResults.Error("No hay ningún cliente asociado a la transacción.");

                        if (invoice.customer?.customerIdDocumentType == null)
                            return FiscalJobResults.Error("El cliente debe entregar algún tipo de documento.");

                        if (string.IsNullOrWhiteSpace(invoice.customer.ClientId))
                            return FiscalJobResults.Error("El cliente no ha entregado alguna identificación.");
                    }

                    // Check the invoice object; if not created, create a new record.
                    CharmInvoiceFiscalDocument charmFactura = uow.Query<CharmInvoiceFiscalDocument>().FirstOrDefault(i => i.Invoice.id == invoice.id);

                    // An existing record for this invoice is reused, so a retry updates the same
                    // record instead of adding a second one.
                    if (charmFactura == null)
                        charmFactura = CharmInvoiceFiscalDocument.NewFiscalDocumentFromInvoice(invoice);

                    // Now let's send the invoice for validation
                    try
                    {
                        // intResult 1 means send electronically and 3 means record as manual. It
                        // stays 0 for any type and class pair not listed below, and that case
                        // throws further down.
                        int intResult = 0;
                        string strTipoDoc = "";
                        // Reset for each call so that a sale processed after a return on the same
                        // instance is not built as a credit note.
                        _isNc = false;

                        // Switches on the enum's name, so the case labels must match the member
                        // names exactly.
                        switch (invoice.invoiceType.ToString())
                        {
                            // Sales and layaways: class F becomes "01", B becomes "03", and M is
                            // handled manually.
                            case "Sale":
                            case "Layaway":
                                switch (invoice.Class?.Code)
                                {
                                    case "F":
                                        strTipoDoc = "01";
                                        intResult = 1;
                                        break;
                                    case "B":
                                        strTipoDoc = "03";
                                        intResult = 1;
                                        break;
                                    case "M":
                                        intResult = 3;
                                        break;
                                }
                                break;

                            // Returns: FC becomes "06", BC becomes "07", and MC is manual. "06"
                            // only selects the NCF numbering series in CreateXMLInvoice;
                            // everything sent to the provider uses "07" instead.
                            case "Return":
                                switch (invoice.Class?.Code)
                                {
                                    case "FC":
                                        strTipoDoc = "06";
                                        intResult = 1;
                                        break;
                                    case "BC":
                                        strTipoDoc = "07";
                                        intResult = 1;
                                        break;
                                    case "MC":
                                        intResult = 3;
                                        break;
                                }
                                // Set for every return, including MC and unrecognised classes;
                                // CreateXMLInvoice and Send2FaceleWS read it.
                                _isNc = true;
                                break;
                        }

                        if (intResult == 1)
                        {
                            FaceleFactura faceleInvoice = new FaceleFactura();

                            // CreateXMLInvoice may reserve a fiscal number and commit the unit of
                            // work before anything is sent. A retry therefore reuses the same
                            // serie and correlativo.
                            faceleInvoice = CreateXMLInvoice(invoice, strTipoDoc, uow);

                            // Queries first, so a document the provider already holds is not
                            // declared twice. The result is null only when the response body is
                            // empty.
                            consultaRegistro oConsulta = ConsultaDocumento(strTipoDoc, faceleInvoice.f.serie, faceleInvoice.f.correlativo.ToString());
                            // A send happens only when the query asks for one. Otherwise the
                            // existing query result is applied directly further down.
                            if (oConsulta != null && oConsulta.IsSendFirstTime)
                            {
                                XmlDocument doxXml = new XmlDocument();
                                // Reloading the XDocument text into an XmlDocument, whose
                                // whitespace is not preserved by default, makes InnerXml the
                                // unindented form that gets embedded in the JSON.
                                doxXml.LoadXml(Send2FaceleWS(faceleInvoice));

                                string json2Send = CreateJSONInvoice(doxXml.InnerXml, strTipoDoc);

                                // Kept on the record as well as in the invoice log below.
                                charmFactura.DataSent = json2Send;

                                // Endpoint 1 is the declaration URL chosen by getPath. The result
                                // is dynamic, so respuesta.estado is resolved at run time.
                                dynamic respOut = sendJson(json2Send, 1);

                                invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "DataSent = " + charmFactura.DataSent);
                                invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "DataReceived = " + _jsonResponse);

                                // "2" is the only response state this code treats as an accepted
                                // submission. Any other state throws with the provider's
                                // descripcion, which the catch below records.
                                if (respOut.respuesta.estado == "2")
                                {
                                    status.StatusText = "Enviando información porfavor espere ...";
                                    // Blocks the job thread for 25 seconds so the provider has
                                    // time to report a status before the second query. A shorter
                                    // wait can leave the status still pending, and
                                    // ActualizaFiscalInvoice then throws.
                                    System.Threading.Thread.Sleep(25000);

                                    // The second query reports the provider's state for the newly
                                    // sent document.
                                    oConsulta = ConsultaDocumento(strTipoDoc, faceleInvoice.f.serie, faceleInvoice.f.correlativo.ToString());

                                    // Throws unless that query came back IsOk, so the success path
                                    // below is reached only when XML, PDF and hash were returned.
                                    this.ActualizaFiscalInvoice(invoice, oConsulta, faceleInvoice, charmFactura);
                                }
                                else
                                {
                                    throw new Exception(respOut.respuesta.descripcion);
                                }
                            }
                            else
                            {
                                // The document was already declared earlier: the query result is
                                // applied as is, and it throws when the provider has not confirmed
                                // it.
                                this.ActualizaFiscalInvoice(invoice, oConsulta, faceleInvoice, charmFactura);
                            };

                        }
                        else if (intResult == 3)
                        {
                            // Manual classes make no provider call. They are only flagged as
                            // posted and manual, and the invoice is marked generated and posted.
                            charmFactura.IsPosted = true;
                            charmFactura.IsManual = true;

                            invoice.FiscalDocumentGenerated = true;
                            invoice.CheckAndPostInvoice(false);
                        }
                        else
                            throw new Exception("Ocurrio un problema al generar la factura.");
                    } 
                    catch (Exception exc)
                    {
                        // The message is put on the record before rethrowing, so the outer catch's
                        // commit can save it along with the invoice log.
                        charmFactura.ErrorMessage = exc.Message;
                        throw;
                    }
                    // Reached only on success; this commit saves the invoice, the record and the
                    // log entries together.
                    status.StatusText = "Saving Changes";
                    uow.CommitChanges();

                    return FiscalJobResults.Success();
                }
                catch(Exception e)
                {
                    // An exception raised before the invoice is loaded leaves nothing to log.
                    // Otherwise the message is logged and committed, and a failure of that commit
                    // is swallowed so the error result still comes back.
                    if (invoice != null)
                    {
                        invoice.AddLogMessage(InvoiceLog.LogEntryType.letError, "Exception " + e.Message);

                        try
                        {
                            uow.CommitChanges();
                        }
                        catch (Exception)
                        {

                        }
                    }

                    // The exception's message reaches the caller with a fixed prefix.
                    return FiscalJobResults.Error("Exception: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Rounds to two decimals through double using Math.Round's default round-half-to-even. For
        /// example, 0.125 becomes 0.12, not 0.13.
        /// </summary>
        protected decimal Round(decimal data)
        {
            return Convert.ToDecimal(Math.Round(Convert.ToDouble(data), 2));
        }

        /// <summary>
        /// Picks an endpoint URL: 1 declares, 2 queries and 3 fetches files. The environment
        /// setting is compared case-insensitively with "pruebas" and "productivo". Any other
        /// environment or urlId returns "".
        /// </summary>
        protected string getPath(int urlId)
        {
            string strUrl = "";
            string ambiente = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleAmbiente);
            if (ambiente.ToLower() == "pruebas")
            {
                switch (urlId)
                {
                    case 1: // declarar
                        strUrl = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleDeclarar_dev);
                        break;

                    case 2:  // consultar
                        strUrl = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleConsultar_dev);
                        break;

                    case 3: // obtener archivos
                        strUrl = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleObtener_dev);
                        break;
                }
            }

            if (ambiente.ToLower() == "productivo")
            {
                switch (urlId)
                {
                    case 1: // declarar
                        strUrl = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleDeclarar_pro);
                        break;

                    case 2:  // consultar
                        strUrl = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleConsultar_pro);
                        break;

                    case 3: // obtener archivos
                        strUrl = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleObtener_pro);
                        break;
                }
            }

            return strUrl;
        }

        /// <summary>
        /// Posts a declaration to the endpoint selected by url and parses the reply as respJson.
        /// For example, {"return":{"respuesta":{...}}} becomes {"respuesta":{...}} after the prefix
        /// and the last character are removed.
        /// </summary>
        private dynamic sendJson(string json_en_utf_8, int url)
        {
            string respuestaBruta = SendingJson(this.getPath(url), json_en_utf_8);
            respuestaBruta = respuestaBruta.Replace("{\"return\":", "");
            // Drops the closing brace of the wrapper. An empty response makes Length-1 equal -1,
            // and Remove then throws ArgumentOutOfRangeException.
            respuestaBruta = respuestaBruta.Remove(respuestaBruta.Length-1);
            dynamic respuestaServidor = JsonConvert.DeserializeObject<respJson>(respuestaBruta);

            var respfacele = JsonConvert.DeserializeObject<respJson>(JsonConvert.SerializeObject(respuestaServidor, Newtonsoft.Json.Formatting.Indented));

            var respValue = JsonConvert.DeserializeObject<respJson>(respuestaBruta);

            // Saved so the caller can log exactly what the provider answered.
            _jsonResponse = respuestaBruta;

            return respValue;
        }

        /// <summary>
        /// Returns the response body even for HTTP error statuses, so the provider's error JSON
        /// reaches the parser. A WebException with no response (for example a connection failure)
        /// is rethrown.
        /// </summary>
        private static string SendingJson(string ruta, string json)
        {
            string respuestaServidor = "";

            try
            {
                // Each request uses its own WebClient, which is disposed when the call ends.
                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                    // The body is written in the UTF-8 its content type names (WebClient's own
                    // default is the system's ANSI code page).
                    client.Encoding = Encoding.UTF8;
                    // A synchronous POST that returns the response body as a string decoded with
                    // the client's UTF-8 encoding.
                    respuestaServidor = client.UploadString(ruta, "POST", json);
                }
            }
            catch (WebException webEx)
            {
                if (webEx.Response == null) throw;
                // The reader is disposed when the catch block ends.
                using var errorReader = new StreamReader(webEx.Response.GetResponseStream());
                respuestaServidor = errorReader.ReadToEnd();
            }

            return respuestaServidor;
        }

        /// <summary>
        /// Description of why the latest applied query was not confirmed; reset at the start of
        /// each ActualizaFiscalInvoice call.
        /// </summary>
        private string msgQrySunat;

        /// <summary>
        /// Applies a query result to the invoice. When the provider holds the document, it stores
        /// the number, date, hash, XML and PDF and posts the invoice. Otherwise it throws, with the
        /// provider's descripcionSUNAT whenever one is present.
        /// </summary>
        protected void ActualizaFiscalInvoice(Galtefen.JSMS.Business.Model.Invoice invoice, consultaRegistro sunat, FaceleFactura faceleInvoice, CharmInvoiceFiscalDocument charmFactura)
        {
            // Cleared first so that a description from an earlier document cannot appear in this
            // one's error.
            msgQrySunat = string.Empty;

            invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Invoice= " + invoice.invoiceNumber);
            // parametrostoConsulta comes from the latest ConsultaDocumento call, which is the
            // query whose result is being applied here.
            invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "DataSent To Consulta= " + this.parametrostoConsulta);
            invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "DataReceived From Consulta= " + JsonConvert.SerializeObject(sunat.Return));

            // IsOk is set only by ConsultaDocumento, when the XML, PDF and hash files all came
            // back.
            if (sunat.IsOk)
            {
                invoice.FiscalDocumentGenerated = true;
                // The fiscal number takes the form serie-correlativo, for example "F001" and 123
                // give "F001-123". The same value goes to the record below.
                invoice.FiscalDocumentNumber = faceleInvoice.f.serie  + "-" + faceleInvoice.f.correlativo.ToString();
                // Only the first register is read. The issue date stays unchanged when the
                // provider returns no register.
                if (sunat.Return.registros != null && sunat.Return.registros[0] != null)
                {
                    // The date is rebuilt from the register's separate year, month and day values,
                    // so no time of day is kept.
                    invoice.FiscalDocumentGenerationDate = new DateTime(Convert.ToInt32(sunat.Return.registros[0].fechaEmision.year), Convert.ToInt32(sunat.Return.registros[0].fechaEmision.month), Convert.ToInt32(sunat.Return.registros[0].fechaEmision.day));
                }

                // The provider's hash becomes the invoice's fiscal object id.
                invoice.FiscalDocumentObjectId = sunat.Formato.Return.HASH;
                invoice.CheckAndPostInvoice(false);

                charmFactura.IsPosted = true;
                charmFactura.FiscalNumber = faceleInvoice.f.serie + "-" + faceleInvoice.f.correlativo.ToString();
                charmFactura.DataReceived = JsonConvert.SerializeObject(sunat.Return);
                // The XML and PDF strings from the files endpoint are stored as ASCII bytes.
                charmFactura.Xml = System.Text.Encoding.ASCII.GetBytes(sunat.Formato.Return.XML);
                charmFactura.Pdf = System.Text.Encoding.ASCII.GetBytes(sunat.Formato.Return.PDF);
            }
            else
            {
                // On failure the first register's SUNAT status and description are logged. The
                // description is kept for the exception below.
                if (sunat.Return.registros != null && sunat.Return.registros[0] != null)
                {
                    msgQrySunat = sunat.Return.registros[0].descripcionSUNAT;

                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Sunat Estatus= " + sunat.Return.registros[0].estadoSUNAT);
                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Sunat Descripcion= " + sunat.Return.registros[0].descripcionSUNAT);
                }
            }

            // A document the provider does not confirm (still pending, or no files) is an error,
            // with the provider's description when it gave one.
            if (!sunat.IsOk)
            {
                throw new Exception(string.IsNullOrEmpty(msgQrySunat) ? "El proveedor no confirmó el documento fiscal." : msgQrySunat);
            }
        }

        /// <summary>
        /// JSON of the latest query parameters, written to the invoice log in
        /// ActualizaFiscalInvoice.
        /// </summary>
        private string parametrostoConsulta;
        /// <summary>
        /// Raw body of the latest non-empty query response.
        /// </summary>
        private string respuestatoConsulta;

        /// <summary>
        /// Queries the provider about one document. Returns null when the body is empty. Otherwise
        /// it returns the parsed result, with Formato filled from the files endpoint when available
        /// and IsOk or IsSendFirstTime set from the state.
        /// </summary>
        protected consultaRegistro ConsultaDocumento(string tipoDoc, string serie, string correlativo)
        {
            string strURL = this.getPath(2);

            // BuildParametros converts "06" to "07", so FC returns are queried as credit notes.
            consultaParametros oParametros = BuildParametros(tipoDoc, serie, correlativo);
            // Kept in a field so that the same text can be posted here and logged later.
            parametrostoConsulta = JsonConvert.SerializeObject(oParametros);

            var strRespuesta = SendingJson(strURL, parametrostoConsulta);

            if (!string.IsNullOrEmpty(strRespuesta))
            {
                respuestatoConsulta = strRespuesta;
                // JsonConvert returns null for a body such as "null", and that null is passed back
                // unchanged.
                consultaRegistro oConsulta = JsonConvert.DeserializeObject<consultaRegistro>(strRespuesta);
                if (oConsulta != null)
                {
                    // This can make three more requests to the files endpoint. Item1 holds the
                    // merged files and Item2 the send flag.
                    var oRespuesta = ProcesaConsultaDocumento(oParametros, oConsulta);
                    var sendFirstTime = oRespuesta.Item2;
                    oConsulta.Formato = oRespuesta.Item1;

                    // IsOk when the files came back. IsSendFirstTime when the status asks for a
                    // (re)send, or when the document is not accepted (SUNAT status 3 or 4). An
                    // accepted document whose files did not come back gets neither, so it is not
                    // declared again.
                    var estadoSUNAT = oConsulta.Return.respuesta.estado == "2" ? oConsulta.Return.registros?[0]?.estadoSUNAT : null;
                    // Traces: status 3 with all files gives IsOk. Status 0, 1 or 2 gives
                    // IsSendFirstTime. Status 3 without files gives neither. A query whose estado
                    // is not "2" leaves estadoSUNAT null and so gives IsSendFirstTime.
                    if (oConsulta.Formato != null && !sendFirstTime)
                        oConsulta.IsOk = true;
                    else if(sendFirstTime || (estadoSUNAT != "3" && estadoSUNAT != "4"))
                        oConsulta.IsSendFirstTime = true;
                }

                return oConsulta;
            }
            else
                return null;
        }

        /// <summary>
        /// Reads only a response with estado "2" and a first register. SUNAT status 3 or 4 fetches
        /// the files, status 0, 1 or 2 asks for a send, and any other case returns (null, false).
        /// </summary>
        protected (consultaRegistroFormato, bool) ProcesaConsultaDocumento(consultaParametros param, consultaRegistro consulta)
        {
            consultaRegistroFormato Formato = null;
            bool SendFirstTime = false;

            if (consulta.Return.respuesta.estado == "2")
            {
                if (consulta.Return.registros != null && consulta.Return.registros[0] != null)
                {
                    if (consulta.Return.registros[0].estadoSUNAT == "3" || consulta.Return.registros[0].estadoSUNAT == "4")
                    {
                        // Three sequential requests, one per format, with the same document key.
                        var respXML = ObtieneCFDIData(param, "XML");
                        var respPDF = ObtieneCFDIData(param, "PDF");
                        var respHASH = ObtieneCFDIData(param, "HASH");

                        // Formato is set only when all three requests returned; a missing one
                        // leaves it null, which ConsultaDocumento treats as files not returned.
                        if (respXML != null && respPDF != null && respHASH != null)
                        {
                            // The PDF and hash are copied into the XML response object, so a
                            // single consultaRegistroFormato carries all three files.
                            respXML.Return.PDF = respPDF.Return.PDF;
                            respXML.Return.HASH = respHASH.Return.HASH;

                            Formato = respXML;
                        }
                    }
                };

                if (consulta.Return.registros != null && consulta.Return.registros[0] != null)
                {
                    if (consulta.Return.registros[0].estadoSUNAT == "0" || consulta.Return.registros[0].estadoSUNAT == "1")
                    {
                        SendFirstTime = true;
                    }
                }

                if (consulta.Return.registros != null && consulta.Return.registros[0] != null)
                {
                    if (consulta.Return.registros[0].estadoSUNAT == "2")
                    {
                        SendFirstTime = true;
                    }
                }
            }

            return (Formato, SendFirstTime);
        }

        
        /// <summary>
        /// Posts the query key plus the requested format (XML, PDF or HASH) to endpoint 3. Returns
        /// null for an empty body and otherwise the parsed consultaRegistroFormato.
        /// </summary>
        protected consultaRegistroFormato ObtieneCFDIData(consultaParametros param, string formato)
        {
            string strURL = this.getPath(3);

            // consultaParametros2 is built from the query key, so the files match the document
            // that was queried.
            consultaParametros2 oParametros = new consultaParametros2(param);
            oParametros.formato = formato;

            var strRespuesta = SendingJson(strURL, JsonConvert.SerializeObject(oParametros));
            if (!string.IsNullOrEmpty(strRespuesta))
            {
                return JsonConvert.DeserializeObject<consultaRegistroFormato>(strRespuesta);
            }
            else
                return null;
        }


        /// <summary>
        /// Builds the query key from the issuer RUC setting, the document type, the serie and the
        /// correlativo. An FC return's "06" is converted to "07" here, matching CreateJSONInvoice
        /// and CreateXMLInvoice.
        /// </summary>
        protected consultaParametros BuildParametros(string tipoDoc, string serie, string correlativo)
        {
            if (tipoDoc == "06")
            {
                tipoDoc = "07";
            }

            consultaParametros consulta = new consultaParametros()
            {
                rucEmisor = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFacelerucEmisor_dev),
                tipoDocumento = tipoDoc,
                serie = serie,
                correlativo = correlativo
            };

            return consulta;
        }

        /// <summary>
        /// Serialises the model through FaceleInvoiceXML using _isNc, which
        /// GenerateFiscalDocumentForInvoice must set first. Every element is then placed in the
        /// Comprobante namespace, and the text is returned without an XML declaration.
        /// </summary>
        public string Send2FaceleWS(FaceleFactura faceleInvoice)
        {
            xmlInvoice = new XDocument();

            FaceleInvoiceXML faceleXML = new FaceleInvoiceXML();

            xmlInvoice = faceleXML.CreateFaceleXML(faceleInvoice, _isNc);

            XNamespace xnames = "http://facele.pe/docele/schemas/v11/Comprobante";

            // Descendants of the document include the root. Renaming changes only names, not the
            // tree, so the enumeration is unaffected; attributes keep their names.
            foreach (XElement xele in xmlInvoice.Descendants())
            {
                xele.Name = xnames + xele.Name.LocalName;
            }

            return xmlInvoice.ToString();
        }

        /// <summary>
        /// Wraps the XML text in the JSON envelope that sendJson posts. The issuer RUC and the
        /// formato value come from settings, and "06" is converted to "07".
        /// </summary>
        private string CreateJSONInvoice(string xml, string tipoDoc)
        {
            if (tipoDoc == "06")
            {
                tipoDoc = "07";
            }

            envioJson enviarJson = new envioJson()
            {
                rucEmisor = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFacelerucEmisor_dev),
                tipoDocumento = tipoDoc,
                formato = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleformato_dev),
                documento = xml
            };

            // Indented output; the endpoint receives this exact text, and it is also stored as
            // DataSent.
            var respuestaJson = JsonConvert.SerializeObject(enviarJson, Newtonsoft.Json.Formatting.Indented);
            Console.WriteLine(respuestaJson);
            return respuestaJson;
        }


        /// <summary>
        /// Maps the invoice to a FaceleFactura: number, issuer, buyer, conditions, the referenced
        /// document for credit notes, one line per detail, and totals. tipoDoc is one of the four
        /// codes chosen by GenerateFiscalDocumentForInvoice.
        /// </summary>
        private FaceleFactura CreateXMLInvoice(Galtefen.JSMS.Business.Model.Invoice invoice,string tipoDoc,UnitOfWork uow)
        {
            // The airport flag changes buyer identification, line IGV types and totals. The top
            // brands flag prices free lines at cost.
            bool useAeroAirRequerimentsForInvoices = _settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfacePeruFaceleAirport, false);
            bool useTOPBrandsRequerimentsForInvoices = _settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfacePeruFaceleTopBrands, false);
            string mode = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleAmbiente);

            string strInvoiceNumber = "";
            int intInvoiceNumber = 0;

            // Should be get the reservated number

            if (_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceUseFiscalNumbering, false))
            {
                // A number is reserved only once per invoice and committed at once. A retry after
                // a failed send therefore uses the same number instead of using up another.
                if (String.IsNullOrWhiteSpace(invoice.tempFiscalDocumentNumber))
                {
                    switch (tipoDoc)
                    {
                        case "01":
                            invoice.tempFiscalDocumentNumber = _numberingService.GetNextInvoiceNumber("FAC");
                            break;
                        case "03":
                            invoice.tempFiscalDocumentNumber = _numberingService.GetNextInvoiceNumber("BOL");
                            break;
                        case "06":
                            invoice.tempFiscalDocumentNumber = _numberingService.GetNextInvoiceNumber("NCF");
                            break;
                        case "07":
                            invoice.tempFiscalDocumentNumber = _numberingService.GetNextInvoiceNumber("NCB");
                            break;
                    }

                    uow.CommitChanges();
                }


                // The reserved number is read as a four-character serie plus a numeric
                // correlativo. For example, "F00100000123" gives "F001" and 123, because
                // Convert.ToInt32 drops the leading zeros.
                strInvoiceNumber = invoice.tempFiscalDocumentNumber.Substring(0, 4);

                var correlStr = invoice.tempFiscalDocumentNumber.Substring(4);
                intInvoiceNumber = Convert.ToInt32(invoice.tempFiscalDocumentNumber.Substring(4));
            }
            else
            {
                // Get the fiscal document number from us.
                // Without fiscal numbering, the store invoice number must look like serie-number,
                // for example "B001-57". Without a '-' the code throws.
                var folio = invoice.invoiceNumber.Split('-');
                // For example, "B001-57" gives serie "B001" and correlativo 57.
                strInvoiceNumber = folio[0];
                intInvoiceNumber = Convert.ToInt32(folio[1]);
            }

            // FC returns take their number from NCF but go out as credit notes, retries too.
            if (tipoDoc == "06")
            {
                tipoDoc = "07";
            }


            // Used as a fraction throughout: a value of 0.18 turns 100.00 into 18.00 of IGV.
            decimal tasaIG = Convert.ToDecimal(invoice.GetTaxRate());

            FaceleFactura faceleEnvio = new FaceleFactura();

            FaceleFactura.Factura factura = new FaceleFactura.Factura();
            FaceleFactura.Emisor emisor = new FaceleFactura.Emisor();
            FaceleFactura.Adquiriente adquiriente = new FaceleFactura.Adquiriente();
            FaceleFactura.Condiciones condiciones = new FaceleFactura.Condiciones();
            FaceleFactura.Totales totales = new FaceleFactura.Totales();
            FaceleFactura.ReferenciaComercial referenciaComercial = new FaceleFactura.ReferenciaComercial();

            factura.tipoComprobante = tipoDoc;
            factura.serie = strInvoiceNumber;
            factura.correlativo = intInvoiceNumber;

            // The issuer's identity and fiscal address all come from settings.
            emisor.ruc = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFacelerucEmisor_dev);
            emisor.razonSocial = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleRazonSocial_dev);
            emisor.nombreComercial = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleNomComercial_dev);
            emisor.codigoEstablecimientoSUNAT = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleCodSunat_dev);

            FaceleFactura.Emisor.DomicilioFiscal direccionEmisor = new FaceleFactura.Emisor.DomicilioFiscal();
            direccionEmisor.ubigeo = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleUbigeo_dev);
            direccionEmisor.direccionCompleta = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleDir_dev);
            direccionEmisor.urbanizacion = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleUrbanizacion_dev);
            direccionEmisor.provincia = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleProvincia_dev);
            direccionEmisor.departamento = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleDpto_dev);
            direccionEmisor.distrito = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfacePeruFaceleDistrito_dev);
            emisor.domicilioFiscal = direccionEmisor;

            string address = "";
            if (invoice.customer?.primaryAddress != null)
            {
                address = invoice.customer.primaryAddress.address1;
                string zipCode = invoice.customer.primaryAddress.zipCode;
            }
            string email = "";
            if (invoice.customer?.email != null)
            {
                email = invoice.customer.email;
            }

            // In airport mode the buyer's identification type is always "0", whatever document
            // type the customer has. Otherwise it is that type's FiscalCode, or "-" when there is
            // none. tipoOperacion "01" is set only for facturas and boletas in both modes.
            if (useAeroAirRequerimentsForInvoices)
            {
                if (tipoDoc == "01" || tipoDoc == "03")
                {
                    condiciones.tipoOperacion = "01";
                }
                adquiriente.tipoIdentificacion = "0";
                adquiriente.numeroIdentificacion = invoice.customer?.ClientId ?? "-";
            }
            else
            {
                if (tipoDoc == "01" || tipoDoc == "03")
                {
                    condiciones.tipoOperacion = "01";
                }
                adquiriente.tipoIdentificacion = invoice.customer?.customerIdDocumentType?.FiscalCode ?? "-";
                adquiriente.numeroIdentificacion = invoice.customer?.ClientId ?? "-";
            }

            // A person uses fullName and a company uses company; any other customer type leaves
            // nombre unset. Without a customer the buyer is "VARIOS", with no address or email.
            if (invoice.customer != null)
            {
                if (invoice.customer.CustomerTypeAsInt == (int)Galtefen.Charm.Objects.Customers.CustomerType.PERSON)
                {
                    adquiriente.nombre = invoice.customer.fullName;
                }
                else if (invoice.customer.CustomerTypeAsInt == (int)Galtefen.Charm.Objects.Customers.CustomerType.COMPANY)
                {
                    adquiriente.nombre = invoice.customer.company;
                }
                adquiriente.direccionFisica = address;
                adquiriente.email = email;
            }
            else
            {
                adquiriente.nombre = "VARIOS";
            }

            // The issue date and time come from the local clock when the document is built, not
            // from the invoice. Only a factura gets a due date, three days after that date.
            condiciones.fechaEmision = DateTime.Now.ToString("yyyy-MM-dd");
            condiciones.horaEmision = DateTime.Now.ToString("HH:mm:ss");
            if (tipoDoc == "01")
                condiciones.fechaVencimiento = DateTime.Now.AddDays(3).ToString("yyyy-MM-dd");
            condiciones.moneda = "PEN";


            // A credit note has to point at the sold document. The number of the original is split
            // on '-', for example "F001-123" gives serie "F001" and numero 123. An F or B prefix
            // then sets its type to "01" or "03".
            if (tipoDoc == "07") //Notas de Credito
            {
                condiciones.notaSustento = "Anulación de la operación";
                condiciones.notaCreditoTipo = "01";

                string invoiceTipesAndRespective = "";
                string[] originalInvoiceNumber = null;
                if (!invoice.isOtherStoreReturn)
                {
                    // For a return made in the same store, the original number comes from the
                    // first detail that references an invoice line.
                    invoiceTipesAndRespective = invoice.details.Where(dets => dets.refInvoiceDetail != null).Select(dets => dets.refInvoiceDetail.Invoice.FiscalDocumentNumber).FirstOrDefault();
                    if (invoiceTipesAndRespective != null)
                    {
                        originalInvoiceNumber = invoiceTipesAndRespective.Split('-');
                    }
                }
                else
                {
                    // A return from another store uses the invoice number recorded for that other
                    // store instead.
                    invoiceTipesAndRespective = invoice.refOtherStoreInvoiceNumber;
                    if (invoiceTipesAndRespective != null)
                    {
                        originalInvoiceNumber = invoiceTipesAndRespective.Split('-');
                    }
                    invoiceTipesAndRespective = originalInvoiceNumber[1];
                }
                if (originalInvoiceNumber[0].ToUpper().StartsWith("F"))
                    referenciaComercial.tipoComprobante = "01";
                if (originalInvoiceNumber[0].ToUpper().StartsWith("B"))
                    referenciaComercial.tipoComprobante = "03";
                referenciaComercial.serie = originalInvoiceNumber[0];
                referenciaComercial.numero = Convert.ToInt32(originalInvoiceNumber[1]);
            }
            // One Detalle is built per invoice detail. Quantities and prices are taken as absolute
            // values, so return lines with negative values give positive amounts.
            List<FaceleFactura.Detalle> lstDetalle = new List<FaceleFactura.Detalle>();
            foreach (InvoiceDetail oInv in invoice.details)
            {
                string descripcion = "";
                string codigoArticulo = "";
                // A gift card line uses the card number as both code and description. Other lines
                // use the style number and the first 160 characters of the product title.
                if (oInv.GiftCertificateNumber != null)
                {
                    descripcion = "Gift Card: " + oInv.GiftCertificateNumber.ToString();
                    codigoArticulo = oInv.GiftCertificateNumber.ToString();
                }
                else
                {
                    if (oInv.product.title.Length > 160)
                    {
                        descripcion = oInv.product.title.Substring(0, 160);
                    }
                    else
                    {
                        descripcion = oInv.product.title;
                    }
                    codigoArticulo = oInv.product.styleNumber;
                }

                // Unit "NIU". Quantity and unit value are rounded to two decimals by formatting
                // with "F2" and parsing the text back.
                FaceleFactura.Detalle detLine = new FaceleFactura.Detalle()
                {
                    unidadMedida = "NIU",
                    cantidadUnidades = Convert.ToDecimal(Math.Abs(oInv.qty).ToString("F2")),
                    codigo = codigoArticulo,
                    descripcion = descripcion,
                    valorUnitario = Convert.ToDecimal(Math.Abs(oInv.listPrice).ToString("F2")),
                };

                if (detLine.codigo == "FEE_SHIPPING" && detLine.valorUnitario == 0)
                    detLine.valorUnitario = 0.01M;
                decimal factorSinIg = 0.0M;
                decimal montoSinIgv = 0.0M;
                decimal montoConIgv = 0.0M;

                FaceleFactura.Detalle.Descuento descuento = new FaceleFactura.Detalle.Descuento();

                bool isGratuitoFlag = false;
                bool isFeeShipping = false;

                // A FEE_SHIPPING line with zero list price meets both checks, so it ends with the
                // fixed unit value set here and is marked free.
                if (detLine.codigo == "FEE_SHIPPING" && oInv.listPrice == 0.0M)
                {
                    detLine.valorUnitario = 491.53M;
                    isGratuitoFlag = true;
                    isFeeShipping = true;
                }
                else if (oInv.listPrice - Math.Abs(oInv.price) == oInv.listPrice)
                {
                    isGratuitoFlag = true;
                }

                if (isGratuitoFlag)
                {
                    //tipo de afectacion = Es gratituito por la aerolínea  y/o racionalizacion
                    detLine.IgvTipo = "11";
                    detLine.IgvMonto = 0;

                    // With the top brands flag, a free line is valued at cost. For example, cost
                    // 10, quantity 2 and rate 0.18 give valorItem 20 and IgvMonto 3.60. A credit
                    // note then uses 0.01 for all three values, giving IgvMonto Round(0.0018) =
                    // 0.00.
                    if (useTOPBrandsRequerimentsForInvoices)
                    {
                        detLine.precioUnitario = Convert.ToDecimal(Math.Abs(oInv.cost).ToString("F2"));
                        detLine.valorItem = Convert.ToDecimal(Math.Abs(oInv.cost).ToString("F2")) * Convert.ToDecimal(Math.Abs(oInv.qty).ToString("F2"));
                        detLine.valorUnitario = Convert.ToDecimal(Math.Abs(oInv.cost).ToString("F2"));
                        detLine.IgvMonto = Math.Abs(Convert.ToDecimal(Round(detLine.valorItem * tasaIG).ToString("F2")));

                        if (_isNc)
                        {
                            //son notas de credito y colocamos el simbolico
                            detLine.valorItem = 0.01M;
                            detLine.precioUnitario = 0.01M;
                            detLine.valorUnitario = 0.01M;
                            detLine.IgvMonto = Math.Abs(Convert.ToDecimal(Round(detLine.valorItem * tasaIG).ToString("F2")));
                        }
                    }
                    else if (isFeeShipping)
                    {
                        detLine.precioUnitario = 491.53M;
                        detLine.valorItem = 491.53M;
                        detLine.IgvMonto = 88.47M;

                    }
                    else
                    {
                        // On credit notes, a zero cost or zero list price becomes 0.01. IGV is
                        // rounded per unit before being multiplied: list price 9.99 at 0.18 gives
                        // 1.80 per unit, so 5.40 for three units.
                        if (tipoDoc == "07" && Convert.ToDecimal(Math.Abs(oInv.cost)) == 0.0M)
                            detLine.valorUnitario = 0.01M;
                        if (tipoDoc == "07" && Math.Abs(oInv.listPrice) == 0.0M)
                            detLine.precioUnitario = 0.01M;
                        else
                            detLine.precioUnitario = Convert.ToDecimal(Math.Abs(oInv.listPrice).ToString("F2"));
                        detLine.valorItem = Convert.ToDecimal(Math.Abs(oInv.listPrice).ToString("F2")) * Convert.ToDecimal(Math.Abs(oInv.qty).ToString("F2"));
                        detLine.IgvMonto = Convert.ToDecimal(Math.Abs(oInv.listPrice * tasaIG).ToString("F2")) * Convert.ToDecimal(Math.Abs(oInv.qty).ToString("F2"));
                    }

                    // The free total is built later from the finished lines, so resetting it here
                    // does not lose any amount.
                    totales.valorOperacionesGratuitas = 0.0M;
                }
                else if (useAeroAirRequerimentsForInvoices)
                {
                    // In airport mode a line that is not free gets type "30" and no IGV, and it is
                    // counted as inafecta in the totals.
                    detLine.IgvTipo = "30";
                    detLine.IgvMonto = 0;
                }
                else
                {
                    //con IGV
                    detLine.IgvTipo = "10";
                }


                if (!isGratuitoFlag)
                {
                    // discountAmount is used as a per-unit amount for both discount types. Percent
                    // example: list price 100, quantity 2 and amount 10 give montoBase 200, valor
                    // 20, factor 0.10 and valorItem 180.
                    if (Math.Abs(oInv.discountAmount) > 0.0M)
                    {
                        descuento = new FaceleFactura.Detalle.Descuento()
                        {
                            codigo = "00",
                            montoBase = Round(detLine.valorUnitario * detLine.cantidadUnidades),
                        };
                        if (oInv.discountType == Galtefen.JSMS.Business.Model.InvoiceDetail.DiscountType.Percent)
                        {
                            descuento.valor = Convert.ToDecimal(Round(Math.Abs((oInv.discountAmount) * detLine.cantidadUnidades)).ToString("F2"));
                            descuento.factor = Convert.ToDecimal(Round((descuento.valor * 1.0M) / (descuento.montoBase)).ToString("F2"));
                            factorSinIg = descuento.factor;
                            detLine.valorItem = Round(Convert.ToDecimal(Math.Abs(oInv.listPrice).ToString("F2")) * detLine.cantidadUnidades - descuento.valor);
                        }
                        else if (oInv.discountType == Galtefen.JSMS.Business.Model.InvoiceDetail.DiscountType.Fixed)
                        {
                            // The Fixed type recomputes valor from the rounded factor. For
                            // example, list price 30, quantity 1 and amount 10 give a factor of
                            // 0.33, a valor of 9.90 and a valorItem of 20.10.
                            decimal tempValor = Convert.ToDecimal(Math.Abs((oInv.discountAmount) * detLine.cantidadUnidades).ToString("F2"));
                            descuento.factor = Convert.ToDecimal(((tempValor * 1.0M) / (descuento.montoBase)).ToString("F2"));
                            factorSinIg = descuento.factor;
                            descuento.valor = Convert.ToDecimal(Math.Abs(descuento.factor * oInv.listPrice * detLine.cantidadUnidades).ToString("F2"));
                            detLine.valorItem = Round(Convert.ToDecimal(Math.Abs(oInv.listPrice).ToString("F2")) * detLine.cantidadUnidades - descuento.valor);
                        }
                    }
                    else
                    {
                        // Without a discount the line value is the rounded list price multiplied
                        // by the quantity.
                        detLine.valorItem = Round(Convert.ToDecimal(Math.Abs(oInv.listPrice).ToString("F2")) * detLine.cantidadUnidades);
                    }
                }
                else
                {
                    if (useTOPBrandsRequerimentsForInvoices)
                    {
                        if (Math.Abs(oInv.discountAmount) > 0.0M)
                        {
                            descuento = new FaceleFactura.Detalle.Descuento()
                            {
                                codigo = "00",
                                montoBase = (detLine.valorUnitario) * detLine.cantidadUnidades,
                            };

                            if (oInv.discountType == Galtefen.JSMS.Business.Model.InvoiceDetail.DiscountType.Percent)
                            {
                                descuento.valor = Convert.ToDecimal(Math.Abs(descuento.montoBase).ToString("F2"));
                                descuento.factor = Convert.ToDecimal(((descuento.valor * 1.0M) / (descuento.montoBase)).ToString("F2"));
                                factorSinIg = descuento.factor;
                            }
                            else if (oInv.discountType == Galtefen.JSMS.Business.Model.InvoiceDetail.DiscountType.Fixed)
                            {
                                decimal tempValor = Convert.ToDecimal(Math.Abs(descuento.montoBase).ToString("F2"));
                                descuento.factor = Convert.ToDecimal(((tempValor * 1.0M) / (descuento.montoBase)).ToString("F2"));
                                factorSinIg = descuento.factor;
                                descuento.valor = Convert.ToDecimal(Math.Abs(descuento.factor * oInv.cost * detLine.cantidadUnidades).ToString("F2"));
                            }
                        }
                    }
                    else
                    {
                        if (Math.Abs(oInv.discountAmount) > 0.0M)
                        {
                            descuento = new FaceleFactura.Detalle.Descuento()
                            {
                                codigo = "00",
                                montoBase = (detLine.valorUnitario) * detLine.cantidadUnidades,
                            };

                            if (oInv.discountType == Galtefen.JSMS.Business.Model.InvoiceDetail.DiscountType.Percent)
                            {
                                descuento.valor = Convert.ToDecimal(Math.Abs((oInv.discountAmount) * detLine.cantidadUnidades).ToString("F2"));
                                descuento.factor = Convert.ToDecimal(((descuento.valor * 1.0M) / (descuento.montoBase)).ToString("F2"));
                                factorSinIg = descuento.factor;
                            }
                            else if (oInv.discountType == Galtefen.JSMS.Business.Model.InvoiceDetail.DiscountType.Fixed)
                            {
                                decimal tempValor = Convert.ToDecimal(Math.Abs((oInv.discountAmount) * detLine.cantidadUnidades).ToString("F2"));
                                descuento.factor = Convert.ToDecimal(((tempValor * 1.0M) / (descuento.montoBase)).ToString("F2"));
                                factorSinIg = descuento.factor;
                                descuento.valor = Convert.ToDecimal(Math.Abs(descuento.factor * oInv.listPrice * detLine.cantidadUnidades).ToString("F2"));
                            }
                        }
                    }


                }


                // Free lines carry no discount. For the others, precioUnitario is the list price
                // plus IGV minus the discount share. For example, 100 at 0.18 with factor 0.10
                // gives 118.00 - 11.80 = 106.20, and the factor becomes 10.00.
                if (isGratuitoFlag)
                    detLine.descuento = null;
                else
                {
                    montoSinIgv = Convert.ToDecimal(Math.Abs(oInv.listPrice + oInv.listPrice * tasaIG).ToString("F2"));
                    montoConIgv = Convert.ToDecimal((montoSinIgv * factorSinIg).ToString("F2"));

                    detLine.precioUnitario = Convert.ToDecimal((montoSinIgv - montoConIgv).ToString("F2"));

                    descuento.factor = Round(descuento.factor * 100.0M);
                    // A line without a discount still receives a Descuento, with factor 0 and
                    // precioUnitario equal to the full list price plus IGV.
                    detLine.descuento = descuento;
                }


                // Credit notes carry no discount element. The unit value is reduced by
                // discountAmount directly instead, for example 100 - 10 = 90.00, except on free
                // and shipping lines.
                if (_isNc)
                {
                    if (!isGratuitoFlag && !isFeeShipping)
                        detLine.valorUnitario = Convert.ToDecimal((detLine.valorUnitario - oInv.discountAmount).ToString("F2"));

                    detLine.descuento = null;
                }

                if (detLine.IgvTipo == "10")
                {
                    //val representasion impresa  |  al valor del calculo
                    detLine.IgvMonto = Math.Abs(Convert.ToDecimal(Round(detLine.valorItem * tasaIG).ToString("F2")));
                }

                lstDetalle.Add(detLine);
            }

            // Export and exonerated totals always stay zero. Each line adds to the free total, or
            // to the subtotal plus its inafecta or gravada total, according to its IGV type.
            totales.subTotal = 0;
            totales.valorOperacionesExportadas = 0;
            totales.valorOperacionesGravadas = 0;
            totales.valorOperacionesExoneradas = 0;
            totales.valorOperacionesInafectas = 0;
            totales.importeTotal = 0;
            FaceleFactura.Totales.SumatoriaImpuesto sumatoriaImpueesto = new FaceleFactura.Totales.SumatoriaImpuesto();
            sumatoriaImpueesto.tipo = "IGV";
            sumatoriaImpueesto.montoBase = 0;
            sumatoriaImpueesto.factor = tasaIG;
            sumatoriaImpueesto.valor = 0;

            foreach (FaceleFactura.Detalle item in lstDetalle)
            {
                if (item.IgvTipo == "11")
                {
                    totales.valorOperacionesGratuitas += Convert.ToDecimal(Math.Abs(item.valorItem).ToString("F2"));
                }
                else
                {
                    totales.subTotal += Convert.ToDecimal(Math.Abs(item.valorItem).ToString("F2"));

                    if (item.IgvTipo == "30")
                    {
                        totales.valorOperacionesInafectas += Convert.ToDecimal(Math.Abs(item.valorItem).ToString("F2"));
                    }

                    if (item.IgvTipo == "10")
                    {
                        totales.valorOperacionesGravadas += Convert.ToDecimal(Math.Abs(item.valorItem).ToString("F2"));
                    }
                }
            }

            // In airport mode the tax factor is fixed at 0.18, the tax base stays 0 and the total
            // equals the subtotal without tax. Otherwise, a subtotal of 180 at 0.18 gives tax
            // 32.40 and a total of 212.40.
            if (useAeroAirRequerimentsForInvoices)
            {
                sumatoriaImpueesto.factor = 0.18M;
                sumatoriaImpueesto.valor = Convert.ToDecimal(Math.Abs(totales.subTotal * tasaIG).ToString("F2"));
                totales.sumatoriaImpuesto = sumatoriaImpueesto;
                totales.importeTotal = Convert.ToDecimal(Math.Abs(totales.subTotal).ToString("F2"));
            }
            else
            {
                sumatoriaImpueesto.montoBase = Convert.ToDecimal(Math.Abs(totales.subTotal).ToString("F2"));
                // The document's IGV is computed once from the subtotal, not by adding up the
                // lines' IgvMonto values.
                sumatoriaImpueesto.valor = Convert.ToDecimal(Math.Abs(totales.subTotal * tasaIG).ToString("F2"));
                totales.sumatoriaImpuesto = sumatoriaImpueesto;
                totales.importeTotal = Convert.ToDecimal(Math.Abs(sumatoriaImpueesto.montoBase + sumatoriaImpueesto.valor).ToString("F2"));
            }

            // Only facturas get a payment form, "CONTADO" for the full total. Every other type
            // sends one with both fields null.
            FaceleFactura.Condiciones.FormaPago formaPago = new FaceleFactura.Condiciones.FormaPago()
            {
                tipo = null,
                montoNeto = null
            };

            if (tipoDoc == "01")
            { 
                formaPago = new FaceleFactura.Condiciones.FormaPago()
                {
                    tipo = "CONTADO",
                    montoNeto = totales.importeTotal
                };
            }
            condiciones.formaPago = formaPago;
            // The parts are attached last, once the lines and totals are final.
            factura.detalle = lstDetalle;
            factura.emisor = emisor;
            factura.adquiriente = adquiriente;
            factura.condiciones = condiciones;
            factura.totales = totales;
            factura.referenciaComercial = referenciaComercial;
            faceleEnvio.f = factura;

            return faceleEnvio;
        }

        public FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            // This provider builds no receipts. GetConfig reports both receipt kinds as
            // unavailable, and a call here throws NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns a fixed, already completed configuration: the invoice must be fulfilled,
        /// generation is automatic, the provider is enabled, receipts are not offered, and there is
        /// one destination, "PE", with an empty Guid.
        /// </summary>
        public Task<FiscalDocumentGenerationServiceConfig> GetConfig()
        {
            var result = new FiscalDocumentGenerationServiceConfig();

            result.CharmInvoiceMustBeFulfilled = true;
            result.AutoGenerateFiscalDocument = true;
            result.Enabled = true;
            result.CanGenerateGiftReceipts = false;
            result.CanGenerateRegularReceipts = false;

            result.Destinations = new[]
            {
                new FiscalDocumentGenerationDestination
                {
                    Description = "PE",
                    Gid = Guid.Empty
                }
            };

            return Task.FromResult(result);
        }
    }
}
