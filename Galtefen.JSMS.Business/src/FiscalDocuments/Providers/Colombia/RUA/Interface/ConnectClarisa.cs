/*
 * Logs in to the Clarisa service and keeps the token it returns. connectToClarisa reads the login
 * URL, user and password for the current environment from system settings. It posts them as a JSON
 * LoginClarisa.Usuario body and parses the reply into a LoginClarisa.Response. After a successful
 * login the token is written back to system settings through the same AppSession. Error replies
 * that carry a body are returned as a parsed Response rather than thrown.
 */
using System.IO;
using System.Net;
using Newtonsoft.Json;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Colombia.RUA.Interface {
    public class ConnectClarisa {

        /// <summary>
        /// The session is the only state the class holds: its system settings supply the endpoint
        /// and credentials, and they also receive the token.
        /// </summary>
        private Galtefen.JSMS.Business.Services.Framework.Services.Security.AppSession _appSession;

        public ConnectClarisa(Galtefen.JSMS.Business.Services.Framework.Services.Security.AppSession appSession) {
            this._appSession = appSession;
        }

        /// <summary>
        /// Returns the parsed body of either a successful or an error HTTP reply. The result is
        /// null when the body is empty. A WebException with no response, and any other exception,
        /// propagates to the caller.
        /// </summary>
        public Objects.LoginClarisa.Response connectToClarisa() {
            Objects.LoginClarisa.Response res = new Objects.LoginClarisa.Response();
            // The environment value is compared case-sensitively with exactly "pruebas" or
            // "produccion". Any other value leaves url, usuario and contrasena as empty strings,
            // and the post is still attempted.
            string skAmbiente = _appSession.settings.system.getSettingAsString(Constants.SettingKeys.skSystemFiscalInterfaceColombiaRUAAmbiente);
            string url = "";
            string usuario = "";
            string contrasena = "";
            if (skAmbiente == "pruebas") {
                url = _appSession.settings.system.getSettingAsString(Constants.SettingKeys.skSystemFiscalInterfaceColombiaRUAURLLogin_Dev);
                usuario = _appSession.settings.system.getSettingAsString(Constants.SettingKeys.skSystemFiscalInterfaceColombiaRUAUsuario_Dev);
                contrasena = _appSession.settings.system.getSettingAsString(Constants.SettingKeys.skSystemFiscalInterfaceColombiaRUAContrasena_Dev);
            } else if (skAmbiente == "produccion") {
                url = _appSession.settings.system.getSettingAsString(Constants.SettingKeys.skSystemFiscalInterfaceColombiaRUAURLLogin_Pro);
                usuario = _appSession.settings.system.getSettingAsString(Constants.SettingKeys.skSystemFiscalInterfaceColombiaRUAUsuario_Pro);
                contrasena = _appSession.settings.system.getSettingAsString(Constants.SettingKeys.skSystemFiscalInterfaceColombiaRUAContrasena_Pro);
            }

            // The property names of LoginClarisa.Usuario become the JSON keys, so the password
            // goes out under contrasenia even though the local variable is contrasena.
            var datosFactura = JsonConvert.SerializeObject(new Objects.LoginClarisa.Usuario {
                usuario = usuario,
                contrasenia = contrasena
            });

            try {
                using (var client = new WebClient()) {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                    // UploadString blocks until the reply arrives. It throws WebException on a
                    // non-success HTTP status, which sends 4xx and 5xx replies to the catch block
                    // below.
                    var resultado = client.UploadString(url, "POST", datosFactura);
                    // The reply is parsed, serialized again and re-parsed into
                    // LoginClarisa.Response. Only the final object is checked and returned.
                    dynamic jsonNoResult = JsonConvert.DeserializeObject<Objects.LoginClarisa.Response>(resultado);
                    string json = JsonConvert.SerializeObject(jsonNoResult, Formatting.Indented);
                    res = JsonConvert.DeserializeObject<Objects.LoginClarisa.Response>(json);
                    // If the body has no data, for example on a success flag of false with a 200
                    // status, no token is stored and the parsed response is returned as it is.
                    if (res != null && res.data != null)
                        _appSession.settings.system.setSetting(Constants.SettingKeys.skSystemFiscalInterfaceColombiaRUATemporalAPI,res.data.token);
                    return res;
                }
            } catch (WebException e) {
                // e.Response is null when no response arrived, such as a DNS failure or timeout,
                // and the original exception is then rethrown.
                if (e.Response == null) throw;
                // Disposing the response and the reader releases the connection. No token is
                // stored on this path.
                using (var errorResponse = e.Response)
                using (var streamReader = new StreamReader(errorResponse.GetResponseStream())) {
                    var responseText = streamReader.ReadToEnd();
                    // The error body is read with the same Response shape, so success, errores and
                    // the message fields reach the caller. A body that is not JSON makes
                    // DeserializeObject throw out of the method.
                    res = JsonConvert.DeserializeObject<Objects.LoginClarisa.Response>(responseText);
                    return res;
                }
            }
        }

    }
}
