// Stand-in for a VTOL transaction server, for VtolClientLib (019). It is not the server: it listens
// on 127.0.0.1 and answers one transaction per connection in 019's framing (a 6-byte header whose
// first 4 bytes are the little-endian body length, then a body "{id:value;id:value}", DES/3DES-ECB
// encrypted and base64 when a key is given, as 019's Crypt does). Amounts (field 12) are in cents.
// Gift-card transactions (field 11 "Consulta", "Recarga", "Redencion") run on an in-memory balance per
// card (field 6): a redemption above the balance is declined with 51. Other transactions are
// approved (27 = 00, an authorization code in 22) unless the card fails the Luhn check (14), the
// amount is not above zero (13) or it is above Limit (51).
//
//   mono bin/VtolServer.exe [--port 5018] [--key <24 chars>] [--algorithm DESede|DES] [--limit 100000]
//                           [--card <number>=<balance in cents>]...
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

namespace Charm.StandIns.VtolServer
{
    public class VtolServerStandIn : IDisposable
    {
        public string Key;
        public string Algorithm = "DESede";
        public decimal Limit = 100000m;
        public readonly Dictionary<string, decimal> Balances = new Dictionary<string, decimal>();
        public TextWriter Log = TextWriter.Null;

        TcpListener _listener;
        int _trxId;
        readonly object _sync = new object();

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public int Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var client = _listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return Port;
        }

        public void Dispose() => _listener?.Stop();

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    var header = ReadExactly(stream, 6);
                    var body = ReadExactly(stream, BitConverter.ToInt32(header, 0));
                    if (Key != null) body = Cipher(false, body);
                    var request = Encoding.ASCII.GetString(body);
                    Log.WriteLine("<- " + request);
                    string reply;
                    lock (_sync) reply = Format(Answer(Parse(request)));
                    Log.WriteLine("-> " + reply);
                    var bytes = Encoding.ASCII.GetBytes(reply);
                    if (Key != null) bytes = Cipher(true, bytes);
                    var frame = new byte[6 + bytes.Length];
                    BitConverter.GetBytes(bytes.Length).CopyTo(frame, 0);
                    bytes.CopyTo(frame, 6);
                    stream.Write(frame, 0, frame.Length);
                }
                catch (Exception ex) { Log.WriteLine("connection ended: " + ex.Message); }
            }
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0) throw new EndOfStreamException();
            return buffer;
        }

        byte[] Cipher(bool encrypt, byte[] data)
        {
            using (var alg = Algorithm == "DES" ? (SymmetricAlgorithm)DES.Create() : TripleDES.Create())
            {
                alg.Mode = CipherMode.ECB;
                alg.Padding = PaddingMode.PKCS7;
                alg.Key = Encoding.ASCII.GetBytes(Key);
                if (encrypt)
                {
                    var c = alg.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                    return Encoding.ASCII.GetBytes(Convert.ToBase64String(c));
                }
                var raw = Convert.FromBase64String(Encoding.ASCII.GetString(data));
                return alg.CreateDecryptor().TransformFinalBlock(raw, 0, raw.Length);
            }
        }

        static SortedDictionary<int, string> Parse(string body)
        {
            var fields = new SortedDictionary<int, string>();
            body = body.TrimEnd('\0');
            if (!body.StartsWith("{") || !body.EndsWith("}")) throw new FormatException("Not a VTOL message");
            foreach (var part in body.Substring(1, body.Length - 2).Split(';'))
            {
                int colon = part.IndexOf(':');
                if (colon > 0) fields[int.Parse(part.Substring(0, colon))] = part.Substring(colon + 1);
            }
            return fields;
        }

        static string Format(SortedDictionary<int, string> fields) =>
            "{" + string.Join(";", fields.Select(f => f.Key + ":" + f.Value)) + "}";

        static bool Luhn(string pan)
        {
            if (pan.Length == 0 || !pan.All(char.IsDigit)) return false;
            int sum = 0;
            for (int i = 0; i < pan.Length; i++)
            {
                int d = pan[pan.Length - 1 - i] - '0';
                if (i % 2 == 1) { d *= 2; if (d > 9) d -= 9; }
                sum += d;
            }
            return sum % 10 == 0;
        }

        SortedDictionary<int, string> Answer(SortedDictionary<int, string> req)
        {
            var resp = new SortedDictionary<int, string>();
            foreach (var id in new[] { 1, 2, 3, 4, 6, 11 })
                if (req.ContainsKey(id)) resp[id] = req[id];
            resp[3] = "VTOL";
            resp[24] = (++_trxId).ToString();
            resp[25] = DateTime.Now.ToString("yyyyMMddHHmmss");
            resp[26] = "OK";

            string card, type, amountText;
            req.TryGetValue(6, out card);
            if (card == null && req.TryGetValue(9, out card)) card = card.Split('=')[0];
            card = card ?? "";
            req.TryGetValue(11, out type);
            req.TryGetValue(12, out amountText);
            decimal amount;
            bool hasAmount = decimal.TryParse(amountText, NumberStyles.Number, CultureInfo.InvariantCulture, out amount);

            Func<string, string, SortedDictionary<int, string>> answer = (code, text) =>
            {
                resp[27] = code;
                resp[28] = text;
                if (code == "00")
                    resp[22] = (((card + "|" + amountText + "|" + resp[24]).GetHashCode() & 0x7fffffff) % 1000000).ToString("D6");
                return resp;
            };

            if (type == "Consulta" || type == "Recarga" || type == "Redencion")
            {
                if (card.Length == 0) return answer("14", "Tarjeta invalida");
                decimal balance;
                // A card with no entry in Balances reads as zero, so a Recarga on an unknown card
                // adds it to the dictionary and a Consulta on it is approved with balance 0.
                Balances.TryGetValue(card, out balance);
                if (type != "Consulta")
                {
                    if (!hasAmount || amount <= 0) return answer("13", "Monto invalido");
                    if (type == "Redencion" && amount > balance)
                    {
                        resp[12] = balance.ToString("F0", CultureInfo.InvariantCulture);
                        return answer("51", "Saldo insuficiente");
                    }
                    balance += type == "Recarga" ? amount : -amount;
                    Balances[card] = balance;
                    resp[106] = resp[24];
                }
                resp[12] = balance.ToString("F0", CultureInfo.InvariantCulture);
                resp[109] = resp[12];
                return answer("00", "Aprobada");
            }

            // Non-gift transactions are decided only by the Luhn check, the amount and Limit. No
            // issuer is consulted, as a real transaction server would do.
            if (!Luhn(card)) return answer("14", "Tarjeta invalida");
            if (!hasAmount || amount <= 0) return answer("13", "Monto invalido");
            if (amount > Limit) return answer("51", "Fondos insuficientes");
            resp[12] = amountText;
            return answer("00", "Aprobada");
        }

        public static void Main(string[] args)
        {
            var s = new VtolServerStandIn { Log = Console.Out };
            int port = 5018;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--key": s.Key = args[i + 1]; break;
                    case "--algorithm": s.Algorithm = args[i + 1]; break;
                    case "--limit": s.Limit = decimal.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
                    case "--card":
                        var kv = args[i + 1].Split('=');
                        s.Balances[kv[0]] = decimal.Parse(kv[1], CultureInfo.InvariantCulture);
                        break;
                }
            }
            Console.WriteLine("VTOL server stand-in on 127.0.0.1:" + s.Start(port) + (s.Key != null ? " (" + s.Algorithm + " encrypted)" : ""));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
