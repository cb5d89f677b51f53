// Stand-in for the Guatemala FEL signing and certifying services (not the real ones): starts
// FelListener on 127.0.0.1 at the port given on the command line and runs until it is stopped.
using System;
using System.Threading;

namespace FelService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("uso: FelService.exe <puerto>");
                return 1;
            }
            using (new FelListener(port))
            {
                Console.WriteLine("FelService en http://127.0.0.1:" + port + "/ (firma: /sign_solicitud_firmas/firma_xml, certificacion: /fel/certificacion/v2/dte, anulacion: /fel/anulacion/v2/dte)");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
