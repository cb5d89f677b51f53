// Stand-in for the Argentine RG3561 fiscal printer (not the device's firmware): an HTTP listener on
// 127.0.0.1 that answers the XML commands solrorix.argentina posts to /fiscal.xml.
// Start: mono bin/FiscalPrinterAr.exe <port>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace FiscalPrinterAr
{
    /// <summary>
    /// Listens on http://127.0.0.1:port/fiscal.xml and hands each posted command to one
    /// FiscalPrinter, one command at a time, as the device does.
    /// </summary>
    public class FiscalPrinterServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Thread thread;

        public FiscalPrinter Printer { get; } = new FiscalPrinter();
        public int Port { get; }

        public FiscalPrinterServer(int port)
        {
            Port = port;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true, Name = "FiscalPrinterAr" };
            thread.Start();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception e) { Console.Error.WriteLine(e); }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            if (context.Request.HttpMethod != "POST" || !context.Request.Url.AbsolutePath.Equals("/fiscal.xml", StringComparison.OrdinalIgnoreCase))
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            string answer;
            try
            {
                lock (Printer)
                    answer = Printer.Execute(body);
            }
            catch (System.Xml.XmlException)
            {
                response.StatusCode = 400;
                response.Close();
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }

        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: FiscalPrinterAr.exe <port>");
                return 2;
            }
            using (new FiscalPrinterServer(port))
            {
                Console.WriteLine("FiscalPrinterAr listening on http://127.0.0.1:" + port + "/fiscal.xml (Ctrl+C stops)");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
