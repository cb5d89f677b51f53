// Peru Facele (stand-in): JSON POSTs to declarar (rucEmisor, tipoDocumento, formato, documento:
// the Comprobante XML), consultar (rucEmisor, tipoDocumento, serie, correlativo) and obtener (the
// same with formato XML, PDF or HASH). Replies are wrapped in {"return": ...} with a respuesta
// {estado, descripcion}: estado "2" is received / found. A declared document is checked (issuer,
// series of its type, the buyer of a factura, totals) and kept, accepted (estadoSUNAT "3"), with
// the hash of its XML; one already declared, or failing a check, is refused.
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
        class FaceleDocument
        {
            public string Xml, Hash, Fecha, Total, TipoId, NumeroId, Nombre;
        }

        readonly Dictionary<string, FaceleDocument> faceleDocuments = new Dictionary<string, FaceleDocument>();

        static string FaceleKey(JObject r) => r["rucEmisor"] + "|" + r["tipoDocumento"] + "|" + r["serie"] + "|" + r["correlativo"];

        static string FaceleReturn(JObject content, string estado, string descripcion)
        {
            content["respuesta"] = new JObject { ["estado"] = estado, ["descripcion"] = descripcion };
            return new JObject { ["return"] = content }.ToString(Formatting.None);
        }

        string Facele(string path, string body)
        {
            JObject request;
            try { request = JObject.Parse(body); }
            catch (JsonException ex) { return FaceleReturn(new JObject(), "0", "JSON inválido: " + ex.Message); }
            if (!Regex.IsMatch((string)request["rucEmisor"] ?? "", @"^\d{11}$"))
                return FaceleReturn(new JObject(), "0", "RUC del emisor inválido");
            if (path.EndsWith("/declarar"))
                return FaceleDeclare(request);
            FaceleDocument doc;
            lock (faceleDocuments)
                faceleDocuments.TryGetValue(FaceleKey(request), out doc);
            if (path.EndsWith("/consultar"))
            {
                if (doc == null)
                    return FaceleReturn(new JObject(), "1", "El comprobante no existe");
                var fecha = DateTime.ParseExact(doc.Fecha, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                var registro = new JObject
                {
                    ["tipoDocumento"] = request["tipoDocumento"], ["serie"] = request["serie"], ["correlativo"] = request["correlativo"],
                    ["estadoSUNAT"] = "3", ["descripcionSUNAT"] = "El comprobante " + request["serie"] + "-" + request["correlativo"] + " ha sido aceptado",
                    ["montoTotal"] = doc.Total, ["tipoIdentificacionReceptor"] = doc.TipoId, ["numeroIdentificacionReceptor"] = doc.NumeroId,
                    ["razonSocialReceptor"] = doc.Nombre,
                    ["fechaEmision"] = new JObject { ["year"] = fecha.Year.ToString(), ["month"] = fecha.Month.ToString(), ["day"] = fecha.Day.ToString(), ["valid"] = "true" }
                };
                return FaceleReturn(new JObject { ["registros"] = new JArray(registro) }, "2", "Consulta correcta");
            }
            if (path.EndsWith("/obtener"))
            {
                if (doc == null)
                    return FaceleReturn(new JObject(), "1", "El comprobante no existe");
                var content = new JObject();
                switch ((string)request["formato"])
                {
                    case "XML": content["XML"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.Xml)); break;
                    case "HASH": content["HASH"] = doc.Hash; break;
                    case "PDF":
                        content["PDF"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(request["serie"] + "-" + request["correlativo"] + "\n" + doc.Nombre + "\nTotal " + doc.Total + "\n" + doc.Hash));
                        break;
                    default: return FaceleReturn(new JObject(), "0", "Formato desconocido: " + request["formato"]);
                }
                return FaceleReturn(content, "2", "Archivo obtenido");
            }
            return FaceleReturn(new JObject(), "0", "Operación desconocida");
        }

        string FaceleDeclare(JObject request)
        {
            XElement cpe;
            try { cpe = XDocument.Parse((string)request["documento"] ?? "").Root.Elements().FirstOrDefault(e => e.Name.LocalName == "cpe"); }
            catch (Exception ex) { return FaceleReturn(new JObject(), "0", "XML inválido: " + ex.Message); }
            if (cpe == null) return FaceleReturn(new JObject(), "0", "Falta el elemento cpe");
            string V(XElement e, params string[] path)
            {
                foreach (var name in path) e = e?.Elements().FirstOrDefault(x => x.Name.LocalName == name);
                return e?.Value ?? "";
            }
            decimal D(XElement e, params string[] path) =>
                decimal.TryParse(V(e, path), NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : 0m;

            var tipo = V(cpe, "tipoComprobante");
            var serie = V(cpe, "serie");
            var correlativo = V(cpe, "correlativo");
            request["serie"] = serie;
            request["correlativo"] = correlativo;
            var rechazo =
                V(cpe, "emisor", "ruc") != (string)request["rucEmisor"] ? "El RUC del comprobante no es el del emisor" :
                tipo != (string)request["tipoDocumento"] ? "El tipo de documento no es el del comprobante" :
                !Regex.IsMatch(serie, tipo == "01" ? "^F[A-Z0-9]{3}$" : tipo == "03" ? "^B[A-Z0-9]{3}$" : "^[FB][A-Z0-9]{3}$") ? "La serie " + serie + " no corresponde al tipo " + tipo :
                !Regex.IsMatch(correlativo, @"^[1-9]\d{0,7}$") ? "Correlativo inválido" :
                tipo == "01" && !(V(cpe, "adquiriente", "tipoIdentificacion") == "6" && Regex.IsMatch(V(cpe, "adquiriente", "numeroIdentificacion"), @"^\d{11}$"))
                    ? "El adquiriente de una factura debe identificarse con su RUC (tipo 6, 11 dígitos)" : null;
            if (rechazo == null)
            {
                var lineas = cpe.Elements().Where(e => e.Name.LocalName == "detalle").ToList();
                var gravado = lineas.Where(l => V(l, "IgvTipo") != "11").Sum(l => D(l, "valorItem"));
                var igv = lineas.Sum(l => D(l, "IgvMonto"));
                if (lineas.Count == 0) rechazo = "El comprobante no tiene detalle";
                else if (Math.Abs(gravado - D(cpe, "totales", "subTotal")) > 0.01m) rechazo = "El subTotal no es la suma de los valores de venta";
                else if (Math.Abs(igv - D(cpe, "totales", "sumatoriaImpuesto", "valor")) > 0.05m) rechazo = "La sumatoria del IGV no es la de las líneas";
                else if (Math.Abs(D(cpe, "totales", "sumatoriaImpuesto", "montoBase") + D(cpe, "totales", "sumatoriaImpuesto", "valor") - D(cpe, "totales", "importeTotal")) > 0.01m)
                    rechazo = "El importe total no es la base más el IGV";
            }
            if (rechazo != null)
                return FaceleReturn(new JObject(), "1", rechazo);

            string hash;
            using (var sha = SHA256.Create())
                hash = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes((string)request["documento"])));
            lock (faceleDocuments)
            {
                var key = FaceleKey(request);
                if (faceleDocuments.ContainsKey(key))
                    return FaceleReturn(new JObject(), "1", "El comprobante " + serie + "-" + correlativo + " ya fue informado");
                faceleDocuments[key] = new FaceleDocument
                {
                    Xml = (string)request["documento"], Hash = hash, Fecha = V(cpe, "condiciones", "fechaEmision"), Total = V(cpe, "totales", "importeTotal"),
                    TipoId = V(cpe, "adquiriente", "tipoIdentificacion"), NumeroId = V(cpe, "adquiriente", "numeroIdentificacion"), Nombre = V(cpe, "adquiriente", "nombre")
                };
            }
            return FaceleReturn(new JObject { ["serieComprobante"] = serie, ["correlativoComprobante"] = correlativo, ["hashComprobante"] = hash }, "2", "Comprobante recibido");
        }
    }
}
