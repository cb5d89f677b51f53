// Punta Carretas mall stand-in (path /puntacarretas/): the sales declaration service wsDeclaVtas (SOAP 1.1
// document/literal, operation procesarAlta, namespace http://nodum.com.uy/soap/schemas/forms/v1.3/wsDeclaVtas/RESP)
// that 017's PuntaCarretasAPIInterfaceService calls with a batch of declared sales (wsDeclaVtas: General with
// its Cab and a Det line per means of payment). It asks for HTTP Basic credentials (401 with a challenge until
// the account's user and password come) and answers each sale, in order, with a Resultado: estado 0, mensaje
// "Aceptada" and a declaration number (identificador, a counter per RUT and contract) when the sale holds
// together, else estado 1 and the reason; R_IdentificadorSecuencial echoes the sale's IdentificadorSecuencial.
// A sale holds together when it carries RUT, company, contract, channel and till, a known CFE type (101, 102,
// 111, 112), the CFE series, number and date (yyyy-MM-dd HH:mm), currency UYU, and Det lines with rubro and means
// of payment whose amounts add up to the total without taxes. Accepted sales are kept (PuntaCarretasSales).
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
        static readonly XNamespace DeclaVtas = "http://nodum.com.uy/soap/schemas/forms/v1.3/wsDeclaVtas/RESP";

        /// <summary>The sales the mall accepted, in order (the wsDeclaVtas element).</summary>
        public readonly List<XElement> PuntaCarretasSales = new List<XElement>();

        /// <summary>Answers a procesarAlta call; status 401 asks for the Basic credentials.</summary>
        string PuntaCarretas(string authorization, string body, out int status)
        {
            status = 200;
            var basic = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            if (authorization != basic)
            {
                status = 401;
                return "";
            }
            XElement call;
            try { call = XDocument.Parse(body).Root.Element(Soap + "Body").Elements().First(); }
            catch (Exception) { call = null; }
            // The batch and its items are read by name: the contract puts them in the service's namespace, Mono's
            // WCF client sends them in none; the answer's batch and items take the namespace the request's did.
            if (call == null || call.Name.LocalName != "procesarAlta")
            {
                status = 500;
                return SoapFault("soap:Client", "Mensaje SOAP inválido: falta procesarAlta");
            }
            var batch = call.Name.Namespace;
            var results = call.Elements(batch + "wsDeclaVtas").Select(sale =>
            {
                var cab = sale.Element(DeclaVtas + "General")?.Element(DeclaVtas + "Cab");
                string V(string name) => cab?.Element(DeclaVtas + name)?.Value;
                var error = CheckDeclaracion(sale, cab);
                int identificador = 0;
                if (error == null)
                {
                    identificador = (int)Next("puntacarretas/" + V("NumeroRUT") + "/" + V("NumeroContrato"));
                    lock (PuntaCarretasSales) PuntaCarretasSales.Add(sale);
                }
                return new XElement(batch + "Resultado",
                    new XElement(DeclaVtas + "estado", error == null ? 0 : 1),
                    new XElement(DeclaVtas + "mensaje", error ?? "Aceptada"),
                    new XElement(DeclaVtas + "identificador", identificador),
                    new XElement(DeclaVtas + "R_wsDeclaVtas", new XElement(DeclaVtas + "R_General", new XElement(DeclaVtas + "R_Cab",
                        new XElement(DeclaVtas + "R_IdentificadorSecuencial", int.TryParse(V("IdentificadorSecuencial"), out var n) ? n : 0)))));
            }).ToList();
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", new XElement(batch + "procesarAltaReturn", results)))).ToString();
        }

        static string CheckDeclaracion(XElement sale, XElement cab)
        {
            if (cab == null) return "Falta la cabecera (Cab)";
            string V(string name) => cab.Element(DeclaVtas + name)?.Value;
            double D(XElement e, string name) =>
                double.TryParse(e.Element(DeclaVtas + name)?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : double.NaN;
            foreach (var name in new[] { "NumeroRUT", "CodigoEmpresa", "NumeroContrato", "CodigoCanal", "Caja", "IdentificadorSecuencial" })
                if (string.IsNullOrEmpty(V(name)) || V(name) == "0") return "Falta " + name;
            if (!new[] { "101", "102", "111", "112" }.Contains(V("CodigoCFE"))) return "CodigoCFE inválido: " + V("CodigoCFE");
            if (string.IsNullOrEmpty(V("SerieCFE")) || !int.TryParse(V("NumeroCFE"), out var numero) || numero <= 0)
                return "Serie o número de CFE inválidos: " + V("SerieCFE") + "-" + V("NumeroCFE");
            if (!DateTime.TryParseExact(V("FechaEmisionCFE"), "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                return "FechaEmisionCFE inválida: " + V("FechaEmisionCFE");
            if (V("MonedaCFE") != "UYU") return "MonedaCFE inválida: " + V("MonedaCFE");
            double total = D(cab, "ImporteTotalCFE"), impuestos = D(cab, "ImpuestosCFE");
            if (double.IsNaN(total) || double.IsNaN(impuestos) || total < 0 || impuestos < 0 || impuestos > total) return "Importes inválidos";
            var lines = sale.Element(DeclaVtas + "General").Elements(DeclaVtas + "Det").ToList();
            if (lines.Count == 0) return "La venta no tiene detalle (Det)";
            if (lines.Any(l => string.IsNullOrEmpty(l.Element(DeclaVtas + "Rubro")?.Value) || string.IsNullOrEmpty(l.Element(DeclaVtas + "CodigoMedioPago")?.Value) || double.IsNaN(D(l, "Importe"))))
                return "Detalle sin rubro, medio de pago o importe";
            var sum = lines.Sum(l => D(l, "Importe"));
            if (Math.Abs(sum - (total - impuestos)) > 0.01)
                return "La suma del detalle (" + sum.ToString("0.00", CultureInfo.InvariantCulture) + ") no es el total sin impuestos ("
                    + (total - impuestos).ToString("0.00", CultureInfo.InvariantCulture) + ")";
            return null;
        }
    }
}
