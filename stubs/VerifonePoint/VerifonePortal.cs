// Stand-in for the payment portal that Galtefen.Verifone's PortalInterface posts XML to over HTTP; part
// of the Point device stand-in, so its reports list the payments the device ran. It is not the
// portal: it listens on http://127.0.0.1:<port>/, registers a device (SETUP_REQUEST_V2) for the
// configured client id and gives it a device key, refuses other requests whose client id, serial
// number and device key don't match a registration, and answers TRANSEARCH and DAYSUMMARY from the
// device's ledger (the fields asked for, within the dates given) and PRE_AUTH with the device's rules
// on the card number sent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Charm.StandIns.VerifonePoint
{
    public partial class VerifonePointStandIn
    {
        public string ClientId = "1000010000";

        readonly Dictionary<string, string> _deviceKeys = new Dictionary<string, string>();
        HttpListener _portal;

        public string PortalUrl { get; private set; }

        public void StartPortal(int port)
        {
            _portal = new HttpListener();
            PortalUrl = "http://127.0.0.1:" + port + "/";
            _portal.Prefixes.Add(PortalUrl);
            _portal.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var ctx = _portal.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => ServePortal(ctx));
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        void ServePortal(HttpListenerContext ctx)
        {
            try
            {
                var req = XDocument.Load(ctx.Request.InputStream).Root;
                Log.WriteLine("portal <- " + req);
                XElement resp;
                lock (_sync) resp = HandlePortal(req);
                Log.WriteLine("portal -> " + resp);
                var bytes = new UTF8Encoding(false).GetBytes(resp.ToString());
                ctx.Response.ContentType = "text/xml";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                Log.WriteLine("portal request failed: " + ex.Message);
                ctx.Response.StatusCode = 400;
            }
            ctx.Response.Close();
        }

        static XElement PortalReply(string termination, string result, string code, params object[] fields) =>
            new XElement("RESPONSE", new XElement("TERMINATION_STATUS", termination), new XElement("RESPONSE_TEXT", result),
                new XElement("RESULT", result), new XElement("RESULT_CODE", code), fields);

        XElement HandlePortal(XElement req)
        {
            string clientId = (string)req.Element("CLIENT_ID"), serial = (string)req.Element("SERIAL_NUM") ?? "";
            string command = (string)req.Element("FUNCTION_TYPE") + "/" + (string)req.Element("COMMAND");
            if (command == "ADMIN/SETUP_REQUEST_V2")
            {
                if (clientId != ClientId || serial.Length == 0)
                    return new XElement("RESPONSE", new XElement("ADMIN", new XElement("STATUS", "0")));
                string key;
                if (!_deviceKeys.TryGetValue(serial, out key))
                {
                    var bytes = new byte[16];
                    using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
                    _deviceKeys[serial] = key = BitConverter.ToString(bytes).Replace("-", "");
                }
                return new XElement("RESPONSE", new XElement("ADMIN", new XElement("CLIENT_ID", clientId),
                    new XElement("DEVICEKEY", key), new XElement("TERMINAL_NAME", "POS " + serial), new XElement("STATUS", "1")));
            }

            string known;
            if (clientId != ClientId || !_deviceKeys.TryGetValue(serial, out known) || known != (string)req.Element("DEVICEKEY"))
                return PortalReply("FAILURE", "DEVICE NOT REGISTERED", "100004");

            switch (command)
            {
                case "REPORT/TRANSEARCH":
                case "REPORT/DAYSUMMARY":
                    {
                        var search = req.Element("SEARCHFIELDS");
                        DateTime from = ReportDate((string)search?.Element("START_TRANS_DATE")) ?? DateTime.MinValue;
                        DateTime to = ReportDate((string)search?.Element("END_TRANS_DATE")) ?? DateTime.MaxValue.Date;
                        int max;
                        if (!int.TryParse((string)req.Element("MAX_NUM_RECORDS_RETURNED"), out max)) max = 1000;
                        var found = _payments.Values.Where(p => p.When.Date >= from && p.When.Date <= to).OrderBy(p => p.When).ToList();
                        var wanted = req.Element("RESPONSEFIELDS")?.Elements().Select(e => e.Name.LocalName).ToList() ?? new List<string>();
                        return PortalReply("N/A", "SUCCESSFUL", "000000", new XElement("NUM_RECORDS_FOUND", found.Count),
                            new XElement("RECORDS", found.Take(max).Select(p =>
                            {
                                var all = PortalRecord(p);
                                return new XElement("RECORD", wanted.Where(all.ContainsKey).Select(f => new XElement(f, all[f])));
                            })));
                    }
                case "PAYMENT/PRE_AUTH":
                    {
                        decimal amount;
                        decimal.TryParse((string)req.Element("TRANS_AMOUNT"), NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
                        var card = (string)req.Element("ACCT_NUM") ?? "";
                        var troutd = (++_nextTroutD).ToString();
                        var p = new Payment
                        {
                            TroutD = troutd, CTroutD = "C" + troutd, Amount = amount, Invoice = (string)req.Element("INVOICE"), When = DateTime.Now,
                            Type = (string)req.Element("PAYMENT_TYPE") ?? "CREDIT", Command = "PRE_AUTH", Card = card, State = "AUTHORIZED"
                        };
                        _payments[p.CTroutD] = _last = p;
                        // Approval depends only on the amount being above zero and within
                        // CreditLimit and on the Luhn check of ACCT_NUM. No processor or issuer is
                        // asked, and expiry and security code are not checked, unlike the real
                        // portal.
                        if (amount <= 0 || !Luhn(card) || amount > CreditLimit)
                        {
                            p.State = "DECLINED";
                            return PortalReply("SUCCESS", "DECLINED", "6", new XElement("TROUTD", troutd), new XElement("CTROUTD", p.CTroutD));
                        }
                        var hash = new SHA1Managed().ComputeHash(Encoding.ASCII.GetBytes(card + "|" + amount.ToString(CultureInfo.InvariantCulture) + "|" + troutd));
                        p.AuthCode = (BitConverter.ToUInt32(hash, 0) % 1000000).ToString("D6");
                        return PortalReply("SUCCESS", "APPROVED", "5", new XElement("TROUTD", troutd), new XElement("CTROUTD", p.CTroutD),
                            new XElement("AUTH_CODE", p.AuthCode), new XElement("APPROVED_AMOUNT", amount.ToString("F2", CultureInfo.InvariantCulture)));
                    }
            }
            return PortalReply("FAILURE", "UNSUPPORTED COMMAND", "100001");
        }

        static DateTime? ReportDate(string text)
        {
            DateTime d;
            if (text != null && DateTime.TryParseExact(text, new[] { "yyyy.MM.dd", "yyyy.M.d" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return null;
        }

        Dictionary<string, string> PortalRecord(Payment p) => new Dictionary<string, string>
        {
            ["INTRN_SEQ_NUM"] = p.TroutD, ["PROCESSOR_ID"] = "STANDIN", ["BATCH_SEQ_NUM"] = "1", ["TRANS_SEQ_NUM"] = p.TroutD,
            ["INVOICE"] = p.Invoice, ["COMMAND"] = p.Command, ["ACCT_NUM"] = Masked(p.Card), ["EXP_MONTH"] = CardExpMonth,
            ["EXP_YEAR"] = CardExpYear, ["CARDHOLDER"] = CardHolder, ["TRANS_AMOUNT"] = p.Amount.ToString("F2", CultureInfo.InvariantCulture),
            ["TRANS_DATE"] = p.When.ToString("yyyy.MM.dd"), ["TRANS_TIME"] = p.When.ToString("HH:mm:ss"), ["ORIG_SEQ_NUM"] = p.TroutD,
            ["STATUS_CODE"] = p.State, ["TROUTD"] = p.TroutD, ["CTROUTD"] = p.CTroutD, ["PAYMENT_TYPE"] = p.Type,
            ["PAYMENT_MEDIA"] = Media(p.Card), ["RESULT_CODE"] = p.State == "DECLINED" ? "6" : "000000", ["TRACE_CODE"] = "",
            ["AVS_CODE"] = "", ["CVV2_CODE"] = "", ["USERID"] = "", ["RESPONSE_REFERENCE"] = p.TroutD, ["R_AUTH_CODE"] = p.AuthCode,
            ["AUTH_CODE"] = p.AuthCode, ["REFERENCE"] = "", ["CASHBACK_AMNT"] = "0.00", ["TIP_AMOUNT"] = "0.00",
        };
    }
}
