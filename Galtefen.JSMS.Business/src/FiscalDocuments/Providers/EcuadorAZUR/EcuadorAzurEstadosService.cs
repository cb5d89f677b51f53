/*
 * Checks the status of recently posted invoice fiscal documents against a remote service and marks
 * each one the service accepts as validated. RunValidaEstados delegates to processTrasactions. It
 * queries the pending documents in one unit of work and builds a request from the configured API
 * key and each document's stored access key. It sends that request through sendJson, which posts
 * it with SendingJson to the configured status URL. Documents that are not accepted come back as
 * rows of fiscal number and status text; an exception yields null, with its message in err.
 */
using DevExpress.Xpo;
using Newtonsoft.Json;
using NLog;
using Galtefen.CharmSysCloud.Dto;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.EcuadorAZUR.Interface;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.EcuadorAZUR.Interface.Objects;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;


namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.EcuadorAZUR
    {
    public class EcuadorAzurEstadosService

    {
        /// <summary>
        /// Supplies both the unit of work used for the query and the settings that hold the API key
        /// and the status URL.
        /// </summary>
        private AppSession _appSession;


        public EcuadorAzurEstadosService(AppSession appSession)
        {
            _appSession = appSession;
        }

        public string Name
        {
            get { return "Ecuador AZUR EInvoicing Verify"; }
        }

        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public Guid? CloseoutLocation(Guid locationGid)
        {
            return null;
        }


        /// <summary>
        /// FecEnvio is only written to the log; err and the returned table both come from
        /// processTrasactions.
        /// </summary>
        public DataTable RunValidaEstados(out string err)
            {
            err = "";
            var FecEnvio = DateTime.UtcNow.ToString("ddMMyyyy");

            _logger.Info("Running Interface AZUR");
            _logger.Info("   FecEnvio = " + FecEnvio);

            DataTable resultado = new DataTable();

            return processTrasactions(out err);

        }
        public DataTable processTrasactions(out string err)
        {

            err = "";

            // Rows are added only for documents whose reply status is not 4, so an empty table
            // means every matched document was accepted or none matched.
            DataTable estadoInput = new DataTable();

            estadoInput.Columns.Add("fiscalNumber", typeof(string));
            estadoInput.Columns.Add("estado", typeof(string));

            string JSON_txt = null;
            string JSON_respuesta;


            using (var uow = _appSession.BeginUnitOfWork())
                {

                try
                {

                    // Picks documents that are posted, not yet validated, and generated after
                    // midnight one calendar month before today, so older unvalidated documents are
                    // never polled again.
                    foreach (CharmInvoiceFiscalDocument pendiente in uow.Query<CharmInvoiceFiscalDocument>().Where(c => c.IsValidated == false && c.IsPosted == true && c.DateGenerated > DateTime.Today.AddMonths(-1)))
                    {
                        _logger.Info(String.Format("Processing {0} / FiscalNumber {1} / ClaveAcceso {2}", pendiente.InvoiceGid, pendiente.FiscalNumber, pendiente.DataReceived));

                        // DataReceived is sent as the access key, the same value the log line
                        // above labels ClaveAcceso.
                        var objetoDefault = new AzurEstadoFacturas
                        {
                            api_key = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceEcuadorAzurAPIKey),
                            claveacceso = pendiente.DataReceived
                        };

                        var JSON = JsonConvert.SerializeObject(objetoDefault, Formatting.Indented);
                        Byte[] bytes = Encoding.Default.GetBytes(JSON);
                        JSON_txt = Encoding.UTF8.GetString(bytes);
                        // retorno is dynamic, so estado and estado_texto are resolved at run time
                        // against the deserialized response object.
                        var retorno = sendJson(JSON_txt, out JSON_respuesta);

                        if (retorno.estado == 4)
                        {
                            pendiente.IsValidated = true;
                            // Committing inside the loop saves each acceptance at once, so an
                            // exception on a later document does not undo validations already
                            // saved.
                            uow.CommitChanges();
                        }
                        else
                            {
                                estadoInput.Rows.Add(pendiente.FiscalNumber, retorno.estado_texto);
                            }
                    }

                        return estadoInput;
                    }
                    catch (Exception Ex)
                    {
                        // The loop stops at the first exception and the rows gathered so far are
                        // dropped, but documents committed earlier stay validated.
                        _logger.Info("Exception " + Ex.Message);
                        err = Ex.Message;
                        return null;
                    }

            }
        }

        /// <summary>
        /// Reads the status URL from settings on every call and passes back the raw reply body
        /// through json_de_respuesta.
        /// </summary>
        private dynamic sendJson(string json_en_utf_8, out string json_de_respuesta)

        {
            string rutaEstadoFacturaCargada = "";

            rutaEstadoFacturaCargada = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceEcuadorAzurURLEstadoComprobante);
            json_de_respuesta = SendingJson(rutaEstadoFacturaCargada, json_en_utf_8);

            dynamic result = JsonConvert.DeserializeObject<AzurEstadoFacturasResponse>(json_de_respuesta);

            return JsonConvert.DeserializeObject<AzurEstadoFacturasResponse>(JsonConvert.SerializeObject(result, Formatting.Indented));

        }

        private static string SendingJson(string ruta, string json)
        {
            var result = "";

            try
            {

                using (WebClient wc = new WebClient())
                {
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                    // UploadString sends the JSON as a POST body and returns the reply text;
                    // exceptions other than WebException propagate to the catch in
                    // processTrasactions.
                    result = wc.UploadString(ruta, "POST", json);
                }
            }
            catch (WebException e)
            {
                // An HTTP error body is returned as if it were a normal reply so its status can be
                // parsed. When the request never reached the server, e.Response is null and an
                // empty object is returned so the invoice is reported with a default status.
                if (e.Response != null)
                {
                    using (var response = e.Response)
                    using (var reader = new StreamReader(response.GetResponseStream()))
                    {
                        result = reader.ReadToEnd();
                    }
                }
                else
                {
                    result = "{}";
                }
            }

            return result;
        }
    }
}
