using System;
using System.Threading;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Server;
using Galtefen.JSMS.Server.OwinSelfHosting;

namespace Galtefen.JSMS.Server
{
    /// <summary>
    /// The store server, charmserver.exe: starts 017's ServerService (the WCF service at
    /// http://localhost:8080/JSMS, which runs the migrations, starts the system session, the
    /// sub-services and the scheduler) and hosts the Web API controllers on port 10175, until it
    /// is stopped (Ctrl+C).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stopped.Set(); };

            var server = ServerService.Instance;

            using (WebApiHost.Start("http://+:" + WebApiHost.Port + "/", ServiceLocator.Kernel()))
            {
                Console.WriteLine("{0} running, Web API on port {1}. Ctrl+C stops it.", server.GetServiceName(), WebApiHost.Port);
                stopped.WaitOne();
            }

            server.Stop();
        }
    }
}
