// Mexico Genesis stamping service (stand-in): a SOAP 1.1 RPC call timbrarCFDITxt(usuario,
// contrasena: the MD5 of the password, comprobante: the CFDI in the provider's pipe-separated
// text (COM, EMI, REC, CON, ITC, TRA, SUM, REL lines) in base64, pdf). Its return is JSON
// {codigo, mensaje, xml, pdf, vigenciaTimbraXML}: codigo "200" with the stamped CFDI (the
// document as cfdi:Comprobante with a tfd:TimbreFiscalDigital whose UUID comes from a counter per
// issuer and a hash of the text) and a one-page PDF of it in base64; another codigo with the
// reason when the account, an RFC or the sums are wrong.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FiscalServices
{
    public partial class FiscalServicesListener
    {
        /// <summary>
        /// Unpacks a SOAP call, checks it and answers with a JSON result wrapped in a SOAP
        /// envelope. Genesis accepts only timbrarCFDITxt and passes its arguments to GenesisStamp,
        /// whose JSON goes into SoapReturn's return element; a body that does not parse gets a
        /// SoapFault instead. GenesisStamp stops at the first failed check, in this order: account,
        /// base64, required records, fields, line and tax arithmetic (each within 0.01), sums, then
        /// any REL reference. Each stamped UUID is added to genesisUuids under a lock, so a REL
        /// line passes only when it names a UUID this same listener stamped earlier. The UUID's hex
        /// comes from HashHex over the issuer RFC, the value Next gives for that RFC's key and the
        /// decoded text.
        /// </summary>
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Cfdi = "http://www.sat.gob.mx/cfd/3";
        static readonly XNamespace Tfd = "http://www.sat.gob.mx/TimbreFiscalDigital";
        readonly HashSet<string> genesisUuids = new HashSet<string>();

        string Genesis(string body)
        {
            XElement call;
            try { call = XDocument.Parse(body).Root.Element(Soap + "Body").Elements().First(); }
            catch (Exception) { return SoapFault("soap:Client", "Mensaje SOAP inválido"); }
            if (call.Name.LocalName != "timbrarCFDITxt") return SoapFault("soap:Client", "Operación desconocida: " + call.Name.LocalName);
            string Arg(string name) => call.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
            return SoapReturn(GenesisStamp(Arg("usuario"), Arg("contrasena"), Arg("comprobante"), Arg("pdf") == "true").ToString(Formatting.None));
        }

        static string SoapFault(string code, string text) =>
            new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", new XElement(Soap + "Fault", new XElement("faultcode", code), new XElement("faultstring", text))))).ToString();

        static string SoapReturn(string value)
        {
            XNamespace tns = "urn:ApplicationServices", xsi = "http://www.w3.org/2001/XMLSchema-instance";
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XAttribute(XNamespace.Xmlns + "xsi", xsi),
                new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
                new XElement(Soap + "Body", new XAttribute(Soap + "encodingStyle", "http://schemas.xmlsoap.org/soap/encoding/"),
                    new XElement(tns + "timbrarCFDITxtResponse", new XAttribute(XNamespace.Xmlns + "tns", tns),
                        new XElement("return", new XAttribute(xsi + "type", "xsd:string"), value))))).ToString();
        }

        static JObject GenesisError(string codigo, string mensaje) => new JObject { ["codigo"] = codigo, ["mensaje"] = mensaje };

        JObject GenesisStamp(string usuario, string contrasenaMd5, string comprobante, bool pdf)
        {
            string md5;
            using (var h = MD5.Create())
                md5 = string.Concat(h.ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("x2")));
            if (usuario != user || contrasenaMd5 != md5) return GenesisError("401", "Usuario o contraseña incorrectos");
            string text;
            try { text = Encoding.UTF8.GetString(Convert.FromBase64String(comprobante ?? "")); }
            catch (FormatException) { return GenesisError("301", "El comprobante no está en base64"); }
            var lines = text.Split('\n').Select(l => l.Split('|')).Where(f => f.Length > 1).ToList();
            string[] Line(string kind) => lines.FirstOrDefault(f => f[0] == kind);
            decimal N(string s) => decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : 0m;
            var com = Line("COM"); var emi = Line("EMI"); var rec = Line("REC"); var sum = Line("SUM");
            if (com == null || emi == null || rec == null || sum == null || com.Length < 11 || emi.Length < 4 || rec.Length < 4 || sum.Length < 5)
                return GenesisError("301", "Faltan registros COM, EMI, REC o SUM");
            const string rfc = @"^[A-Z&Ñ]{3,4}\d{6}[A-Z0-9]{3}$";
            if (string.IsNullOrEmpty(com[1]) || string.IsNullOrEmpty(com[2])) return GenesisError("302", "Falta la serie o el folio");
            if (com[8] != "I" && com[8] != "E") return GenesisError("302", "TipoDeComprobante inválido: " + com[8]);
            if (!Regex.IsMatch(com[10], @"^\d{5}$")) return GenesisError("302", "LugarExpedicion debe ser un código postal");
            if (!Regex.IsMatch(emi[2], rfc)) return GenesisError("303", "RFC del emisor inválido: " + emi[2]);
            if (!Regex.IsMatch(rec[2], rfc)) return GenesisError("303", "RFC del receptor inválido: " + rec[2]);
            var conceptos = lines.Where(f => f[0] == "CON" && f.Length > 9).ToList();
            if (conceptos.Count == 0) return GenesisError("304", "El comprobante no tiene conceptos");
            foreach (var c in conceptos)
                if (Math.Abs(N(c[3]) * N(c[7]) - N(c[8])) > 0.01m) return GenesisError("304", "El importe del concepto " + c[2] + " no es cantidad por valor unitario");
            foreach (var t in lines.Where(f => f[0] == "ITC" && f.Length > 5))
                if (Math.Abs(N(t[1]) * N(t[4]) - N(t[5])) > 0.01m) return GenesisError("305", "El impuesto de un concepto no es su base por la tasa");
            var traslados = lines.Where(f => f[0] == "TRA" && f.Length > 4).Sum(f => N(f[4]));
            if (Math.Abs(conceptos.Sum(c => N(c[8])) - N(sum[1])) > 0.01m) return GenesisError("306", "El subtotal no es la suma de los importes");
            if (Math.Abs(traslados - N(sum[4])) > 0.01m) return GenesisError("306", "El total de impuestos trasladados no es la suma de los traslados");
            if (Math.Abs(N(sum[1]) - N(sum[2]) + N(sum[4]) - N(sum[3])) > 0.01m) return GenesisError("306", "El total no es subtotal menos descuento más impuestos");
            var rel = Line("REL");
            lock (genesisUuids)
                if (rel != null && !genesisUuids.Contains(rel[1])) return GenesisError("307", "El CFDI relacionado " + rel[1] + " no existe");

            var n = Next("genesis/" + emi[2]);
            var hex = HashHex(emi[2] + "|" + n + "|" + text).ToUpperInvariant();
            var uuid = hex.Substring(0, 8) + "-" + hex.Substring(8, 4) + "-4" + hex.Substring(13, 3) + "-8" + hex.Substring(17, 3) + "-" + hex.Substring(20, 12);
            lock (genesisUuids) genesisUuids.Add(uuid);
            var fecha = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            // SelloCFD here is the base64 of the hash's hex text, and NoCertificadoSAT is built
            // from the counter. A stamped CFDI's TimbreFiscalDigital instead carries the issuer's
            // digital seal and a SelloSAT, which this stub does not add.
            var cfdi = new XElement(Cfdi + "Comprobante", new XAttribute(XNamespace.Xmlns + "cfdi", Cfdi), new XAttribute(XNamespace.Xmlns + "tfd", Tfd),
                new XAttribute("Version", "3.3"), new XAttribute("Serie", com[1]), new XAttribute("Folio", com[2]), new XAttribute("Fecha", com[3]),
                new XAttribute("FormaPago", com[4]), new XAttribute("SubTotal", sum[1]), new XAttribute("Descuento", sum[2]), new XAttribute("Total", sum[3]),
                new XAttribute("Moneda", com[6]), new XAttribute("TipoDeComprobante", com[8]), new XAttribute("MetodoPago", com[9]), new XAttribute("LugarExpedicion", com[10]),
                new XElement(Cfdi + "Emisor", new XAttribute("Rfc", emi[2]), new XAttribute("Nombre", emi[1]), new XAttribute("RegimenFiscal", emi[3])),
                new XElement(Cfdi + "Receptor", new XAttribute("Rfc", rec[2]), new XAttribute("Nombre", rec[1]), new XAttribute("UsoCFDI", rec[3])),
                new XElement(Cfdi + "Conceptos", conceptos.Select(c => new XElement(Cfdi + "Concepto", new XAttribute("ClaveProdServ", c[1]), new XAttribute("NoIdentificacion", c[2]),
                    new XAttribute("Cantidad", c[3]), new XAttribute("ClaveUnidad", c[4]), new XAttribute("Unidad", c[5]), new XAttribute("Descripcion", c[6]),
                    new XAttribute("ValorUnitario", c[7]), new XAttribute("Importe", c[8]), new XAttribute("Descuento", c[9])))),
                new XElement(Cfdi + "Impuestos", new XAttribute("TotalImpuestosTrasladados", sum[4])),
                new XElement(Cfdi + "Complemento", new XElement(Tfd + "TimbreFiscalDigital", new XAttribute("Version", "1.1"), new XAttribute("UUID", uuid),
                    new XAttribute("FechaTimbrado", fecha), new XAttribute("RfcProvCertif", "SPR190613I52"), new XAttribute("SelloCFD", Convert.ToBase64String(Encoding.ASCII.GetBytes(hex))),
                    new XAttribute("NoCertificadoSAT", "0000100000050" + (n % 10000000).ToString("0000000")))));
            // Non-ASCII text goes as character references, so the XML reads the same in any code page.
            var xml = Regex.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + cfdi.ToString(SaveOptions.DisableFormatting), "[^\\x00-\\x7F]", m => "&#" + (int)m.Value[0] + ";");
            return new JObject
            {
                ["codigo"] = "200", ["mensaje"] = "Comprobante timbrado " + uuid, ["xml"] = xml,
                ["pdf"] = pdf ? Convert.ToBase64String(OnePagePdf(com[1] + "-" + com[2] + "  " + uuid + "  Total " + sum[3])) : null,
                ["vigenciaTimbraXML"] = DateTime.Now.AddYears(1).ToString("yyyy-MM-dd")
            };
        }

        /// <summary>A PDF of one page showing one line of text.</summary>
        static byte[] OnePagePdf(string line)
        {
            var content = "BT /F1 10 Tf 40 800 Td (" + Regex.Replace(line, @"[()\\]|[^\x20-\x7E]", "") + ") Tj ET";
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var o in offsets) pdf.Append(o.ToString("0000000000")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
