// Panama Siteck (stand-in): a form POST with modo=JSON and json=<the document: conf, PAC, rFE>.
// The reply is Siteck's JSON (SiteckResponseWS): codigo_mf_numero "0" with the CUFE, the QR
// address, the authorisation protocol (AU) and the authorised XML in base64; a refused document
// gets its code and, in MsgRes, the list of errors ({codigo, extra}).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FiscalServices
{
    public partial class FiscalServicesListener
    {
        string Siteck(string body)
        {
            var form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
            if (form["modo"] != "JSON")
                return SiteckError("1000", "Modo no soportado: " + form["modo"]);
            JObject doc;
            try { doc = JObject.Parse(form["json"] ?? ""); }
            catch (JsonException ex) { return SiteckError("1000", "JSON inválido: " + ex.Message); }
            if (!ValidUser((string)doc["PAC"]?["usuario"], (string)doc["PAC"]?["pass"]))
                return SiteckError("2001", "Usuario o contraseña del PAC incorrectos");
            var gen = doc["rFE"]?["gDGen"] as JObject;
            if (gen == null) return SiteckError("1000", "Falta gDGen");
            var ruc = (string)gen["gEmis"]?["gRucEmi"]?["dRuc"];
            var dv = (string)gen["gEmis"]?["gRucEmi"]?["dDV"];
            if (string.IsNullOrEmpty(ruc) || string.IsNullOrEmpty(dv)) return SiteckError("1001", "Falta el RUC o el DV del emisor");
            if (string.IsNullOrEmpty((string)gen["dNroDF"])) return SiteckError("1001", "Falta el número del documento (dNroDF)");
            var tipoRec = (string)gen["gDatRec"]?["iTipoRec"];
            if (string.IsNullOrEmpty(tipoRec)) return SiteckError("1001", "Falta el tipo de receptor (iTipoRec)");
            if ((tipoRec == "01" || tipoRec == "03") && gen["gDatRec"]?["gUbiRec"]?.Type != JTokenType.Object)
                return SiteckError("1001", "El receptor contribuyente requiere su ubicación (gUbiRec)");

            var items = doc["rFE"]?["gItem"] as JArray;
            if (items == null || items.Count == 0) return SiteckError("1001", "El documento no tiene ítems");
            decimal totalItems = 0;
            foreach (var item in items)
            {
                decimal prItem = Num(item["gPrecios"]?["dPrItem"]), itbms = Num(item["gITBMSItem"]?["dValITBMS"]), totItem = Num(item["gPrecios"]?["dValTotItem"]);
                if (Math.Abs(prItem + itbms - totItem) > 0.01m)
                    return SiteckError("1003", "Ítem " + item["dSecItem"] + ": dValTotItem " + totItem.ToString(CultureInfo.InvariantCulture) + " no es dPrItem + dValITBMS");
                totalItems += totItem;
            }
            var tot = doc["rFE"]?["gTot"];
            if (Math.Abs(Num(tot?["dVTot"]) - totalItems) > 0.01m)
                return SiteckError("1003", "dVTot no es la suma de los ítems (" + totalItems.ToString(CultureInfo.InvariantCulture) + ")");
            var pagos = (tot?["gFormaPago"] as JArray ?? new JArray()).Sum(p => Num(p["dVlrCuota"]));
            if (Math.Abs(pagos - Num(tot?["dTotRec"])) > 0.01m)
                return SiteckError("1003", "Las formas de pago no suman dTotRec");

            var fecha = DateTime.Parse((string)gen["dFechaEm"] ?? "", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
            var iAmb = (string)gen["iAmb"] ?? "2";
            // CUFE: the document's type, the issuer, its branch, the date, number and point of
            // sale, the emission type, the environment, the security code and a check digit.
            var cufe = "FE" + gen["iDoc"] + ruc.PadLeft(20, '0') + "-" + dv.PadLeft(3, '0') + ((string)gen["gEmis"]?["dSucEm"] ?? "").PadLeft(4, '0')
                + fecha.ToString("yyyyMMdd") + gen["dNroDF"] + gen["dPtoFacDF"] + gen["iTpEmis"] + iAmb + ((int)gen["dSeg"]).ToString("000000000");
            cufe += HashDigits(doc.ToString(Formatting.None), 1);
            var protocolo = ruc + "-" + Next("siteck/" + ruc).ToString("0000000000");
            var qr = "https://dgi-fep.mef.gob.pa/Consultas/FacturasPorQR?chFE=" + cufe + "&iAmb=" + iAmb + "&digestValue=" + HashHex(doc.ToString(Formatting.None)).Substring(0, 16);
            // This stub's authorised XML keeps only the version, CUFE, date, number, QR and
            // protocol, with no items, totals or signature, unlike the real service, which returns
            // the whole signed document.
            var xml = "<rFE><dVerForm>" + doc["rFE"]["dVerForm"] + "</dVerForm><dId>" + cufe + "</dId><gDGen><dFechaEm>" + gen["dFechaEm"] + "</dFechaEm><dNroDF>" + gen["dNroDF"]
                + "</dNroDF></gDGen><gNoFirm><dQRCode>" + SecurityElement.Escape(qr) + "</dQRCode></gNoFirm><gAutorizacion><dProtAut>" + protocolo + "</dProtAut></gAutorizacion></rFE>";
            return new JObject
            {
                ["codigo_mf_numero"] = "0", ["codigo_mf_texto"] = "Autorizado", ["CodRes"] = "0260", ["MsgRes"] = "Autorizado el uso de la FE",
                ["CUFE"] = cufe, ["QR"] = qr, ["AU"] = protocolo, ["dId"] = cufe, ["iAmb"] = iAmb, ["produccion"] = iAmb == "1" ? "SI" : "NO",
                ["xml"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)), ["ejecucion"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            }.ToString(Formatting.None);
        }

        static decimal Num(JToken t) =>
            decimal.TryParse((string)t ?? "", NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : 0m;

        static string SiteckError(string codigo, string texto) =>
            new JObject
            {
                ["codigo_mf_numero"] = codigo, ["codigo_mf_texto"] = texto, ["CodRes"] = codigo,
                ["MsgRes"] = new JArray(new JObject { ["codigo"] = codigo, ["extra"] = texto }).ToString(Formatting.None)
            }.ToString(Formatting.None);
    }
}
