// Cloud API stand-in: the web site's orders and inventory (017's CharmSysCloudExtSiteApiClient, /site/... and the store's posts to /charm/...).
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudApi
{
    public partial class CloudApiServer
    {
        /// <summary>
        /// The site's stock is siteinventory.json in the store's folder (StyleNumber, Ean, Qty), its
        /// orders siteorders.json (the site's order JSON: Gid, Sequence, SiteOrderNumber, OrderDate,
        /// OrderType, totals, Details, Payments, Customer). What the store posts back lands on the
        /// order it names (its status, fiscal document and receipt, the documents kept under
        /// sitedocs/) and is logged in siteorderlogs.json.
        /// </summary>
        void MapSiteRoutes()
        {
            Map("GET", "site/inventory", c => ReadJson(c.File("siteinventory.json"), () => new JArray())
                .Skip(QueryInt(c, "skip", 0)).Take(QueryInt(c, "take", 1000)).ToList());
            Map("GET", "site/order/delta/{sequence}", c => SiteOrders(c).OfType<JObject>()
                .Where(o => (int?)o["Sequence"] > c.IntArg("sequence")).OrderBy(o => (int?)o["Sequence"]).ToList());
            // An unknown order answers no body, which the store reads as not found.
            Map("GET", "site/order/{orderNumber}", c => SiteOrders(c).OfType<JObject>()
                .FirstOrDefault(o => (string)o["SiteOrderNumber"] == c["orderNumber"]));
            Map("POST", "charm/orderStatus", c => UpdateSiteOrder(c, o =>
            {
                o["CharmStatus"] = c.BodyAs<JObject>()["Status"];
                o["CharmMessage"] = c.BodyAs<JObject>()["Message"];
                return $"status {o["CharmStatus"]}";
            }));
            Map("POST", "charm/fiscal", c => UpdateSiteOrder(c, o =>
            {
                var body = c.BodyAs<JObject>();
                if (string.IsNullOrEmpty((string)body["FiscalDocumentNumber"]))
                    throw new HttpError(400, "FiscalDocumentNumber is required");
                o["FiscalDocumentGenerated"] = true;
                o["FiscalDocumentNumber"] = body["FiscalDocumentNumber"];
                o["FiscalDocumentDate"] = body["FiscalDocumentDate"];
                KeepDocument(c, o, "fiscal.pdf", body["FiscalDocumentPdf"]);
                KeepDocument(c, o, "fiscal.xml", body["FiscalDocumentXml"]);
                return $"fiscal document {o["FiscalDocumentNumber"]}";
            }));
            Map("POST", "charm/receipt", c => UpdateSiteOrder(c, o =>
            {
                var file = KeepDocument(c, o, "receipt.pdf", c.BodyAs<JObject>()["ReceiptPdf"])
                           ?? throw new HttpError(400, "ReceiptPdf is required");
                o["ReceiptUrl"] = new Uri(file).AbsoluteUri;
                return "receipt kept";
            }));
            Map("POST", "charm/receipt/sendToEcom", c => UpdateSiteOrder(c, o =>
            {
                if (string.IsNullOrEmpty((string)o["ReceiptUrl"]))
                    return null;
                o["ReceiptSentToEcom"] = DateTime.Now;
                return $"receipt {o["ReceiptUrl"]} sent";
            }));
        }

        static JArray SiteOrders(Call c) => ReadJson(c.File("siteorders.json"), () => new JArray());

        static int QueryInt(Call c, string name, int empty)
        {
            var value = c.Query[name];
            if (value == null)
                return empty;
            if (!int.TryParse(value, out var number) || number < 0)
                throw new HttpError(400, $"{name} '{value}' is not a number");
            return number;
        }

        /// <summary>
        /// Applies a posted update to the order that its SiteOrderNumber (else SiteOrderGid) names and
        /// logs it; the answer says whether it was taken (the step gives null when it was not) and
        /// what the order now holds.
        /// </summary>
        static object UpdateSiteOrder(Call c, Func<JObject, string> step)
        {
            var body = c.BodyAs<JObject>();
            var number = (string)body["SiteOrderNumber"];
            var gid = (string)body["SiteOrderGid"];
            var orders = SiteOrders(c);
            var order = orders.OfType<JObject>().FirstOrDefault(o => !string.IsNullOrEmpty(number) && (string)o["SiteOrderNumber"] == number)
                        ?? orders.OfType<JObject>().FirstOrDefault(o => !string.IsNullOrEmpty(gid) && string.Equals((string)o["Gid"], gid, StringComparison.OrdinalIgnoreCase));
            if (order == null)
                return new { Succeeded = false, Message = $"No order {number ?? gid}" };
            var message = step(order);
            if (message == null)
                return new { Succeeded = false, Message = $"Order {order["SiteOrderNumber"]} has no receipt" };
            c.Write("siteorders.json", orders);

            AddLog(c, "siteorderlogs.json", new JObject
            {
                ["SiteOrderNumber"] = order["SiteOrderNumber"],
                ["Message"] = $"{c.Request.Url.AbsolutePath.Trim('/')}: {message}",
                ["Json"] = body
            });
            return new { Succeeded = true, Message = $"Order {order["SiteOrderNumber"]}: {message}" };
        }

        /// <summary>Writes a posted document (base64 bytes) as sitedocs/&lt;order&gt;-&lt;name&gt;; null when none was posted.</summary>
        static string KeepDocument(Call c, JObject order, string name, JToken bytes)
        {
            if (bytes == null || bytes.Type == JTokenType.Null)
                return null;
            var file = c.File(Path.Combine("sitedocs", string.Join("_", ((string)order["SiteOrderNumber"]).Split(Path.GetInvalidFileNameChars())) + "-" + name));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, Convert.FromBase64String((string)bytes));
            return file;
        }
    }
}
