// Start of the cloud API stand-in: CloudApi.exe <port> [<datafolder>] listens on 127.0.0.1 until stopped.
using System;
using System.Threading;

namespace CloudApi
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: CloudApi.exe <port> [<datafolder>]");
                return 2;
            }
            var folder = args.Length > 1 ? args[1] : "CloudApiData";
            using (var server = new CloudApiServer(port, folder))
            {
                server.Start();
                Console.WriteLine($"Cloud API stand-in on {server.BaseUrl}, data in {server.DataFolder} ({server.LoadStores().Count} store(s) in stores.json)");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
