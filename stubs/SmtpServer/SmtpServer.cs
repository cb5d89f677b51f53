// Stand-in for the SMTP server that 017's EMailService (MailKit) sends receipts and reports to. It
// is not a mail server: it listens on 127.0.0.1, speaks SMTP (EHLO/HELO, AUTH PLAIN and LOGIN against
// one user and password, MAIL FROM, RCPT TO, DATA with dot-unstuffing, RSET, NOOP, QUIT) and keeps
// each accepted message (sender, recipients, the raw text) in Messages, and, when a folder is given,
// writes it there as <n>.eml. Nothing is relayed.
//
//   mono bin/SmtpServer.exe [--port 2525] [--user <name> --password <password>] [--folder <dir>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Charm.StandIns.SmtpServer
{
    public class SmtpMessage
    {
        public string From;
        public List<string> To = new List<string>();
        public string Data;
    }

    public class SmtpServerStandIn : IDisposable
    {
        public string User;
        public string Password;
        public string Folder;
        public readonly List<SmtpMessage> Messages = new List<SmtpMessage>();
        public TextWriter Log = TextWriter.Null;

        TcpListener _listener;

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
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                // With no User set, a session counts as authenticated from its greeting on, so
                // MAIL is taken without any AUTH. A server that keeps accounts would refuse it
                // with 530.
                bool authenticated = User == null;
                SmtpMessage message = null;
                writer.WriteLine("220 127.0.0.1 SMTP stand-in");
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        Log.WriteLine("C: " + line);
                        var verb = (line.Length >= 4 ? line.Substring(0, 4) : line).ToUpperInvariant();
                        var arg = line.Length > 5 ? line.Substring(5).Trim() : "";
                        switch (verb)
                        {
                            case "EHLO":
                                writer.WriteLine("250-127.0.0.1");
                                writer.WriteLine("250-AUTH PLAIN LOGIN");
                                writer.WriteLine("250 8BITMIME");
                                break;
                            case "HELO":
                                writer.WriteLine("250 127.0.0.1");
                                break;
                            case "AUTH":
                                authenticated = Authenticate(arg, reader, writer);
                                writer.WriteLine(authenticated ? "235 2.7.0 Authentication successful" : "535 5.7.8 Authentication credentials invalid");
                                break;
                            case "MAIL":
                                if (!authenticated) { writer.WriteLine("530 5.7.0 Authentication required"); break; }
                                message = new SmtpMessage { From = Address(arg) };
                                writer.WriteLine("250 2.1.0 Ok");
                                break;
                            case "RCPT":
                                if (message == null) { writer.WriteLine("503 5.5.1 MAIL first"); break; }
                                // Any recipient address is taken as given, without a check that
                                // the mailbox exists. A real server may answer 550 for an unknown
                                // mailbox; here every RCPT gets 250.
                                message.To.Add(Address(arg));
                                writer.WriteLine("250 2.1.5 Ok");
                                break;
                            case "DATA":
                                if (message == null || message.To.Count == 0) { writer.WriteLine("503 5.5.1 RCPT first"); break; }
                                writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                                message.Data = ReadData(reader);
                                Keep(message);
                                message = null;
                                writer.WriteLine("250 2.0.0 Ok: queued");
                                break;
                            case "RSET":
                                message = null;
                                writer.WriteLine("250 2.0.0 Ok");
                                break;
                            case "NOOP":
                                writer.WriteLine("250 2.0.0 Ok");
                                break;
                            case "QUIT":
                                writer.WriteLine("221 2.0.0 Bye");
                                return;
                            default:
                                writer.WriteLine("502 5.5.2 Command not recognized");
                                break;
                        }
                    }
                }
                catch (IOException) { }
            }
        }

        bool Authenticate(string arg, StreamReader reader, StreamWriter writer)
        {
            var parts = arg.Split(new[] { ' ' }, 2);
            var mechanism = parts[0].ToUpperInvariant();
            if (mechanism == "PLAIN")
            {
                var response = parts.Length > 1 ? parts[1] : Challenge("", reader, writer);
                // authorization id, user and password, NUL-separated
                var fields = Decode(response).Split('\0');
                return fields.Length == 3 && Matches(fields[1], fields[2]);
            }
            if (mechanism == "LOGIN")
            {
                var user = parts.Length > 1 ? Decode(parts[1]) : Decode(Challenge("VXNlcm5hbWU6", reader, writer));
                var password = Decode(Challenge("UGFzc3dvcmQ6", reader, writer));
                return Matches(user, password);
            }
            return false;
        }

        /// <summary>
        /// With User unset, any user name and password match, so AUTH PLAIN or LOGIN answers 235
        /// for whatever credentials the client sends. A server that keeps accounts rejects unknown
        /// ones with 535.
        /// </summary>
        bool Matches(string user, string password) => User == null || (user == User && password == Password);

        static string Challenge(string text, StreamReader reader, StreamWriter writer)
        {
            writer.WriteLine("334 " + text);
            return reader.ReadLine() ?? "";
        }

        static string Decode(string base64)
        {
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(base64.Trim())); }
            catch (FormatException) { return ""; }
        }

        static string Address(string arg)
        {
            int start = arg.IndexOf('<'), end = arg.IndexOf('>');
            return start >= 0 && end > start ? arg.Substring(start + 1, end - start - 1) : arg.Substring(arg.IndexOf(':') + 1).Trim();
        }

        static string ReadData(StreamReader reader)
        {
            var data = new StringBuilder();
            string line;
            while ((line = reader.ReadLine()) != null && line != ".")
                data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
            return data.ToString();
        }

        void Keep(SmtpMessage message)
        {
            int n;
            lock (Messages)
            {
                Messages.Add(message);
                n = Messages.Count;
            }
            if (Folder != null)
                File.WriteAllText(Path.Combine(Folder, n + ".eml"), message.Data);
            Log.WriteLine("message " + n + " from " + message.From + " to " + string.Join(", ", message.To));
        }

        public static void Main(string[] args)
        {
            var s = new SmtpServerStandIn { Log = Console.Out };
            int port = 2525;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--user": s.User = args[i + 1]; break;
                    case "--password": s.Password = args[i + 1]; break;
                    case "--folder": s.Folder = args[i + 1]; Directory.CreateDirectory(s.Folder); break;
                }
            }
            Console.WriteLine("SMTP stand-in on 127.0.0.1:" + s.Start(port));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
