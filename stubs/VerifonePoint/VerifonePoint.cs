// Stand-in for a Verifone Point payment device, for Galtefen.Verifone (003). It is not the device:
// it listens on 127.0.0.1 on a primary and a secondary port and answers the XML requests of
// DeviceInterface/Network/DeviceNetworkInterface.cs (a TRANSACTION element in, a RESPONSE element
// out). It registers a POS with the RSA key the POS sends (the MAC key comes back encrypted with it)
// when the entry code matches the one it shows, checks the COUNTER, MAC and MAC_LABEL of every signed
// command, keeps one session, and runs payments against an in-memory ledger with the test card it
// "reads": AUTH, CAPTURE (of an auth by CTROUTD, or a sale), CREDIT and VOID. A payment is declined
// when its amount is above CreditLimit or the card fails the Luhn check. SIGNATURE_EX returns a drawn
// BMP. STATUS, REBOOT and CANCEL answer on the secondary port. With --portal-port it also serves the
// payment portal's reports on the same ledger (VerifonePortal.cs).
//
//   mono bin/VerifonePoint.exe [--port 5016] [--secondary-port 5017] [--entry-code 1234]
//                              [--card 4111111111111111] [--limit 5000.00] [--portal-port 5019 --client-id 1000010000]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace Charm.StandIns.VerifonePoint
{
    public partial class VerifonePointStandIn : IDisposable
    {
        public string EntryCode = new Random().Next(1000, 10000).ToString();
        /// <summary>
        /// Every payment uses this fixed card number, holder and expiry, and PaymentFields always
        /// reports the entry mode as SWIPED. A real device instead takes these from the card
        /// presented at the terminal.
        /// </summary>
        public string CardNumber = "4111111111111111";
        public string CardHolder = "CARDHOLDER/TEST";
        public string CardExpMonth = "12";
        public string CardExpYear = "29";
        public decimal CreditLimit = 5000m;
        public string DeviceName = "POINT1";
        public string SerialNumber = "800-000-001";
        public TextWriter Log = TextWriter.Null;

        class Registration { public byte[] Key; public long LastCounter = -1; }
        class Payment { public string CTroutD, TroutD, AuthCode, Type, State, Command, Card; public decimal Amount; public string Invoice; public DateTime When; }

        readonly object _sync = new object();
        readonly Dictionary<string, Registration> _registrations = new Dictionary<string, Registration>();
        readonly Dictionary<string, Payment> _payments = new Dictionary<string, Payment>();
        Payment _last;
        int _nextLabel, _nextTroutD = 1000;
        string _sessionInvoice, _sessionLabel;
        DateTime _sessionStart;
        TcpListener _primary, _secondary;

        public int Port => ((IPEndPoint)_primary.LocalEndpoint).Port;
        public int SecondaryPort => ((IPEndPoint)_secondary.LocalEndpoint).Port;

        public void Start(int port, int secondaryPort)
        {
            _primary = new TcpListener(IPAddress.Loopback, port);
            _primary.Start();
            _secondary = new TcpListener(IPAddress.Loopback, secondaryPort);
            _secondary.Start();
            new Thread(() => AcceptLoop(_primary, false)) { IsBackground = true }.Start();
            new Thread(() => AcceptLoop(_secondary, true)) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _primary?.Stop();
            _secondary?.Stop();
            _portal?.Close();
        }

        void AcceptLoop(TcpListener listener, bool secondary)
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client, secondary)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        void Serve(TcpClient client, bool secondary)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    XElement request;
                    while ((request = ReadElement(stream)) != null)
                    {
                        Log.WriteLine("<- " + request);
                        XElement response;
                        lock (_sync) response = Handle(request, secondary);
                        Log.WriteLine("-> " + response);
                        var bytes = new UTF8Encoding(false).GetBytes(response.ToString(SaveOptions.DisableFormatting));
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
                catch (Exception ex) { Log.WriteLine("connection ended: " + ex.Message); }
            }
        }

        /// <summary>Reads one element and stops at its end, as the device's client does.</summary>
        static XElement ReadElement(Stream stream)
        {
            var reader = XmlReader.Create(stream, new XmlReaderSettings { CloseInput = false, IgnoreWhitespace = true, ConformanceLevel = ConformanceLevel.Fragment });
            var stack = new Stack<XElement>();
            XElement root = null;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    var e = new XElement(reader.Name);
                    if (stack.Count > 0) stack.Peek().Add(e); else root = e;
                    if (!reader.IsEmptyElement) stack.Push(e);
                    else if (stack.Count == 0) return root;
                }
                else if (reader.NodeType == XmlNodeType.Text) stack.Peek().Add(reader.Value);
                else if (reader.NodeType == XmlNodeType.EndElement)
                {
                    stack.Pop();
                    if (stack.Count == 0) return root;
                }
            }
            return null;
        }

        static XElement Reply(string text, string result, string resultCode, string termination, params object[] fields)
        {
            return new XElement("RESPONSE",
                new XElement("RESPONSE_TEXT", text),
                new XElement("RESULT", result),
                new XElement("RESULT_CODE", resultCode),
                new XElement("TERMINATION_STATUS", termination),
                fields);
        }

        static XElement Ok(string text, params object[] fields) => Reply(text, "OK", "-1", "SUCCESS", fields);
        static XElement Fail(string text, string code) => Reply(text, "ERROR", code, "FAILURE");

        XElement Handle(XElement req, bool secondary)
        {
            string function = (string)req.Element("FUNCTION_TYPE"), command = (string)req.Element("COMMAND");
            if (secondary != (function == "SECONDARYPORT"))
                return Fail("Command not accepted on this port", "59000");

            switch (function + "/" + command)
            {
                case "SECURITY/REGISTER":
                case "SECURITY/REGISTER_ENCRYPTION":
                    return Register(req, command == "REGISTER_ENCRYPTION");
                case "SECURITY/UNREGISTERALL":
                    _registrations.Clear();
                    return Ok("All POS unregistered");
                case "ADMIN/GET_COUNTER":
                    {
                        Registration reg;
                        if (!_registrations.TryGetValue((string)req.Element("MAC_LABEL") ?? "", out reg)) return Fail("Unknown MAC label", "59004");
                        return Ok("Counter", new XElement("COUNTER", reg.LastCounter.ToString(CultureInfo.InvariantCulture)));
                    }
            }

            var macError = CheckMac(req);
            if (macError != null) return macError;
            var counter = new XElement("COUNTER", (string)req.Element("COUNTER"));
            var label = (string)req.Element("MAC_LABEL");

            switch (function + "/" + command)
            {
                case "SECURITY/TEST_MAC":
                    return Ok("Match", counter);
                case "SECURITY/UNREGISTER":
                    _registrations.Remove(label);
                    return Ok("Unregistered", counter);
                case "SESSION/START":
                    if (_sessionInvoice != null) return Fail("Session already in progress", "59006");
                    _sessionInvoice = (string)req.Element("INVOICE") ?? "";
                    _sessionLabel = label;
                    _sessionStart = DateTime.Now;
                    return Ok("Session Started", counter);
                case "SESSION/FINISH":
                    if (_sessionInvoice == null) return Fail("No session in progress", "59007");
                    _sessionInvoice = _sessionLabel = null;
                    return Ok("Session Finished", counter);
                case "PAYMENT/AUTH":
                case "PAYMENT/CAPTURE":
                case "PAYMENT/CREDIT":
                case "PAYMENT/VOID":
                    if (_sessionInvoice == null) return Fail("No session in progress", "59007");
                    return PaymentCommand(command, req, counter);
                case "REPORT/LAST_TRAN":
                    if (_last == null) return Fail("No transaction", "59008");
                    return Ok("Last transaction", counter, PaymentFields(_last),
                        new XElement("INVOICE", _last.Invoice), new XElement("STATUS_CODE", _last.State),
                        new XElement("TRANS_DATE", _last.When.ToString("yyyy.MM.dd")), new XElement("TRANS_TIME", _last.When.ToString("HH:mm:ss")));
                case "BATCH/SETTLE":
                    var settled = _payments.Values.Count(p => p.State == "CAPTURED" || p.State == "CREDITED");
                    foreach (var p in _payments.Values.Where(p => p.State == "CAPTURED" || p.State == "CREDITED").ToList()) p.State = "SETTLED";
                    return Ok(settled + " transactions settled", counter);
                case "DEVICE/SIGNATURE_EX":
                    // The returned BMP is a sine wave whose phase is seeded from DISPLAY_TEXT, not
                    // a captured signature. A real device returns what the customer signs on its
                    // screen.
                    return Ok("Signature captured", counter, new XElement("MIME_TYPE", "image/bmp"),
                        new XElement("SIGNATUREDATA", Convert.ToBase64String(SignatureBitmap((string)req.Element("DISPLAY_TEXT") ?? ""))));
                case "DEVICE/VERSION":
                    // The version text is fixed, whereas a real device reports its own software
                    // versions.
                    return Ok("Version", counter, new XElement("VERSION_INFO", "Stand-in 1.0"));
                case "DEVICE/GET_DEVICENAME":
                    return Ok("Device name", counter, new XElement("DEVICENAME", DeviceName), new XElement("MAC_LABELS", string.Join(",", _registrations.Keys)));
                case "DEVICE/SET_DEVICENAME":
                    DeviceName = (string)req.Element("DEVICENAME") ?? "";
                    return Ok("Device name set", counter);
                case "ADMIN/SETTIME":
                    // The TIME value is only echoed back. TRANS_DATE, TRANS_TIME and
                    // SESSION_DURATION keep using the host's DateTime.Now, whereas a real device
                    // sets its clock.
                    return Ok("Time set", counter, new XElement("TIME", (string)req.Element("TIME")));
                case "SECONDARYPORT/STATUS":
                    return Ok("Status", counter,
                        new XElement("SECONDARY_DATA", _sessionInvoice == null ? "Idle" : "In session"),
                        new XElement("MACLABEL_IN_SESSION", _sessionLabel ?? ""),
                        new XElement("SESSION_DURATION", _sessionInvoice == null ? "0" : ((int)(DateTime.Now - _sessionStart).TotalSeconds).ToString()),
                        new XElement("INVOICE_SESSION", _sessionInvoice ?? ""),
                        new XElement("DEVICENAME", DeviceName),
                        new XElement("SERIAL_NUMBER", SerialNumber));
                case "SECONDARYPORT/REBOOT":
                    // A reboot here only ends the session. Listeners, open connections,
                    // registrations, counters and the ledger all stay as they were, unlike a real
                    // restart.
                    _sessionInvoice = _sessionLabel = null;
                    return Ok("Rebooting", counter);
                case "SECONDARYPORT/CANCEL":
                    // This always succeeds because each request is answered in full under _sync
                    // before the next one is read. Nothing is ever left waiting on the customer to
                    // cancel, as a pending command on a real device can be.
                    return Ok("Nothing to cancel", counter);
            }
            return Fail("Unknown command " + function + "/" + command, "59001");
        }

        XElement Register(XElement req, bool encryption)
        {
            if ((string)req.Element("ENTRY_CODE") != EntryCode)
                return Fail("Invalid entry code", "59040");
            var rsa = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String((string)req.Element("KEY") ?? ""));
            Func<byte[], string> encrypt = data =>
            {
                var engine = new Pkcs1Encoding(new RsaEngine());
                engine.Init(true, rsa);
                return Convert.ToBase64String(engine.ProcessBlock(data, 0, data.Length));
            };
            var key = new byte[32];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(key);
            var label = "P_" + (++_nextLabel).ToString("D3");
            _registrations[label] = new Registration { Key = key };
            var fields = new List<object> { new XElement("MAC_KEY", encrypt(key)), new XElement("MAC_LABEL", label) };
            if (encryption)
            {
                var terminalKey = new byte[16];
                using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(terminalKey);
                fields.Add(new XElement("TERMINAL_KEY", encrypt(terminalKey)));
                fields.Add(new XElement("ENTRY_CODE", encrypt(Encoding.ASCII.GetBytes(EntryCode))));
            }
            return Ok("Registered " + label, fields.ToArray());
        }

        /// <summary>
        /// The label must be registered, the counter above the last one used with it, and the MAC the
        /// HMAC-SHA256 of the counter text under that label's key.
        /// </summary>
        XElement CheckMac(XElement req)
        {
            Registration reg;
            var label = (string)req.Element("MAC_LABEL");
            if (label == null || !_registrations.TryGetValue(label, out reg)) return Fail("POS not registered", "59004");
            var counterText = (string)req.Element("COUNTER") ?? "";
            long counter;
            if (!long.TryParse(counterText, NumberStyles.None, CultureInfo.InvariantCulture, out counter) || counter <= reg.LastCounter)
                return Fail("Invalid counter", "59003");
            var expected = Convert.ToBase64String(new HMACSHA256(reg.Key).ComputeHash(Encoding.UTF8.GetBytes(counterText)));
            if ((string)req.Element("MAC") != expected) return Fail("MAC verification failed", "59002");
            reg.LastCounter = counter;
            return null;
        }

        static bool Luhn(string pan)
        {
            int sum = 0;
            for (int i = 0; i < pan.Length; i++)
            {
                int d = pan[pan.Length - 1 - i] - '0';
                if (d < 0 || d > 9) return false;
                if (i % 2 == 1) { d *= 2; if (d > 9) d -= 9; }
                sum += d;
            }
            return pan.Length > 0 && sum % 10 == 0;
        }

        static string Media(string card) => card.StartsWith("4") ? "VISA" : card.StartsWith("5") ? "MC" : card.StartsWith("3") ? "AMEX" : card.StartsWith("6") ? "DISC" : "OTHER";

        static string Masked(string card) => new string('*', Math.Max(0, card.Length - 4)) + card.Substring(Math.Max(0, card.Length - 4));

        object[] PaymentFields(Payment p)
        {
            return new object[]
            {
                new XElement("TRANS_SEQ_NUM", p.TroutD), new XElement("INTRN_SEQ_NUM", p.TroutD),
                new XElement("TROUTD", p.TroutD), new XElement("CTROUTD", p.CTroutD),
                new XElement("PAYMENT_TYPE", p.Type), new XElement("PAYMENT_MEDIA", Media(p.Card)),
                new XElement("ACCT_NUM", Masked(p.Card)),
                new XElement("AUTH_CODE", p.AuthCode), new XElement("CARD_ENTRY_MODE", "SWIPED"),
                new XElement("CARD_EXP_MONTH", CardExpMonth), new XElement("CARD_EXP_YEAR", CardExpYear),
                new XElement("CARDHOLDER", CardHolder), new XElement("TRANS_AMOUNT", p.Amount.ToString("F2", CultureInfo.InvariantCulture)),
            };
        }

        XElement PaymentCommand(string command, XElement req, XElement counter)
        {
            decimal amount = 0, tip = 0;
            decimal.TryParse((string)req.Element("TRANS_AMOUNT"), NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
            decimal.TryParse((string)req.Element("TIP_AMOUNT"), NumberStyles.Number, CultureInfo.InvariantCulture, out tip);
            var reference = (string)req.Element("CTROUTD");
            Payment original = null;
            if (reference != null && !_payments.TryGetValue(reference, out original))
                return Reply("No such transaction " + reference, "ERROR", "59020", "FAILURE", counter);

            if (command == "VOID")
            {
                if (original == null || original.State == "VOIDED" || original.State == "SETTLED")
                    return Reply("Transaction cannot be voided", "ERROR", "59021", "FAILURE", counter);
                original.State = "VOIDED";
                _last = original;
                return Reply("Transaction voided", "VOIDED", "7", "SUCCESS", counter, PaymentFields(original));
            }

            if (command == "CAPTURE" && original != null)
            {
                if (original.State != "AUTHORIZED" || amount + tip > original.Amount)
                    return Reply("Transaction cannot be captured", "ERROR", "59022", "FAILURE", counter);
                original.State = "CAPTURED";
                original.Amount = amount + tip;
                _last = original;
                return Reply("Captured", "CAPTURED", "4", "SUCCESS", counter, PaymentFields(original), new XElement("APPROVED_AMOUNT", original.Amount.ToString("F2", CultureInfo.InvariantCulture)));
            }

            if (command == "CREDIT" && original != null && (original.State != "CAPTURED" && original.State != "SETTLED" || amount > original.Amount))
                return Reply("Credit exceeds the original transaction", "ERROR", "59023", "FAILURE", counter);

            var total = amount + tip;
            var troutd = (++_nextTroutD).ToString();
            var payment = new Payment
            {
                TroutD = troutd, CTroutD = "C" + troutd, Amount = total, Invoice = _sessionInvoice, When = DateTime.Now,
                Type = "CREDIT", Command = command, Card = CardNumber,
                State = command == "AUTH" ? "AUTHORIZED" : command == "CAPTURE" ? "CAPTURED" : "CREDITED",
            };
            if (total <= 0 || !Luhn(CardNumber) || (command != "CREDIT" && total > CreditLimit))
            {
                payment.State = "DECLINED";
                _payments[payment.CTroutD] = _last = payment;
                return Reply(total <= 0 ? "Invalid amount" : !Luhn(CardNumber) ? "Invalid card" : "Declined: over limit", "DECLINED", "6", "SUCCESS", counter, PaymentFields(payment));
            }
            // The approval code is taken from the card, amount and sequence, so each approval differs.
            var hash = new SHA1Managed().ComputeHash(Encoding.ASCII.GetBytes(CardNumber + "|" + total.ToString(CultureInfo.InvariantCulture) + "|" + troutd));
            payment.AuthCode = (BitConverter.ToUInt32(hash, 0) % 1000000).ToString("D6");
            _payments[payment.CTroutD] = _last = payment;
            var approved = new XElement("APPROVED_AMOUNT", total.ToString("F2", CultureInfo.InvariantCulture));
            switch (command)
            {
                case "AUTH": return Reply("Approved", "APPROVED", "5", "SUCCESS", counter, PaymentFields(payment), approved);
                case "CAPTURE": return Reply("Approved", "CAPTURED", "4", "SUCCESS", counter, PaymentFields(payment), approved);
                default: return Reply("Credit accepted", "CAPTURED", "4", "SUCCESS", counter, PaymentFields(payment), approved);
            }
        }

        /// <summary>A 200x60 24-bit BMP, white, with a wave drawn across it in black.</summary>
        static byte[] SignatureBitmap(string text)
        {
            const int w = 200, h = 60;
            int stride = w * 3;
            var pixels = Enumerable.Repeat((byte)255, stride * h).ToArray();
            int seed = text.Aggregate(7, (a, c) => a * 31 + c);
            for (int x = 10; x < w - 10; x++)
            {
                int y = h / 2 + (int)(18 * Math.Sin((x + seed % 50) / 9.0));
                for (int dy = 0; dy < 2; dy++) { int row = h - 1 - (y + dy); for (int c = 0; c < 3; c++) pixels[row * stride + x * 3 + c] = 0; }
            }
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);
            bw.Write((byte)'B'); bw.Write((byte)'M'); bw.Write(54 + pixels.Length); bw.Write(0); bw.Write(54);
            bw.Write(40); bw.Write(w); bw.Write(h); bw.Write((short)1); bw.Write((short)24); bw.Write(0); bw.Write(pixels.Length);
            bw.Write(2835); bw.Write(2835); bw.Write(0); bw.Write(0);
            bw.Write(pixels);
            return ms.ToArray();
        }

        public static void Main(string[] args)
        {
            var d = new VerifonePointStandIn { Log = Console.Out };
            int port = 5016, secondary = 5017, portal = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--secondary-port": secondary = int.Parse(args[i + 1]); break;
                    case "--entry-code": d.EntryCode = args[i + 1]; break;
                    case "--card": d.CardNumber = args[i + 1]; break;
                    case "--limit": d.CreditLimit = decimal.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
                    case "--portal-port": portal = int.Parse(args[i + 1]); break;
                    case "--client-id": d.ClientId = args[i + 1]; break;
                }
            }
            d.Start(port, secondary);
            if (portal > 0) d.StartPortal(portal);
            Console.WriteLine("Point device stand-in on 127.0.0.1:" + d.Port + " (secondary " + d.SecondaryPort + "), entry code " + d.EntryCode + (portal > 0 ? "; portal " + d.PortalUrl + " for client id " + d.ClientId : ""));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
