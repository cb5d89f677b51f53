// Stand-in for the e-invoicing services of 017's fiscal-document providers (not the real ones):
// starts FiscalServicesListener on 127.0.0.1 at the port given on the command line, with the one
// account (user and password) every service accepts, and runs until it is stopped.
using System;
using System.Threading;

namespace FiscalServices
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 3 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("uso: FiscalServices.exe <puerto> <usuario> <clave>");
                return 1;
            }
            using (new FiscalServicesListener(port, args[1], args[2]))
            {
                Console.WriteLine("FiscalServices en http://127.0.0.1:" + port + "/ (" + string.Join(", ", FiscalServicesListener.Paths) + ")");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
