// Colombia RUA / Clarisa (stand-in): POST login {usuario, contrasenia} gives a token (data.token);
// POST factura and nc take the document as JSON with that token in the Authorization header and
// answer {success, titleResponse, textResponse, data: {numeroFactura, cufe}, errores: {totalErrores,
// errores: [{codError, errorMessage}]}}; GET estado?nit=&numeroDocumento=&tipoDocumento= tells
// whether a document with that commercial number was filed (data.result, data.uuid = its CUFE).
// Invoices are numbered per issuer and resolution (the resolution prefix and a counter), credit
// notes per issuer; the CUFE is the SHA-384 of the document's number, date, issuer, buyer and total.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FiscalServices
{
    public partial class FiscalServicesListener
    {
        readonly HashSet<string> clarisaTokens = new HashSet<string>();
        /// <summary>Filed documents by issuer, type ("01" invoice, "02" credit note) and commercial number: (number, CUFE).</summary>
        readonly Dictionary<string, Tuple<string, string>> clarisaDocuments = new Dictionary<string, Tuple<string, string>>();

        static readonly Dictionary<string, decimal> ClarisaTaxes = new Dictionary<string, decimal>
        {
            ["IVA_5"] = 0.05m, ["IVA_19"] = 0.19m, ["EXCENTO"] = 0m, ["SIN_IMPUESTO"] = 0m
        };
        static readonly string[] ClarisaIdTypes = { "11", "12", "13", "21", "22", "31", "41", "42", "47", "50", "91" };

        static string ClarisaReply(bool success, string title, JObject data, params string[] errors) =>
            new JObject
            {
                ["success"] = success, ["titleResponse"] = title, ["textResponse"] = success ? "Operación exitosa" : string.Join(" ", errors),
                ["lastAction"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"), ["data"] = data,
                ["errores"] = new JObject
                {
                    ["totalErrores"] = errors.Length,
                    ["errores"] = new JArray(errors.Select((e, i) => new JObject { ["codError"] = "E" + (i + 1).ToString("000"), ["errorMessage"] = e }))
                }
            }.ToString(Formatting.None);

        string Clarisa(string path, NameValueCollection query, string authorization, string body, out int status)
        {
            status = 200;
            if (path.EndsWith("/login"))
            {
                var login = JObject.Parse(body);
                if (!ValidUser((string)login["usuario"], (string)login["contrasenia"]))
                {
                    status = 401;
                    return ClarisaReply(false, "Error de autenticación", null, "Usuario o contraseña incorrectos");
                }
                var token = HashHex(login["usuario"] + "|" + Next("clarisa-token") + "|" + DateTime.UtcNow.Ticks);
                lock (clarisaTokens) clarisaTokens.Add(token);
                return ClarisaReply(true, "Bienvenido", new JObject
                {
                    ["usuario"] = new JObject { ["userName"] = (string)login["usuario"] }, ["token"] = token, ["permisos"] = new JArray("FACTURAR")
                });
            }
            bool authorized;
            lock (clarisaTokens) authorized = authorization != null && clarisaTokens.Contains(authorization);
            if (path.EndsWith("/estado"))
            {
                if (!authorized)
                {
                    status = 401;
                    return ClarisaReply(false, "No autorizado", new JObject { ["result"] = false }, "Token inválido o vencido");
                }
                Tuple<string, string> filed;
                lock (clarisaDocuments) clarisaDocuments.TryGetValue(query["nit"] + "|" + query["tipoDocumento"] + "|" + query["numeroDocumento"], out filed);
                return filed == null
                    ? ClarisaReply(false, "Consulta", new JObject { ["result"] = false }, "La factura con el número de documento comercial ingresado, no existe")
                    : ClarisaReply(true, "Consulta", new JObject { ["result"] = true, ["uuid"] = filed.Item2 });
            }
            var nc = path.EndsWith("/nc");
            if (!nc && !path.EndsWith("/factura"))
            {
                status = 404;
                return ClarisaReply(false, "Recurso no encontrado", null, "No existe " + path);
            }
            if (!authorized)
            {
                status = 401;
                return ClarisaReply(false, "No autorizado", null, "Token inválido o vencido");
            }
            var doc = JObject.Parse(body);
            var nit = (string)doc["nit"] ?? "";
            var numeroComercial = (string)doc["numeroDocumentoComercial"] ?? "";
            var tipo = nc ? "02" : "01";
            var errors = new List<string>();
            if (nit.Length == 0 || !nit.All(char.IsDigit)) errors.Add("El NIT del emisor es inválido");
            if (numeroComercial.Length == 0) errors.Add("Falta el número de documento comercial");
            if (!nc && string.IsNullOrEmpty((string)doc["numeroResolucion"])) errors.Add("Falta el número de resolución");
            var cliente = doc["cliente"] as JObject;
            if (cliente == null || string.IsNullOrWhiteSpace((string)cliente["nombreRazonSocial"])) errors.Add("Falta el nombre o razón social del cliente");
            else
            {
                if (!ClarisaIdTypes.Contains((string)cliente["tipoIdentificacion"])) errors.Add("Tipo de identificación del cliente inválido: " + cliente["tipoIdentificacion"]);
                if (string.IsNullOrWhiteSpace((string)cliente["numIdentificacion"])) errors.Add("Falta la identificación del cliente");
            }
            Tuple<string, string> asociada = null;
            if (nc)
                lock (clarisaDocuments)
                    asociada = clarisaDocuments.Values.FirstOrDefault(v => v.Item1 == (string)doc["numeroFacturaAsociada"]);
            if (nc && asociada == null) errors.Add("La factura asociada " + doc["numeroFacturaAsociada"] + " no existe");
            var items = doc["items"] as JArray ?? new JArray();
            if (items.Count == 0) errors.Add("El documento no tiene ítems");
            decimal total = 0;
            foreach (var item in items)
            {
                if (!ClarisaTaxes.TryGetValue((string)item["impuesto"] ?? "", out var rate)) { errors.Add("Impuesto desconocido: " + item["impuesto"]); continue; }
                total += ((decimal)item["precioBaseUnitario"] * (decimal)item["cantidad"] - (decimal)item["descuento"]) * (1 + rate);
            }
            if (Math.Abs(total - (decimal)doc["total"]) > 0.05m)
                errors.Add("El total " + ((decimal)doc["total"]).ToString(CultureInfo.InvariantCulture) + " no corresponde a los ítems (" + Math.Round(total, 2).ToString(CultureInfo.InvariantCulture) + ")");
            var key = nit + "|" + tipo + "|" + numeroComercial;
            lock (clarisaDocuments)
            {
                if (clarisaDocuments.ContainsKey(key)) errors.Add("El documento " + numeroComercial + " ya fue emitido");
                if (errors.Count > 0)
                    return ClarisaReply(false, "Documento rechazado", null, errors.ToArray());
                var numero = nc ? "NC" + Next("clarisa/" + nit + "/nc") : doc["numeroResolucion"] + Next("clarisa/" + nit + "/" + doc["numeroResolucion"]).ToString();
                string cufe;
                using (var sha = SHA384.Create())
                    cufe = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(numero + doc["fechaGeneracion"] + nit + cliente["numIdentificacion"] + ((decimal)doc["total"]).ToString("0.00", CultureInfo.InvariantCulture)))
                        .Select(b => b.ToString("x2")));
                clarisaDocuments[key] = Tuple.Create(numero, cufe);
                return ClarisaReply(true, nc ? "Nota crédito emitida" : "Factura emitida", new JObject { ["numeroFactura"] = numero, ["cufe"] = cufe });
            }
        }
    }
}
