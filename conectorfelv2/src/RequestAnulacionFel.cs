/*
 * Builds a document-annulment request, has the emitter's service sign its XML, posts it to the
 * annulment endpoint and reports the outcome as a flat text message. Datos_anulacion fills the
 * shared anulacion_fel instance, and enviar_anulacion_fel then serializes that same instance, so
 * the two must be called in that order on one object. Signing goes through Firma_Xml_Emisor, which
 * posts Base64 XML to RequestCertificacionFel.UrlFirma and returns the signed XML in a Respuesta.
 * Every outcome, success or failure, comes back as one "key:value, " string ending in a quoted
 * detalle field. When GeneraTransaccion is set, the request, the certified XML and the reply are
 * also appended to files under C:/FEL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Script.Serialization;

namespace conectorfelv2
{
    /// <summary>
    /// Holds one annulment per instance; calling Datos_anulacion again overwrites the previous
    /// values before the next send.
    /// </summary>
    public class RequestAnulacionFel : IApifelAnulacion
    {
        /// <summary>
        /// Shared state between Datos_anulacion, which writes it, and enviar_anulacion_fel, which
        /// turns it into XML.
        /// </summary>
        private AnulacionFel anulacion_fel = new AnulacionFel();
        /// <summary>
        /// Address of the annulment service; the signature goes to RequestCertificacionFel.UrlFirma.
        /// </summary>
        public static string UrlAnulacion = "https://certificador.feel-rarp.com/fel/anulacion/v2/dte";
        /// <summary>
        /// Parses both dates with DateTime.Parse under the current culture, so unparseable text
        /// throws FormatException rather than returning false; when it returns, the result is true.
        /// </summary>
        public bool Datos_anulacion(string FechaHoraAnulacion, string FechaEmisionDocumentoAnular, string IDReceptor, string NITEmisor, string MotivoAnulacion, string NumeroDocumentoAAnular)
        {
            bool resultado = true;

            DateTime d1 = DateTime.Parse(FechaHoraAnulacion);
            DateTime d2 = DateTime.Parse(FechaEmisionDocumentoAnular);

            
            // The format copies "T" and "-06:00" as fixed text, so every timestamp carries that
            // offset whatever the parsed value's Kind or zone was.
            anulacion_fel.FechaEmisionDocumentoAnular = d2.ToString("yyyy-MM-ddTHH:mm:ss-06:00");
            anulacion_fel.FechaHoraAnulacion = d1.ToString("yyyy-MM-ddTHH:mm:ss-06:00");
            anulacion_fel.IDReceptor = IDReceptor;
            anulacion_fel.NITEmisor = NITEmisor;
            anulacion_fel.MotivoAnulacion = MotivoAnulacion;
            anulacion_fel.NumeroDocumentoAAnular = NumeroDocumentoAAnular;

            return resultado;
        }

        /// <summary>
        /// Runs three stages (object to XML, emitter signature, annulment post), and the first
        /// stage that fails fills mensaje and skips the rest.
        /// </summary>
        public string enviar_anulacion_fel(string prefijo, string llave, string identificador, string correo_copia, string alias_pfx, string llave_pfx, bool GeneraTransaccion)
        {
            string mensaje = "";

            GenerarXml generarxml = new GenerarXml();
            Respuesta resultado_xml = generarxml.ToXml(anulacion_fel);

            if (resultado_xml.cantidad_errores < 1)
            {
                Respuesta resultado_firma = new Respuesta();
                try
                {
                    // Only WebException is caught here, which covers a failed connection or an
                    // error status from the signing service; other exceptions, such as a reply
                    // missing an expected key, propagate to the caller.
                    resultado_firma = Firma_Xml_Emisor(resultado_xml.xml, resultado_xml.tipo_operacion, alias_pfx, llave_pfx);
                }
                catch (WebException ex)
                {
                    if (ex.Response != null) ex.Response.Close();
                    resultado_firma.resultado = false;
                    resultado_firma.descripcion = ex.Message;
                }
                if (resultado_firma.resultado)
                {
                    // The JSON is assembled by concatenation, so the field values go in verbatim;
                    // the signed XML arrives from the signer already as Base64 text.
                    string json = "{\n   \"nit_emisor\":\"" + anulacion_fel.NITEmisor + "\",\n   \"correo_copia\":\"" + correo_copia + "\",\n   \"xml_dte\":\"" + resultado_firma.xml + "\"\n}";

                    // ServicePointManager settings are process-wide, so this callback also governs
                    // every other HTTPS request the process makes.
                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(TrustCertificate);
                    WebRequest request = WebRequest.Create(UrlAnulacion);
                    request.Method = "POST";
                    string postData = json;
                    byte[] byteArray = Encoding.UTF8.GetBytes(postData);

                    
                    if (GeneraTransaccion)
                    {
                        // AppendText creates the file or adds to its end, so sending twice with
                        // one identificador leaves both requests in the same file; the C:/FEL
                        // folder must already exist or the call throws.
                        using (StreamWriter peticionJSON = File.AppendText("C:/FEL/" + identificador + "_PETICION.json"))
                        {
                            peticionJSON.WriteLine(json);
                        }
                    }

                    request.ContentType = "application/json";
                    // The credentials travel as custom headers named usuario, llave and
                    // identificador rather than inside the body.
                    request.Headers.Add("usuario", prefijo);
                    request.Headers.Add("llave", llave);
                    request.Headers.Add("identificador", identificador);
                    request.ContentLength = byteArray.Length;
                    string responseFromServer;
                    try
                    {
                        // The body must be fully written and the request stream closed before
                        // GetResponse is called.
                        using (Stream dataStream = request.GetRequestStream())
                        {
                            dataStream.Write(byteArray, 0, byteArray.Length);
                        }
                        using (WebResponse response = request.GetResponse())
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            responseFromServer = reader.ReadToEnd();
                        }
                    }
                    catch (WebException ex)
                    {
                        if (ex.Response != null) ex.Response.Close();
                        mensaje += "respuesta:false, ";
                        mensaje += "origen:Anulacion, ";
                        mensaje += "cantidad_errores:1, ";
                        mensaje += "descripcion:" + ex.Message + ", ";
                        mensaje += "uuid:, ";
                        mensaje += "serie:, ";
                        mensaje += "numero:, ";
                        mensaje += "detalle:\"";
                        mensaje += ex.Message;
                        mensaje += "\"";
                        return mensaje;
                    }
                    var serializer = new JavaScriptSerializer();
                    // JavaScriptSerializer turns a JSON true into a bool whose ToString is "True",
                    // so {"resultado":true} takes the success branch while a string "true" would
                    // not.
                    var jsonObject = serializer.Deserialize<Dictionary<object, object>>(responseFromServer);

                    if (jsonObject["resultado"].ToString() == "True")
                    {
                        mensaje += "respuesta:true, ";
                        mensaje += "origen:" + jsonObject["origen"] + ", ";
                        mensaje += "cantidad_errores:" + jsonObject["cantidad_errores"] + ", ";
                        mensaje += "descripcion:" + jsonObject["descripcion"] + ", ";
                        mensaje += "uuid:" + jsonObject["uuid"] + ", ";
                        mensaje += "serie:" + jsonObject["serie"] + ", ";
                        mensaje += "numero:" + jsonObject["numero"] + ", ";
                        mensaje += "detalle:\"";
                        // detalle carries the raw JSON reply unchanged, inside quotes, after the
                        // fields pulled from it.
                        mensaje += responseFromServer;
                        mensaje += "\"";

                        if (GeneraTransaccion)
                        {

                            // The reply must contain xml_certificado as Base64 text; it is decoded
                            // as UTF-8 before being written out as XML.
                            var encoded = jsonObject["xml_certificado"].ToString();

                            byte[] data = Convert.FromBase64String(encoded);
                            string decodedString = Encoding.UTF8.GetString(data);
                            using (StreamWriter xmlJSON = File.AppendText("C:/FEL/" + identificador + "_XML_CERTIFICADO.xml"))
                            {
                                xmlJSON.WriteLine(decodedString);
                            }
                            using (StreamWriter respuestaJSON = File.AppendText("C:/FEL/" + identificador + "_RESPUESTA.json"))
                            {
                                respuestaJSON.WriteLine(responseFromServer);
                            }
                        }
                    }
                    else
                    {
                        // On rejection uuid, serie and numero stay empty even if the reply holds
                        // them; origen, cantidad_errores and descripcion still come from the
                        // server.
                        mensaje += "respuesta:false, ";
                        mensaje += "origen:" + jsonObject["origen"] + ", ";
                        mensaje += "cantidad_errores:" + jsonObject["cantidad_errores"] + ", ";
                        mensaje += "descripcion:" + jsonObject["descripcion"] + ", ";
                        mensaje += "uuid:, ";
                        mensaje += "serie:, ";
                        mensaje += "numero:, ";
                        mensaje += "detalle:\"";
                        mensaje += responseFromServer;
                        mensaje += "\"";

                        if (GeneraTransaccion)
                        {
                            using (StreamWriter respuestaJSON = File.AppendText("C:/FEL/" + identificador + "_RESPUESTA.json"))
                            {
                                respuestaJSON.WriteLine(responseFromServer);
                            }
                        }
                    }
                }
                else
                {
                    // Reached when the signer answered with resultado other than true or the
                    // signing call threw WebException; descripcion holds the signer's or the
                    // exception's message.
                    mensaje += "respuesta:false, ";
                    mensaje += "origen:Firma por parte del Emisor, ";
                    mensaje += "cantidad_errores:1, ";
                    mensaje += "descripcion:" + resultado_firma.descripcion + ", ";
                    mensaje += "uuid:, ";
                    mensaje += "serie:, ";
                    mensaje += "numero:, ";
                    mensaje += "detalle:\"";
                    mensaje += "El documento no ha podido ser firmado por parte del Emisor, por favor revise.";
                    mensaje += "\"";
                }
            }
            else
            {
                // This branch assigns rather than appends, starting mensaje fresh with the
                // translation errors.
                mensaje = "respuesta:false, ";
                mensaje += "origen:Traduccion de Objecto a XML, ";
                mensaje += "cantidad_errores:" + resultado_xml.cantidad_errores + ", ";
                mensaje += "descripcion:XML no generado por error en la entrada de datos., ";
                mensaje += "uuid:, ";
                mensaje += "serie:, ";
                mensaje += "numero:, ";
                mensaje += "detalle:\"";
                // Reads the first cantidad_errores entries of errores, so ToXml must supply at
                // least that many; the entries are joined with single spaces.
                for (int x = 0; x < resultado_xml.cantidad_errores; x++)
                {
                    mensaje += resultado_xml.errores[x] + " ";
                }
                mensaje += "\"";
            }

            return mensaje;
        }
        /// <summary>
        /// Encodes text as UTF-8 and then Base64, for example "abc" gives "YWJj".
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }
        /// <summary>
        /// Accepts a server certificate only when chain and name validation reported no
        /// SslPolicyErrors.
        /// </summary>
        private static bool TrustCertificate(object sender, X509Certificate x509Certificate, X509Chain x509Chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        /// <summary>
        /// Posts the Base64 XML with the PFX alias and key to the signing service and maps its JSON
        /// reply into a Respuesta; a WebException from the network calls is not caught here and
        /// reaches enviar_anulacion_fel.
        /// </summary>
        private Respuesta Firma_Xml_Emisor(string xml_a_firmar, string tipo_operacion, string alias_pfx, string llave_pfx)
        {
            Respuesta resultado_firma = new Respuesta();

            var encoded = Base64Encode(xml_a_firmar);


            // es_anulacion "S" and codigo "N/A" are sent as fixed values on every annulment
            // signature.
            string json = "{ \n" +
            
            "	\"llave\":\"" + llave_pfx + "\", \n" +
            
            "	\"archivo\": \"" + encoded + "\", \n" +
            
            "	\"codigo\": \"N/A\", \n" +
            
            "	\"alias\":  \"" + alias_pfx + "\", \n" +
            
            "	\"es_anulacion\": \"S\" \n" +
            
            "	\n" +
            
            "}";
            
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(TrustCertificate);
            // The protocol choice is also process-wide and stays in effect for the later annulment
            // post.
            ServicePointManager.SecurityProtocol = RequestCertificacionFel.Tls12;

            WebRequest request = WebRequest.Create(RequestCertificacionFel.UrlFirma);
            
            request.Method = "POST";
            
            string postData = json;
            
            byte[] byteArray = Encoding.UTF8.GetBytes(postData);
            
            request.ContentType = "application/json";
            
            request.ContentLength = byteArray.Length;
            
            Stream dataStream = request.GetRequestStream();
            
            dataStream.Write(byteArray, 0, byteArray.Length);
            
            dataStream.Close();
            
            // The request stream is closed before this call so the whole body is sent before the
            // reply is awaited.
            WebResponse response = request.GetResponse();
            
            dataStream = response.GetResponseStream();
            
            StreamReader reader = new StreamReader(dataStream);
            
            string responseFromServer = reader.ReadToEnd();
            
            reader.Close();
            
            dataStream.Close();
            
            response.Close();
            
            var serializer = new JavaScriptSerializer();
            
            var jsonObject = serializer.Deserialize<Dictionary<object, object>>(responseFromServer);

            // Same bool-to-"True" comparison as the annulment reply; on success the signed
            // document is read from the archivo key.
            if (jsonObject["resultado"].ToString() == "True")
            {
                resultado_firma.resultado = true;
                resultado_firma.cantidad_errores = 0;
                resultado_firma.descripcion = jsonObject["descripcion"].ToString();
                resultado_firma.errores = null;
                resultado_firma.xml = jsonObject["archivo"].ToString();

                
            }
            else
            {
                // A rejection is reported as exactly one error, the signer's descripcion, with an
                // empty xml.
                resultado_firma.resultado = false;
                resultado_firma.cantidad_errores = 1;
                resultado_firma.descripcion = jsonObject["descripcion"].ToString();
                List<string> lerrores = new List<string>();
                lerrores.Add(jsonObject["descripcion"].ToString());
                resultado_firma.errores = lerrores;
                resultado_firma.xml = "";
            }
            return resultado_firma;
        }
    }
}
