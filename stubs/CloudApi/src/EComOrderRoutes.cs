// Cloud API stand-in: the web site's click-and-collect orders (017's CharmSysCloudExtSiteApiClient, /charm/eComOrders/...).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudApi
{
    public partial class CloudApiServer
    {
        // Site states of an order, as 014's EComOrderState numbers them.
        const int New = 1, ErroredInStore = 4, Pending = 5, Processing = 10, Exceptions = 11, ReadyForPickup = 20, Fulfilled = 30, Cancelled = -1;

        /// <summary>
        /// The store's orders are ecomorders.json in its folder (the site's order JSON: Id, OrderNumber,
        /// OrderDate, State, Type, SubTotal, Tax, SecondaryTax, Total, Details with Id,
        /// StoreProductMasterId, QtyOrdered, prices, and SiteOrderCustomer); each step the store posts
        /// moves the order's State on and is logged in ecomorderlogs.json.
        /// </summary>
        void MapEComOrderRoutes()
        {
            Map("GET", "charm/eComOrders/new", c => Orders(c).OfType<JObject>()
                .Where(o => (int?)o["State"] == New || (int?)o["State"] == ErroredInStore).ToList());
            Map("GET", "charm/eComOrders/logs/{id}", c => ReadJson(c.File("ecomorderlogs.json"), () => new JArray()).OfType<JObject>()
                .Where(l => (int?)l["SiteEComOrderId"] == c.IntArg("id")).ToList());
            Map("GET", "charm/eComOrders/{id}", c => FindOrder(Orders(c), c.IntArg("id")));
            Map("POST", "charm/eComOrders/orderDownloadResults", c => MoveOrder(c, null, o =>
            {
                int state = (int)c.BodyAs<JObject>()["State"];
                if (state != Pending && state != ErroredInStore)
                    throw new HttpError(400, $"State {state} is not a download result");
                if (state == Pending)
                    o["StoreReceivedDate"] = DateTime.Now;
                return state;
            }));
            Map("POST", "charm/eComOrders/orderBeginProcessing", c => MoveOrder(c, new[] { Pending }, o => Processing));
            Map("POST", "charm/eComOrders/orderPickingCompleted", c => MoveOrder(c, new[] { Processing }, o =>
                TakeQuantities(o, c.BodyAs<JObject>()["PickingDetails"]) ? ReadyForPickup : Exceptions));
            Map("POST", "charm/eComOrders/orderPickedUp", c => MoveOrder(c, new[] { ReadyForPickup }, o =>
            {
                if (!TakeQuantities(o, c.BodyAs<JObject>()["PickupDetails"]))
                    return ReadyForPickup;
                o["StorePickedDate"] = o["StoreFulfilledDate"] = DateTime.Now;
                return Fulfilled;
            }));
            Map("POST", "charm/eComOrders/orderCancelled", c => MoveOrder(c, new[] { New, ErroredInStore, Pending, Processing, Exceptions, ReadyForPickup }, o => Cancelled));
        }

        static JArray Orders(Call c) => ReadJson(c.File("ecomorders.json"), () => new JArray());

        static JObject FindOrder(JArray orders, int id) =>
            orders.OfType<JObject>().FirstOrDefault(o => (int?)o["Id"] == id) ?? throw new HttpError(404, $"No order {id}");

        /// <summary>
        /// Applies one posted step to the order its SiteEComOrderId names, when the order is in one of
        /// the states the step starts from (null: any), logs it and answers the posted body.
        /// </summary>
        static object MoveOrder(Call c, int[] from, Func<JObject, int> step)
        {
            var body = c.BodyAs<JObject>();
            var orders = Orders(c);
            var order = FindOrder(orders, (int)body["SiteEComOrderId"]);
            int state = (int)order["State"];
            if (from != null && !from.Contains(state))
                throw new HttpError(409, $"Order {order["Id"]} is in state {state}");
            order["State"] = step(order);
            c.Write("ecomorders.json", orders);

            AddLog(c, "ecomorderlogs.json", new JObject
            {
                ["SiteEComOrderId"] = order["Id"],
                ["Message"] = $"{c.Request.Url.Segments.Last()}: state {state} -> {order["State"]}",
                ["Json"] = c.Body
            });
            return body;
        }

        /// <summary>Adds an entry to one of the store's order logs, numbered and stamped.</summary>
        static void AddLog(Call c, string file, JObject entry)
        {
            var logs = ReadJson(c.File(file), () => new JArray());
            entry.AddFirst(new JProperty("Id", logs.Count + 1));
            entry["TimeStamp"] = DateTime.Now;
            logs.Add(entry);
            c.Write(file, logs);
        }

        /// <summary>Sets QtyPicked on the order's lines from the posted details; true when any was picked.</summary>
        static bool TakeQuantities(JObject order, JToken details)
        {
            foreach (var detail in details?.OfType<JObject>() ?? Enumerable.Empty<JObject>())
            {
                var line = (order["Details"] as JArray)?.OfType<JObject>().FirstOrDefault(d => (int?)d["Id"] == (int?)detail["SiteEComOrderDetailId"])
                           ?? throw new HttpError(400, $"Order {order["Id"]} has no line {detail["SiteEComOrderDetailId"]}");
                if ((int)detail["QtyPicked"] > (int)line["QtyOrdered"])
                    throw new HttpError(400, $"Line {line["Id"]}: {detail["QtyPicked"]} picked of {line["QtyOrdered"]} ordered");
                line["QtyPicked"] = detail["QtyPicked"];
            }
            return (order["Details"] as JArray)?.OfType<JObject>().Any(d => (int?)d["QtyPicked"] > 0) == true;
        }
    }
}
