// Costa Rica GTI e-invoicing (stand-in): POST <url>?pUsuario=&pClave=&pNumCuenta= with the load
// (NumCuenta, Documentos) as JSON; the reply is the load's result (NumCarga, Estado, Error "ok" or
// the reason, Fecha, Respuestas with one Codigo/Consecutivo/ClaveNumerica per document).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FiscalServices
{
    public partial class FiscalServicesListener
    {
        /// <summary>
        /// Answers with status 200 in every case. A bad user, unparsable JSON or a NumCuenta other
        /// than pNumCuenta gives Estado 2, NumCarga 0 and no Respuestas. Otherwise the load gets
        /// Estado 1, and GtiCheck judges each document on its own, so a refused document does not
        /// stop the others from being numbered. Consecutivo is branch (3 digits), terminal (5) and
        /// type (2), followed by a 10-digit number counted per account and that prefix.
        /// </summary>
        string Gti(NameValueCollection query, string body, out int status)
        {
            status = 200;
            var now = DateTime.Now;
            if (!ValidUser(query["pUsuario"], query["pClave"]))
                return GtiReply(0, 2, "Usuario o clave incorrectos", now, new JArray());
            var cuenta = query["pNumCuenta"];
            JObject carga;
            try { carga = JObject.Parse(body); }
            catch (JsonException ex) { return GtiReply(0, 2, "JSON inválido: " + ex.Message, now, new JArray()); }
            if ((string)carga["NumCuenta"] != cuenta)
                return GtiReply(0, 2, "La cuenta " + (string)carga["NumCuenta"] + " no corresponde al usuario", now, new JArray());

            var numCarga = Next("gti-carga");
            var respuestas = new JArray();
            foreach (JObject doc in (carga["Documentos"] as JArray ?? new JArray()))
            {
                var error = GtiCheck(doc);
                if (error != null)
                {
                    respuestas.Add(new JObject { ["Codigo"] = 1, ["NumDoc"] = 0, ["Error"] = "Documento rechazado", ["Detalle"] = error });
                    continue;
                }
                var enc = (JObject)doc["Encabezado"];
                var sucursal = ((int)enc["Sucursal"]).ToString("000");
                var terminal = ((int)enc["Terminal"]).ToString("00000");
                var tipo = ((int)enc["TipoDoc"]).ToString("00");
                var numero = Next("gti/" + cuenta + "/" + sucursal + terminal + tipo);
                var consecutivo = sucursal + terminal + tipo + numero.ToString("0000000000");
                var texto = doc.ToString(Formatting.None);
                // 506, the day (ddMMyy), the account as the issuer's id (12), the consecutive
                // number (20), the situation (1) and a security code (8) from the document.
                var clave = "506" + now.ToString("ddMMyy") + cuenta.PadLeft(12, '0') + consecutivo
                    + ((int)enc["SituacionEnvio"]).ToString("0") + HashDigits(texto, 8);
                respuestas.Add(new JObject
                {
                    ["Codigo"] = 0, ["NumDoc"] = numero, ["NumInterno"] = numero.ToString(),
                    ["Consecutivo"] = consecutivo, ["ClaveNumerica"] = clave, ["Error"] = "", ["Detalle"] = ""
                });
            }
            return GtiReply(numCarga, 1, "ok", now, respuestas);
        }

        static string GtiReply(long numCarga, int estado, string error, DateTime fecha, JArray respuestas) =>
            new JObject
            {
                ["NumCarga"] = numCarga, ["Estado"] = estado, ["Error"] = error,
                ["Fecha"] = fecha.ToString("yyyy-MM-ddTHH:mm:ss"), ["Respuestas"] = respuestas
            }.ToString(Formatting.None);

        /// <summary>The reason a document is refused, or null: the header, receiver, lines and totals.</summary>
        static string GtiCheck(JObject doc)
        {
            var enc = doc["Encabezado"] as JObject;
            if (enc == null) return "Falta el encabezado";
            if (!new[] { 1, 2, 3, 4, 8, 9 }.Contains((int)enc["TipoDoc"])) return "Tipo de documento inválido: " + enc["TipoDoc"];
            var receptor = enc["Receptor"] as JObject;
            if (receptor == null || string.IsNullOrWhiteSpace((string)receptor["Identificacion"])) return "Falta la identificación del receptor";
            if ((decimal)enc["TipoCambio"] <= 0) return "Tipo de cambio inválido";
            var lineas = doc["Lineas"] as JArray;
            if (lineas == null || lineas.Count == 0) return "El documento no tiene líneas";
            decimal venta = 0, impuesto = 0;
            foreach (JObject l in lineas)
            {
                if (((string)l["Codigo"] ?? "").Length != 13) return "Código CABYS inválido en la línea " + l["Descripcion"];
                venta += (decimal)l["Cantidad"] * (decimal)l["PrecioUnitario"];
                impuesto += (l["Impuestos"] as JArray ?? new JArray()).Sum(i => (decimal)i["MontoImp"]);
            }
            var tot = doc["Totales"] as JObject;
            if (tot == null) return "Faltan los totales";
            var esperado = venta - (decimal)tot["TotalDescuento"] + impuesto;
            if (Math.Abs(esperado - (decimal)tot["TotalComprobante"]) > 0.01m)
                return "TotalComprobante " + ((decimal)tot["TotalComprobante"]).ToString(CultureInfo.InvariantCulture) + " no cuadra con las líneas (" + esperado.ToString(CultureInfo.InvariantCulture) + ")";
            return null;
        }
    }
}
