// Stand-in for an MX8xx form payment terminal, for Galtefen.Mx800NetInterface (002). It is not the
// device: it listens on 127.0.0.1 and speaks the framed command protocol of Mx800Interface (STX,
// command, FS-separated parameters, ETX), keeps each connection's form, control properties, list
// boxes and signature settings, and raises the user's actions as events: a card swipe (81) with the
// configured test card when a swipe is asked for, a PIN entry (73.) with an ISO format-0 PIN block
// built from the configured PIN and the account sent (in the clear, not DUKPT-encrypted), a signature
// (S01 then XDAT packets) drawn across the signature box, and a button press (XEVT) when "press <id>"
// is typed on its console.
//
//   mono bin/Mx800Terminal.exe [--port 5015] [--model MX915] [--serial 123-456-789] [--pin 1234]
//                              [--track1 ...] [--track2 ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Charm.StandIns.Mx800Terminal
{
    public class Mx800TerminalStandIn : IDisposable
    {
        const byte STX = 0x02, ETX = 0x03, FS = 0x1C;

        public string Model = "MX915";
        public string SerialNumber = "123-456-789";
        public string UnitId = "1";
        public string Pin = "1234";
        public string Track1 = "B4111111111111111^CARDHOLDER/TEST^2912101000000000000";
        public string Track2 = "4111111111111111=29121010000000000";
        public string Track3 = "";
        public TextWriter Log = TextWriter.Null;

        TcpListener _listener;
        readonly List<Session> _sessions = new List<Session>();
        int _ksnCounter;

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public int Start(int port)
        {
            // It binds loopback only, so only programs on the same machine can reach it, unlike a
            // terminal reached at its own network address.
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            return Port;
        }

        /// <summary>Presses a button on the form shown on every connected terminal session.</summary>
        public void Press(string controlId)
        {
            lock (_sessions)
                foreach (var s in _sessions)
                    if (s.EventsEnabled && s.Shown) s.Write("XEVT", "2", controlId);
        }

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    var s = new Session(this, client);
                    lock (_sessions) _sessions.Add(s);
                    new Thread(s.Run) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            _listener?.Stop();
            lock (_sessions) foreach (var s in _sessions) s.Close();
        }

        class Session
        {
            readonly Mx800TerminalStandIn _owner;
            readonly TcpClient _client;
            readonly NetworkStream _stream;
            string _form;
            public bool EventsEnabled, Shown;
            readonly Dictionary<string, string> _props = new Dictionary<string, string>();
            readonly Dictionary<string, List<string>> _listBoxes = new Dictionary<string, List<string>>();
            int[] _sigBox;

            public Session(Mx800TerminalStandIn owner, TcpClient client)
            {
                _owner = owner;
                _client = client;
                _stream = client.GetStream();
            }

            public void Close() => _client.Close();

            public void Run()
            {
                try
                {
                    while (true)
                    {
                        var frame = ReadFrame();
                        if (frame == null) break;
                        _owner.Log.WriteLine("<- " + string.Join(" | ", frame));
                        Handle(frame[0], frame.Skip(1).ToArray());
                    }
                }
                catch (Exception) { }
                lock (_owner._sessions) _owner._sessions.Remove(this);
                _client.Close();
            }

            void Handle(string name, string[] p)
            {
                switch (name)
                {
                    case "XGDI":
                        Write(name, "0", _owner.SerialNumber, _owner.Model, _owner.UnitId);
                        break;
                    case "72":
                        _form = null; Shown = false; EventsEnabled = false; _sigBox = null;
                        _props.Clear(); _listBoxes.Clear();
                        Write(name, "0");
                        break;
                    case "XIFM":
                        _form = p[0]; EventsEnabled = p.Length > 1 && p[1] == "1"; Shown = false;
                        _props.Clear(); _listBoxes.Clear();
                        Write(name, "0");
                        break;
                    case "XSFM":
                        Shown = _form != null;
                        // Nothing is drawn. The shown form is only written to the log, with the
                        // properties and list items set on it.
                        if (Shown) _owner.Log.WriteLine("   screen: form " + _form + Screen());
                        Write(name, Shown ? "0" : "1");
                        break;
                    case "XSPV":
                        if (_form == null) { Write(name, "1"); break; }
                        _props[p[0] + "/" + p[1]] = p.Length > 3 ? p[3] : "";
                        Write(name, "0");
                        break;
                    case "XGPV":
                        string value;
                        if (_props.TryGetValue(p[0] + "/" + p[1], out value)) Write(name, "0", value);
                        else Write(name, "1");
                        break;
                    case "XALI":
                        {
                            if (_form == null) { Write(name, "1"); break; }
                            List<string> items;
                            if (!_listBoxes.TryGetValue(p[0], out items)) _listBoxes[p[0]] = items = new List<string>();
                            int index = int.Parse(p[1]);
                            if (index < 0 || index > items.Count) items.Add(p[2]); else items.Insert(index, p[2]);
                            Write(name, "0");
                            break;
                        }
                    case "80":
                        // The customer swipes the test card; tracks not asked for come back empty.
                        Write("81", p[0] == "1" ? _owner.Track1 : "", p[1] == "1" ? _owner.Track2 : "", p[2] == "1" ? _owner.Track3 : "");
                        break;
                    case "Z62":
                        // It replies at once with the configured PIN, where a real terminal waits
                        // for the customer at its keypad. Here a cancel comes only from a
                        // configured PIN whose length is outside the minimum and maximum asked
                        // for.
                        Write(PinReply(p[0], int.Parse(p[1]), int.Parse(p[2])));
                        break;
                    case "S03":
                        Write(name, "0");
                        break;
                    case "S04":
                        _sigBox = new[] { int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2]), int.Parse(p[3]) };
                        Write(name, "0");
                        break;
                    case "S00":
                        // The signature goes out as soon as S00 arrives, with nothing written by a
                        // person. Its points depend only on the box set by S04.
                        SendSignature();
                        break;
                    default:
                        Write(name, "1");
                        break;
                }
            }

            string Screen()
            {
                var sb = new StringBuilder();
                foreach (var kv in _props) sb.Append("; ").Append(kv.Key).Append('=').Append(kv.Value);
                foreach (var kv in _listBoxes) sb.Append("; list ").Append(kv.Key).Append(": ").Append(string.Join(" / ", kv.Value));
                return sb.ToString();
            }

            /// <summary>
            /// "73." alone is no PIN; a PIN outside the lengths asked for is a cancel ("73.0").
            /// Otherwise "73.00000", a 20-digit KSN and the ISO format-0 block of PIN and account.
            /// </summary>
            string PinReply(string account, int min, int max)
            {
                var pin = _owner.Pin ?? "";
                if (pin.Length == 0) return "73.";
                if (pin.Length < min || pin.Length > max) return "73.0";
                var pinField = ("0" + pin.Length.ToString("X") + pin).PadRight(16, 'F');
                var digits = new string(account.Where(char.IsDigit).ToArray());
                var pan12 = digits.Length > 1 ? digits.Substring(0, digits.Length - 1) : digits;
                pan12 = pan12.Length > 12 ? pan12.Substring(pan12.Length - 12) : pan12.PadLeft(12, '0');
                var panField = "0000" + pan12;
                var block = new StringBuilder();
                for (int i = 0; i < 16; i++)
                    block.Append((Convert.ToInt32(pinField[i].ToString(), 16) ^ Convert.ToInt32(panField[i].ToString(), 16)).ToString("X"));
                // Only the counter part of the KSN changes between replies. The counter is shared
                // by all sessions, hence Interlocked, and since the block is left unencrypted, no
                // key is derived from this KSN.
                var ksn = "FFFF9876543210" + (0xE00000 + Interlocked.Increment(ref _owner._ksnCounter)).ToString("X6");
                return "73.00000" + ksn + block;
            }

            /// <summary>
            /// The signature is a zig-zag across the box set by S04, as 16-bit x/y pairs, sent in
            /// XDAT packets of up to 64 bytes. With no box set, S01 reports 0 bytes.
            /// </summary>
            void SendSignature()
            {
                if (_sigBox == null) { Write("S01", "0"); return; }
                var data = new List<byte>();
                for (int x = 0; x <= _sigBox[2]; x += 8)
                {
                    int y = _sigBox[1] + ((x / 8) % 2 == 0 ? 0 : _sigBox[3]);
                    data.AddRange(new[] { (byte)((_sigBox[0] + x) >> 8), (byte)(_sigBox[0] + x), (byte)(y >> 8), (byte)y });
                }
                Write("S01", data.Count.ToString());
                for (int offset = 0, seq = 0; offset < data.Count; offset += 64, seq++)
                {
                    int n = Math.Min(64, data.Count - offset);
                    var header = Encoding.ASCII.GetBytes((offset + n < data.Count ? "Y" : "N") + n.ToString("D4") + seq.ToString("D4"));
                    WriteRaw("XDAT", header.Concat(data.Skip(offset).Take(n)).ToArray());
                }
            }

            public void Write(params string[] frame)
            {
                _owner.Log.WriteLine("-> " + string.Join(" | ", frame));
                WriteRaw(frame[0], frame.Skip(1).Select(s => Encoding.ASCII.GetBytes(s)).ToArray());
            }

            void WriteRaw(string name, params byte[][] parameters)
            {
                var ms = new MemoryStream();
                ms.WriteByte(STX);
                var n = Encoding.ASCII.GetBytes(name);
                ms.Write(n, 0, n.Length);
                foreach (var p in parameters) { ms.WriteByte(FS); ms.Write(p, 0, p.Length); }
                ms.WriteByte(ETX);
                lock (this) _stream.Write(ms.ToArray(), 0, (int)ms.Length);
            }

            string[] ReadFrame()
            {
                int b;
                while ((b = _stream.ReadByte()) != STX) if (b < 0) return null;
                var fields = new List<string>();
                var cur = new List<byte>();
                while ((b = _stream.ReadByte()) != ETX)
                {
                    if (b < 0) return null;
                    if (b == FS) { fields.Add(Encoding.ASCII.GetString(cur.ToArray())); cur.Clear(); }
                    else cur.Add((byte)b);
                }
                fields.Add(Encoding.ASCII.GetString(cur.ToArray()));
                return fields.ToArray();
            }
        }

        public static void Main(string[] args)
        {
            var t = new Mx800TerminalStandIn { Log = Console.Out };
            int port = 5015;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--model": t.Model = args[i + 1]; break;
                    case "--serial": t.SerialNumber = args[i + 1]; break;
                    case "--pin": t.Pin = args[i + 1]; break;
                    case "--track1": t.Track1 = args[i + 1]; break;
                    case "--track2": t.Track2 = args[i + 1]; break;
                }
            }
            Console.WriteLine("MX terminal stand-in on 127.0.0.1:" + t.Start(port) + " (type \"press <controlId>\" to press a button)");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2 && parts[0] == "press") t.Press(parts[1]);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
