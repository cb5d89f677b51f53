/*
 * Exercises the FEL connector's certification and annulment requests against a local FelListener
 * that signs and certifies. Each test checks the summary string a send returns and the certified
 * XML carried inside it. Servicio starts the listener and points the static sign, certify and
 * annul URLs at it. Because those URLs are static, each test sets them again before sending, and
 * the unreachable-annulment test overrides one after calling Servicio. Documento builds one fixed
 * sale that varies only in its grand total, and Certificado, Nodos and Hijo read the returned XML.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using conectorfelv2;
using FelService;
using Xunit;

namespace Charm.Tests.Fel
{
    public class ConectorFelTests
    {
        /// <summary>
        /// The issuer tax id sent in every document and annulment, and expected back in the
        /// certified XML.
        /// </summary>
        const string Nit = "1234567K";

        [Fact]
        public void DocumentWithATaxedAndAnUntaxedItemIsSignedCertifiedAndItsNumbersReadBack()
        {
            using (Servicio())
            {
                var fel = Documento("274.5");
                string respuesta = fel.enviar_peticion_fel("USR", "LLAVE", "FAC-1", "copia@tienda.example", "EMISOR", "FIRMA", false);

                // The summary is a comma-separated run of name:value pairs, and uuid, serie and
                // numero are pulled out by their labels.
                Assert.StartsWith("respuesta:true, ", respuesta);
                var numeros = Regex.Match(respuesta, "uuid:([^,]*), serie:([^,]*), numero:([^,]*), ");
                string uuid = numeros.Groups[1].Value, serie = numeros.Groups[2].Value, numero = numeros.Groups[3].Value;
                Assert.True(Guid.TryParse(uuid, out _), respuesta);
                // serie is the uuid's first 8 characters, and numero is its second and third
                // groups read as one hexadecimal number. For a uuid starting ABCDEF01-2345-6789,
                // serie is ABCDEF01 and numero is 0x23456789 = 591751049.
                Assert.Equal(uuid.Substring(0, 8), serie);
                Assert.Equal(Convert.ToUInt32(uuid.Substring(9, 4) + uuid.Substring(14, 4), 16).ToString(), numero);

                XDocument xml = Certificado(respuesta);
                Assert.Equal("GTDocumento", xml.Root.Name.LocalName);
                Assert.Equal(uuid, Nodos(xml, "NumeroAutorizacion").Single().Value);
                Assert.Single(Nodos(xml, "Signature"));
                Assert.Equal(Nit, (string)Nodos(xml, "Emisor").Single().Attribute("NITEmisor"));
                // The emission time is sent without an offset and comes back with -06:00 added.
                Assert.Equal("2026-12-18T10:30:00-06:00", (string)Nodos(xml, "DatosGenerales").Single().Attribute("FechaHoraEmision"));

                var items = Nodos(xml, "Item").ToList();
                Assert.Equal(2, items.Count);
                Assert.Equal(new[] { "1", "2" }, items.Select(i => (string)i.Attribute("NumeroLinea")));
                // The taxed line: 2 units at 112 make 224, and less 24 of discount that gives 200.
                // With 12% IVA included, the taxable amount is 200 / 1.12 = 178.5714 and the tax
                // is 200 - 178.5714 = 21.4286.
                Assert.Equal("112", Hijo(items[0], "PrecioUnitario"));
                Assert.Equal("224", Hijo(items[0], "Precio"));
                Assert.Equal("24", Hijo(items[0], "Descuento"));
                Assert.Equal("200", Hijo(items[0], "Total"));
                var impuesto = Nodos(items[0], "Impuesto").Single();
                Assert.Equal("IVA", Hijo(impuesto, "NombreCorto"));
                Assert.Equal("1", Hijo(impuesto, "CodigoUnidadGravable"));
                Assert.Equal("178.5714", Hijo(impuesto, "MontoGravable"));
                Assert.Equal("21.4286", Hijo(impuesto, "MontoImpuesto"));
                // The untaxed line, sent with an empty discount, is expected to have no Impuestos
                // element and no Descuento child; Hijo returns null when the child is missing.
                Assert.Empty(Nodos(items[1], "Impuestos"));
                Assert.Null(Hijo(items[1], "Descuento"));
                Assert.Equal("74.5", Hijo(items[1], "Total"));

                var resumen = Nodos(xml, "TotalImpuesto").Single();
                Assert.Equal("IVA", (string)resumen.Attribute("NombreCorto"));
                Assert.Equal("21.4286", (string)resumen.Attribute("TotalMontoImpuesto"));
                // GranTotal 274.5 is 200 from the taxed line plus 74.5 from the untaxed one.
                Assert.Equal("274.5", Nodos(xml, "GranTotal").Single().Value);
            }
        }

        [Fact]
        public void CertifierRejectionComesBackWithItsErrorsAndNoNumbers()
        {
            using (Servicio())
            {
                // The same sale with a grand total of 300, which the certifier rejects because the
                // lines sum to 274.5.
                string respuesta = Documento("300").enviar_peticion_fel("USR", "LLAVE", "FAC-2", "copia@tienda.example", "EMISOR", "FIRMA", false);

                Assert.StartsWith("respuesta:false, origen:Certificacion, cantidad_errores:1, ", respuesta);
                Assert.Contains("uuid:, serie:, numero:, detalle:\"{\"", respuesta);
                Assert.Contains("El GranTotal (300) no es la suma de los totales de las lineas (274.5).", respuesta);
            }
        }

        [Fact]
        public void DocumentThatTheValidationRejectsReturnsItsErrorsWithoutBeingSent()
        {
            // Both URLs point at a free port with no listener, so no certifier can answer and the
            // expected result comes from the connector's own input check.
            RequestCertificacionFel.UrlFirma = RequestCertificacionFel.UrlCertificacion = "http://127.0.0.1:" + PuertoLibre() + "/";
            var fel = new RequestCertificacionFel();
            fel.Datos_generales("GTQ", "2026-12-18T10:30:00", "FACT", "", "", "");
            fel.Datos_emisor("GEN", 1, "01001", "", "GT", "GUATEMALA", "GUATEMALA", "Zona 1", Nit, "Tienda SA", "Tienda");
            fel.Datos_receptor("CF", "", "01001", "", "GT", "GUATEMALA", "GUATEMALA", "CIUDAD", "");
            fel.Totales("0");

            string respuesta = fel.enviar_peticion_fel("USR", "LLAVE", "FAC-3", "copia@tienda.example", "EMISOR", "FIRMA", false);

            // The two errors are the empty receptor name and the absence of any item line, and
            // uuid, serie and numero stay empty.
            Assert.Equal("respuesta:false, origen:Traduccion de Objecto a XML, cantidad_errores:2, descripcion:XML no generado por error en la entrada de datos., "
                + "uuid:, serie:, numero:, detalle:\"El campo obligatorio [NombreReceptor] esta vacio. Error, debe de existir al menos un Detalle. \"", respuesta);
        }

        [Fact]
        public void AnnulmentIsSignedAndSentWithTheDocumentItCancels()
        {
            using (Servicio())
            {
                string certificado = Documento("274.5").enviar_peticion_fel("USR", "LLAVE", "FAC-4", "copia@tienda.example", "EMISOR", "FIRMA", false);
                // The uuid of the document just certified becomes the number the annulment
                // cancels.
                string anulado = Regex.Match(certificado, "uuid:([^,]*), ").Groups[1].Value;
                var anulacion = new RequestAnulacionFel();
                anulacion.Datos_anulacion("2026-12-19T09:15:00", "2026-12-18T10:30:00", "CF", Nit, "Error en el precio", anulado);

                string respuesta = anulacion.enviar_anulacion_fel("USR", "LLAVE", "ANU-1", "copia@tienda.example", "EMISOR", "FIRMA", false);

                Assert.StartsWith("respuesta:true, origen:Anulacion, ", respuesta);
                XDocument xml = Certificado(respuesta);
                Assert.Equal("GTAnulacionDocumento", xml.Root.Name.LocalName);
                Assert.Single(Nodos(xml, "Signature"));
                var datos = Nodos(xml, "DatosGenerales").Single();
                Assert.Equal(anulado, (string)datos.Attribute("NumeroDocumentoAAnular"));
                Assert.Equal(Nit, (string)datos.Attribute("NITEmisor"));
                Assert.Equal("CF", (string)datos.Attribute("IDReceptor"));
                // As with emission, both times come back with a -06:00 offset added.
                Assert.Equal("2026-12-19T09:15:00-06:00", (string)datos.Attribute("FechaHoraAnulacion"));
                Assert.Equal("2026-12-18T10:30:00-06:00", (string)datos.Attribute("FechaEmisionDocumentoAnular"));
                Assert.Equal("Error en el precio", (string)datos.Attribute("MotivoAnulacion"));
            }
        }

        [Fact]
        public void AnnulmentOfADocumentTheCertifierNeverCertifiedIsRefused()
        {
            using (Servicio())
            {
                // A fresh uppercase uuid that the listener has never certified.
                string desconocido = Guid.NewGuid().ToString().ToUpperInvariant();
                var anulacion = new RequestAnulacionFel();
                anulacion.Datos_anulacion("2026-12-19T09:15:00", "2026-12-18T10:30:00", "CF", Nit, "Error en el precio", desconocido);

                string respuesta = anulacion.enviar_anulacion_fel("USR", "LLAVE", "ANU-2", "copia@tienda.example", "EMISOR", "FIRMA", false);

                Assert.StartsWith("respuesta:false, origen:Anulacion, cantidad_errores:1, ", respuesta);
                Assert.Contains("El documento " + desconocido + " no ha sido certificado.", respuesta);
            }
        }

        [Fact]
        public void AnnulmentThatCannotReachTheCertifierReturnsAFailureSummary()
        {
            using (Servicio())
            {
                // This must come after Servicio, which sets this URL too; the free port has no
                // listener, so the annulment cannot be delivered.
                RequestAnulacionFel.UrlAnulacion = "http://127.0.0.1:" + PuertoLibre() + "/fel/anulacion/v2/dte";
                var anulacion = new RequestAnulacionFel();
                anulacion.Datos_anulacion("2026-12-19T09:15:00", "2026-12-18T10:30:00", "CF", Nit, "Error en el precio", Guid.NewGuid().ToString().ToUpperInvariant());

                string respuesta = anulacion.enviar_anulacion_fel("USR", "LLAVE", "ANU-3", "copia@tienda.example", "EMISOR", "FIRMA", false);

                Assert.StartsWith("respuesta:false, origen:Anulacion, cantidad_errores:1, ", respuesta);
            }
        }

        /// <summary>
        /// A sale of one taxed line (224 less 24 of discount, IVA 12% included) and one untaxed line.
        /// </summary>
        static RequestCertificacionFel Documento(string granTotal)
        {
            var fel = new RequestCertificacionFel();
            fel.Datos_generales("GTQ", "2026-12-18T10:30:00", "FACT", "", "", "");
            fel.Datos_emisor("GEN", 1, "01001", "ventas@tienda.example", "GT", "GUATEMALA", "GUATEMALA", "Zona 1", Nit, "Tienda SA", "Tienda");
            fel.Datos_receptor("CF", "Consumidor Final", "01001", "", "GT", "GUATEMALA", "GUATEMALA", "CIUDAD", "");
            fel.Frases(1, 1, "", "");
            // The arguments carry the line's unit price, price, discount and total, then the IVA
            // taxable amount and tax, matching the numbers the first test expects.
            fel.Item_un_impuesto("B", "UND", "2", "CAM-01 / Camisa", 1, "112.0000", "224.0000", "24.0000", "200.0000", "IVA", 1, "", "178.5714", "21.4286");
            // The untaxed line passes an empty discount, which is why no Descuento element is
            // expected for it.
            fel.Item_sin_impuesto("S", "UND", "1", "Arreglo", 2, "74.5", "74.5", "", "74.5");
            fel.total_impuestos("IVA", "21.4286");
            fel.Totales(granTotal);
            return fel;
        }

        static FelListener Servicio()
        {
            // Starts a FelListener on a free port and points all three static URLs at its paths;
            // the caller disposes the returned listener to stop it.
            int puerto = PuertoLibre();
            var servicio = new FelListener(puerto);
            string raiz = "http://127.0.0.1:" + puerto;
            RequestCertificacionFel.UrlFirma = raiz + "/sign_solicitud_firmas/firma_xml";
            RequestCertificacionFel.UrlCertificacion = raiz + "/fel/certificacion/v2/dte";
            RequestAnulacionFel.UrlAnulacion = raiz + "/fel/anulacion/v2/dte";
            return servicio;
        }

        static int PuertoLibre()
        {
            // Binding to port 0 lets the system pick a free port, and the listener is stopped at
            // once so the number can be handed to another server.
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            return puerto;
        }

        static XDocument Certificado(string respuesta)
        {
            // Takes the base64 text of the xml_certificado field, undoes backslash escapes in it,
            // and decodes the result as UTF-8 XML.
            string base64 = Regex.Match(respuesta, "\"xml_certificado\":\"([^\"]*)\"").Groups[1].Value;
            return XDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Unescape(base64))));
        }

        static System.Collections.Generic.IEnumerable<XElement> Nodos(XContainer padre, string nombre)
        {
            // Matches by local name at any depth, so namespaces in the certified XML don't affect
            // the lookup.
            return padre.Descendants().Where(x => x.Name.LocalName == nombre);
        }

        static string Hijo(XElement padre, string nombre)
        {
            // Looks only at direct children and returns the first match's value, or null when
            // there is none.
            return padre.Elements().FirstOrDefault(x => x.Name.LocalName == nombre)?.Value;
        }
    }
}
