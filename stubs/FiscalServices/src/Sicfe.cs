// Uruguay SICFE emitter stand-in (path /sicfe/): the SOAP 1.1 document/literal operation EnvioCFE
// (namespace http://tempuri.org/, answer SICFERespuestaEnvioCFE in the SICFEContract namespace) that 017's
// Sicfe provider calls with the account (nomusuario, clave, tenant) and the CFE XML (cfexml: CFE_Adenda with
// the DGI's CFE, an eTck or eFact). It checks the account, the document's type, issuer RUC, receiver, lines and
// totals, and answers Codigo 0 with the CFE's series and number (a counter per tenant and type, series "A"
// within the CAE range 1 to 999999 whose authorisation number comes from the tenant and type), the QR link,
// the hash of the XML and the XML with its number; a document it rejects gets another Codigo and the reason.
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace FiscalServices
{
    public partial class FiscalServicesListener
    {
        static readonly XNamespace Tempuri = "http://tempuri.org/";
        static readonly XNamespace SicfeContract = "http://schemas.datacontract.org/2004/07/SICFEContract";
        static readonly XNamespace Dgi = "http://cfe.dgi.gub.uy";

        string Sicfe(string body)
        {
            XElement call;
            try { call = XDocument.Parse(body).Root.Element(Soap + "Body").Elements().First(); }
            catch (Exception) { return SoapFault("soap:Client", "Mensaje SOAP inválido"); }
            if (call.Name != Tempuri + "EnvioCFE") return SoapFault("soap:Client", "Operación desconocida: " + call.Name.LocalName);
            string Arg(string name) => call.Element(Tempuri + name)?.Value;
            var answer = SicfeEnvio(Arg("nomusuario"), Arg("clave"), Arg("tenant"), Arg("cfexml"));
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", new XElement(Tempuri + "EnvioCFEResponse",
                    new XElement(Tempuri + "EnvioCFEResult", new XAttribute(XNamespace.Xmlns + "a", SicfeContract), answer))))).ToString();
        }

        static object[] SicfeError(int codigo, string descripcion) =>
            new object[] { new XElement(SicfeContract + "Codigo", codigo), new XElement(SicfeContract + "Descripcion", descripcion) };

        object[] SicfeEnvio(string usuario, string clave, string tenant, string cfexml)
        {
            if (usuario != user || clave != password || string.IsNullOrEmpty(tenant)) return SicfeError(401, "Usuario, clave o tenant incorrectos");
            XElement cfe;
            try { cfe = XDocument.Parse(cfexml ?? "").Root.Element(Dgi + "CFE"); }
            catch (Exception) { cfe = null; }
            if (cfe == null) return SicfeError(100, "El XML no contiene un CFE");
            var documento = cfe.Elements().FirstOrDefault();
            var encabezado = documento?.Element(Dgi + "Encabezado");
            string V(XElement e, params string[] path) => path.Aggregate(e, (x, n) => x?.Element(Dgi + n))?.Value;
            decimal N(XElement e, params string[] path) =>
                decimal.TryParse(V(e, path), NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : -1m;
            var tipo = V(encabezado, "IdDoc", "TipoCFE");
            var nombre = documento?.Name.LocalName;
            if (!(nombre == "eTck" && (tipo == "101" || tipo == "102")) && !(nombre == "eFact" && (tipo == "111" || tipo == "112")))
                return SicfeError(101, "Tipo de CFE inválido: " + nombre + " " + tipo);
            var ruc = V(encabezado, "Emisor", "RUCEmisor") ?? "";
            if (ruc.Length != 12 || !ruc.All(char.IsDigit)) return SicfeError(102, "RUC del emisor inválido: " + ruc);
            if (string.IsNullOrEmpty(V(encabezado, "Emisor", "RznSoc"))) return SicfeError(102, "Falta la razón social del emisor");
            if (nombre == "eFact" && (V(encabezado, "Receptor", "TipoDocRecep") != "2" || string.IsNullOrEmpty(V(encabezado, "Receptor", "DocRecep"))))
                return SicfeError(103, "Una e-Factura requiere el RUC del receptor");
            if ((tipo == "102" || tipo == "112") && string.IsNullOrEmpty(V(documento, "Referencia", "Referencia", "NroCFERef")))
                return SicfeError(104, "Una nota de crédito requiere la referencia del CFE original");
            var items = documento.Element(Dgi + "Detalle")?.Elements(Dgi + "Item").ToList() ?? new System.Collections.Generic.List<XElement>();
            if (items.Count == 0) return SicfeError(105, "El CFE no tiene líneas");
            if (N(encabezado, "Totales", "CantLinDet") != items.Count) return SicfeError(105, "CantLinDet no es la cantidad de líneas");
            var total = N(encabezado, "Totales", "MntTotal");
            if (Math.Abs(N(encabezado, "Totales", "MntNetoIVATasaBasica") + N(encabezado, "Totales", "MntIVATasaBasica") - total) > 0.01m)
                return SicfeError(106, "MntTotal no es el neto más el IVA a la tasa básica");
            if (N(encabezado, "Totales", "MntPagar") != total) return SicfeError(106, "MntPagar no es MntTotal");

            // In this stub the series is always A, the range 1 to 999999, the authorisation number
            // a hash of tenant and type, and the expiry two years from today, unlike the real
            // emitter, where series, range, authorisation number and expiry come from the CAE the
            // DGI granted the issuer.
            var numero = Next("sicfe/" + tenant + "/" + tipo);
            var nauto = "90" + HashDigits(tenant + "|" + tipo, 9);
            var numbered = new XElement(cfe);
            numbered.Descendants(Dgi + "IdDoc").First().SetElementValue(Dgi + "Serie", "A");
            numbered.Descendants(Dgi + "IdDoc").First().SetElementValue(Dgi + "Nro", numero);
            // The XML returned here only gets Serie and Nro set and carries no digital signature,
            // unlike a real emitted CFE, which is signed.
            var xml = numbered.ToString(SaveOptions.DisableFormatting);
            string hash;
            using (var sha = SHA1.Create())
                hash = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(xml)));
            var fecha = V(encabezado, "IdDoc", "FchEmis");
            return SicfeError(0, "CFE recibido").Concat(new object[]
            {
                new XElement(SicfeContract + "EsReceptorElectronico", nombre == "eFact" ? "true" : "false"),
                new XElement(SicfeContract + "IdCFE",
                    new XElement(SicfeContract + "Numero", numero), new XElement(SicfeContract + "Serie", "A"),
                    new XElement(SicfeContract + "Tipo", tipo), new XElement(SicfeContract + "observado", 0),
                    new XElement(SicfeContract + "rucemisor", ruc)),
                new XElement(SicfeContract + "LinkQR", "https://www.efactura.dgi.gub.uy/consultaQR/cfe?" + string.Join(",", ruc, tipo, "A", numero,
                    total.ToString("0.00", CultureInfo.InvariantCulture), fecha, Uri.EscapeDataString(hash))),
                new XElement(SicfeContract + "datosCAE",
                    new XElement(SicfeContract + "dnro", 1), new XElement(SicfeContract + "fvto", DateTime.Today.AddYears(2).ToString("yyyy-MM-dd") + "T00:00:00"),
                    new XElement(SicfeContract + "hnro", 999999), new XElement(SicfeContract + "nauto", nauto)),
                new XElement(SicfeContract + "hash", hash),
                new XElement(SicfeContract + "xml", xml)
            }).ToArray();
        }
    }
}
