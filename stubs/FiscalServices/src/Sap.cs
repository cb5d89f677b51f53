// Mexico SAP PI stand-in: the two SOAP 1.1 document/literal services that 017's SAP_Ultra interfaces post
// IDocs to, SI_CAJA_CREACION_OS (path /sap/cortecaja: the day's tenders, IDoc WPUFIB01) and
// SI_VENTA_CREACION_OS (path /sap/ventas: one sale, IDoc ZWPUBON01). Both ask for HTTP Basic
// credentials (401 with a challenge until the account's user and password come). An accepted IDoc
// is kept (SapIdocs) and answered with MT_RESPUESTA/return, the IDoc number: a counter per sending
// POS (SNDPRN), 16 digits. An IDoc it rejects (a control record of another type or POS, a day
// closing group whose closing 900 line is not the sum of its lines, a sale without items or with an
// item lacking its article, quantity or condition amounts) gets a SOAP fault with the reason.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace FiscalServices
{
    public partial class FiscalServicesListener
    {
        /// <summary>The IDocs the SAP services accepted, in order (the IDOC element).</summary>
        public readonly List<XElement> SapIdocs = new List<XElement>();

        /// <summary>Answers a SAP call; status 401 asks for the Basic credentials.</summary>
        string Sap(string path, string authorization, string body, out int status)
        {
            status = 200;
            var basic = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            if (authorization != basic)
            {
                status = 401;
                return "";
            }
            XElement idoc;
            try { idoc = XDocument.Parse(body).Root.Element(Soap + "Body").Elements().First().Element("IDOC"); }
            catch (Exception) { idoc = null; }
            if (idoc == null) return SapFault(out status, "Mensaje SOAP inválido: falta el IDOC");
            var cortecaja = path.StartsWith("/sap/cortecaja");
            var control = idoc.Element("EDI_DC40");
            string C(string name) => control?.Element(name)?.Value;
            var type = cortecaja ? "WPUFIB01" : "ZWPUBON01";
            if (C("IDOCTYP") != type) return SapFault(out status, "Tipo de IDoc inválido: " + C("IDOCTYP") + " (se espera " + type + ")");
            if (string.IsNullOrEmpty(C("SNDPRN")) || C("SNDPRN") != C("RCVPRN")) return SapFault(out status, "Punto de venta inválido: " + C("SNDPRN"));
            var error = cortecaja ? CheckCorteCaja(idoc, C("SNDPRN")) : CheckVenta(idoc);
            if (error != null) return SapFault(out status, error);

            var number = Next("sap/" + C("SNDPRN")).ToString("0000000000000000");
            lock (SapIdocs) SapIdocs.Add(idoc);
            var ns = cortecaja ? "http://charm.example/charm/caja/creacion" : "http://charm.example/charm/venta/creacion";
            XNamespace respuesta = ns;
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", new XElement(respuesta + "MT_RESPUESTA", new XElement("return", number))))).ToString();
        }

        string SapFault(out int status, string text)
        {
            status = 500;
            return SoapFault("soap:Server", text);
        }

        static decimal Amount(XElement e, string name) =>
            decimal.TryParse(e.Element(name)?.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : decimal.MinValue;

        /// <summary>Each group (E1WPF01: date, Z000/Z001) closes with a 900 line of the POS carrying the sum of its lines.</summary>
        static string CheckCorteCaja(XElement idoc, string pos)
        {
            var groups = idoc.Elements("E1WPF01").ToList();
            if (groups.Count == 0) return "El corte no tiene grupos E1WPF01";
            foreach (var g in groups)
            {
                if (!DateTime.TryParseExact(g.Element("VORGDATUM")?.Value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                    return "VORGDATUM inválida: " + g.Element("VORGDATUM")?.Value;
                var kind = g.Element("VORGANGART")?.Value;
                if (kind != "Z000" && kind != "Z001") return "VORGANGART inválida: " + kind;
                var lines = g.Elements("E1WPF02").ToList();
                if (lines.Any(l => Amount(l, "WRBTR") == decimal.MinValue || string.IsNullOrEmpty(l.Element("WAERS")?.Value)))
                    return "Importe o moneda inválidos en el grupo " + kind;
                var close = lines.LastOrDefault();
                if (lines.Count < 2 || close.Element("POSNR")?.Value != "900") return "El grupo " + kind + " no cierra con la posición 900";
                if (close.Element("ZUONR")?.Value != pos) return "La posición 900 no es del punto de venta " + pos;
                var items = lines.Take(lines.Count - 1).ToList();
                // each line is rounded on its own, so the sum may differ from the total by a cent a line
                if (Math.Abs(items.Sum(l => Amount(l, "WRBTR")) - Amount(close, "WRBTR")) > 0.01m * items.Count)
                    return "La suma de las formas de pago del grupo " + kind + " no es el total de la posición 900 (" + close.Element("WRBTR").Value + ")";
            }
            return null;
        }

        /// <summary>Each receipt (ZE1WPB01) has its date, currency and at least one item with article and quantity, whose conditions carry amounts.</summary>
        static string CheckVenta(XElement idoc)
        {
            var receipts = idoc.Elements("ZE1WPB01").ToList();
            if (receipts.Count == 0) return "La venta no tiene recibos ZE1WPB01";
            for (int n = 1; n <= receipts.Count; n++)
            {
                var r = receipts[n - 1];
                if (!DateTime.TryParseExact(r.Element("VORGDATUM")?.Value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                    return "VORGDATUM inválida en el recibo " + n + ": " + r.Element("VORGDATUM")?.Value;
                if (string.IsNullOrEmpty(r.Element("BELEGWAERS")?.Value)) return "Falta la moneda (BELEGWAERS) del recibo " + n;
                var items = r.Elements("ZE1WPB02").ToList();
                if (items.Count == 0) return "El recibo " + n + " no tiene posiciones";
                if (items.Any(i => string.IsNullOrEmpty(i.Element("ARTNR")?.Value) || Amount(i, "MENGE") == decimal.MinValue))
                    return "Posición sin artículo o cantidad en el recibo " + n;
                if (items.SelectMany(i => i.Elements("E1WPB03")).Any(c => string.IsNullOrEmpty(c.Element("KONDITION")?.Value) || Amount(c, "KONDVALUE") == decimal.MinValue))
                    return "Condición sin clase o importe en el recibo " + n;
            }
            return null;
        }
    }
}
