// Stand-in for the Guatemala FEL signing service and certifier (certification and annulment),
// which can't be reached here. It answers on 127.0.0.1 in the JSON that conectorfelv2 sends and
// reads. The signature is a real XML-DSig, made with a key created at start instead of the
// issuer's certificate; the certifier checks that signature, the issuer's NIT and the document's
// sums, and gives each accepted document a new uuid, with its serie and numero taken from it. It
// annuls only the uuids it gave, each once.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.Linq;

namespace FelService
{
    public class FelListener : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly RSA clave = RSA.Create();
        readonly JavaScriptSerializer serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        /// <summary>
        /// Issued and annulled uuids are kept only in memory for this listener's lifetime, so after
        /// a restart no earlier document can be annulled, unlike the real certifier, which keeps
        /// its records.
        /// </summary>
        readonly HashSet<string> anulados = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> emitidos = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Signing requests go to any path ending in firma_xml, annulments to a path holding
        /// "anulacion", and everything else is taken as a certification.
        /// </summary>
        public FelListener(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Escuchar) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        void Escuchar()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Responder(ctx));
            }
        }

        void Responder(HttpListenerContext ctx)
        {
            int estado = 200;
            string salida;
            try
            {
                string cuerpo;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) cuerpo = reader.ReadToEnd();
                var peticion = serializer.Deserialize<Dictionary<string, object>>(cuerpo);
                string ruta = ctx.Request.Url.AbsolutePath;
                var respuesta = ruta.EndsWith("firma_xml") ? Firmar(peticion) : Certificar(peticion, ctx.Request.Headers, ruta.Contains("anulacion"));
                salida = serializer.Serialize(respuesta);
                Console.WriteLine(ctx.Request.HttpMethod + " " + ruta + " -> resultado " + respuesta["resultado"] + ": " + respuesta["descripcion"]);
            }
            catch (Exception ex)
            {
                estado = 400;
                salida = ex.Message;
            }
            byte[] datos = Encoding.UTF8.GetBytes(salida);
            ctx.Response.StatusCode = estado;
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = datos.Length;
            ctx.Response.OutputStream.Write(datos, 0, datos.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// archivo is the Base64 of the UTF-8 XML; the reply carries it back signed, in Base64.
        /// </summary>
        Dictionary<string, object> Firmar(Dictionary<string, object> peticion)
        {
            var errores = new List<string>();
            // Any non-empty llave and alias are accepted here, whereas the real signing service
            // checks them against the issuer's registered signing credentials.
            if (Valor(peticion, "llave") == "") errores.Add("La llave de firma es obligatoria.");
            if (Valor(peticion, "alias") == "") errores.Add("El alias de firma es obligatorio.");
            XmlDocument xml = Leer(Valor(peticion, "archivo"), errores);
            bool anulacion = xml != null && xml.DocumentElement.LocalName == "GTAnulacionDocumento";
            if (xml != null && anulacion != (Valor(peticion, "es_anulacion") == "S"))
                errores.Add("es_anulacion no corresponde al documento " + xml.DocumentElement.LocalName + ".");
            if (errores.Count > 0)
                return new Dictionary<string, object> { { "resultado", false }, { "descripcion", string.Join(" ", errores) }, { "archivo", "" } };

            var firmado = new SignedXml(xml) { SigningKey = clave };
            var referencia = new Reference("#" + (anulacion ? "DatosAnulacion" : "DatosEmision"));
            referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            firmado.AddReference(referencia);
            firmado.KeyInfo = new KeyInfo();
            firmado.KeyInfo.AddClause(new RSAKeyValue(clave));
            firmado.ComputeSignature();
            xml.DocumentElement.AppendChild(xml.ImportNode(firmado.GetXml(), true));
            return new Dictionary<string, object> { { "resultado", true }, { "descripcion", "Documento firmado por el emisor " + Valor(peticion, "alias") + "." }, { "archivo", Base64(xml.OuterXml) } };
        }

        /// <summary>
        /// xml_dte is the signed document in Base64. The reply lists every error found; on
        /// success it gives the document a new uuid and returns it certified in xml_certificado.
        /// </summary>
        Dictionary<string, object> Certificar(Dictionary<string, object> peticion, NameValueCollection cabeceras, bool anulacion)
        {
            var errores = new List<string>();
            if (string.IsNullOrEmpty(cabeceras["usuario"]) || string.IsNullOrEmpty(cabeceras["llave"])) errores.Add("Usuario o llave de certificacion no proporcionados.");
            if (string.IsNullOrEmpty(cabeceras["identificador"])) errores.Add("El identificador es obligatorio.");
            XmlDocument xml = Leer(Valor(peticion, "xml_dte"), errores);
            if (xml != null)
            {
                Revisar(xml, Valor(peticion, "nit_emisor"), anulacion, errores);
            }
            DateTimeOffset ahora = DateTimeOffset.UtcNow.ToOffset(TimeSpan.FromHours(-6));
            var respuesta = new Dictionary<string, object>
            {
                { "resultado", errores.Count == 0 },
                { "fecha", ahora.ToString("yyyy-MM-ddTHH:mm:sszzz") },
                { "origen", anulacion ? "Anulacion" : "Certificacion" },
                { "descripcion", errores.Count == 0 ? (anulacion ? "Documento anulado." : "Documento certificado.") : "Se encontraron errores en el documento." },
                { "cantidad_errores", errores.Count },
                { "descripcion_errores", errores.Select(e => new Dictionary<string, object> { { "resultado", false }, { "mensaje_error", e } }).ToList() },
                { "uuid", "" }, { "serie", "" }, { "numero", "" }, { "xml_certificado", "" }
            };
            if (errores.Count == 0)
            {
                // SAT's rule: the serie is the uuid's first 8 hex digits, the numero the next 8 read as a number.
                string uuid = Guid.NewGuid().ToString().ToUpperInvariant();
                string serie = uuid.Substring(0, 8);
                string numero = Convert.ToUInt32(uuid.Substring(9, 4) + uuid.Substring(14, 4), 16).ToString();
                XmlElement certificados = (XmlElement)xml.SelectSingleNode("//*[@ID='DatosCertificados']");
                string dte = certificados.NamespaceURI, prefijo = certificados.Prefix;
                XmlElement certificacion = xml.CreateElement(prefijo, "Certificacion", dte);
                certificacion.AppendChild(xml.CreateElement(prefijo, "NombreCertificador", dte)).InnerText = "FelService";
                XmlElement autorizacion = (XmlElement)certificacion.AppendChild(xml.CreateElement(prefijo, "NumeroAutorizacion", dte));
                autorizacion.SetAttribute("Numero", numero);
                autorizacion.SetAttribute("Serie", serie);
                autorizacion.InnerText = uuid;
                certificacion.AppendChild(xml.CreateElement(prefijo, "FechaHoraCertificacion", dte)).InnerText = ahora.ToString("yyyy-MM-ddTHH:mm:sszzz");
                certificados.AppendChild(certificacion);
                emitidos.Add(uuid);
                respuesta["uuid"] = uuid;
                respuesta["serie"] = serie;
                respuesta["numero"] = numero;
                respuesta["xml_certificado"] = Base64(xml.OuterXml);
            }
            return respuesta;
        }

        void Revisar(XmlDocument xml, string nit_emisor, bool anulacion, List<string> errores)
        {
            string esperado = anulacion ? "GTAnulacionDocumento" : "GTDocumento";
            if (xml.DocumentElement.LocalName != esperado)
            {
                errores.Add("Se esperaba un documento " + esperado + " y se recibio " + xml.DocumentElement.LocalName + ".");
                return;
            }
            var firma = (XmlElement)xml.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).Item(0);
            if (firma == null)
            {
                errores.Add("El documento no esta firmado.");
            }
            else
            {
                var firmado = new SignedXml(xml);
                firmado.LoadXml(firma);
                if (!firmado.CheckSignature()) errores.Add("La firma del documento no es valida.");
            }

            XDocument documento = XDocument.Parse(xml.OuterXml);
            Func<string, IEnumerable<XElement>> nodos = nombre => documento.Descendants().Where(x => x.Name.LocalName == nombre);
            XElement datos = nodos(anulacion ? "DatosGenerales" : "Emisor").FirstOrDefault();
            string nit = (string)datos?.Attribute("NITEmisor");
            if (nit != nit_emisor) errores.Add("El NIT del emisor (" + nit_emisor + ") no coincide con el del documento (" + nit + ").");

            if (anulacion)
            {
                string numero = (string)datos?.Attribute("NumeroDocumentoAAnular");
                Guid uuid;
                if (!Guid.TryParse(numero, out uuid)) errores.Add("El NumeroDocumentoAAnular (" + numero + ") no es un numero de autorizacion.");
                else if (!emitidos.Contains(numero)) errores.Add("El documento " + numero + " no ha sido certificado.");
                else if (!anulados.Add(numero)) errores.Add("El documento " + numero + " ya fue anulado.");
                return;
            }

            double suma_totales = 0;
            var impuestos = new Dictionary<string, double>();
            foreach (XElement item in nodos("Item"))
            {
                string linea = (string)item.Attribute("NumeroLinea");
                double precio = Numero(item, "Precio"), descuento = Numero(item, "Descuento"), total = Numero(item, "Total");
                if (Math.Abs(precio - descuento - total) > 0.01) errores.Add("El Total de la linea " + linea + " no es Precio menos Descuento.");
                suma_totales += total;
                foreach (XElement impuesto in item.Descendants().Where(x => x.Name.LocalName == "Impuesto"))
                {
                    string nombre = (string)impuesto.Elements().First(x => x.Name.LocalName == "NombreCorto");
                    impuestos[nombre] = (impuestos.TryGetValue(nombre, out double suma) ? suma : 0) + Numero(impuesto, "MontoImpuesto");
                }
            }
            var resumen = nodos("TotalImpuesto").ToDictionary(x => (string)x.Attribute("NombreCorto"), x => double.Parse((string)x.Attribute("TotalMontoImpuesto"), CultureInfo.InvariantCulture));
            foreach (string nombre in impuestos.Keys.Union(resumen.Keys))
            {
                double detalle = impuestos.TryGetValue(nombre, out double d) ? d : 0, total = resumen.TryGetValue(nombre, out double t) ? t : 0;
                if (Math.Abs(detalle - total) > 0.01) errores.Add("El TotalMontoImpuesto de " + nombre + " (" + total + ") no es la suma de sus impuestos por linea (" + detalle + ").");
            }
            double gran_total = Numero(nodos("Totales").First(), "GranTotal");
            if (Math.Abs(gran_total - suma_totales) > 0.01) errores.Add("El GranTotal (" + gran_total + ") no es la suma de los totales de las lineas (" + suma_totales + ").");
        }

        static double Numero(XElement padre, string nombre)
        {
            XElement hijo = padre.Elements().FirstOrDefault(x => x.Name.LocalName == nombre);
            return hijo == null ? 0 : double.Parse(hijo.Value, CultureInfo.InvariantCulture);
        }

        static XmlDocument Leer(string base64, List<string> errores)
        {
            try
            {
                var xml = new XmlDocument { PreserveWhitespace = true };
                xml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(base64)));
                return xml;
            }
            catch (Exception ex)
            {
                errores.Add("El documento no es un XML en Base64 valido: " + ex.Message);
                return null;
            }
        }

        static string Valor(Dictionary<string, object> peticion, string clave)
        {
            object valor;
            return peticion.TryGetValue(clave, out valor) && valor != null ? valor.ToString() : "";
        }

        static string Base64(string texto)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(texto));
        }
    }
}
