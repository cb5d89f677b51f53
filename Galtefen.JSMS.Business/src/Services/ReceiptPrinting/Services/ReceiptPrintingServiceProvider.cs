/*
 * Picks the concrete receipt printing service each time Ninject resolves IReceiptPrintingService.
 * It opens a fresh unit of work from the app session and reads the first CharmPrinterSettings
 * record. The kernel then resolves either the Windows printing service or the Charm printing
 * service.
 */
using System.Linq;
using DevExpress.Xpo;
using Ninject;
using Ninject.Activation;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services.CharmPrinting;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services.WindowsPrinting;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Services
{
    public class ReceiptPrintingServiceProvider : Provider<IReceiptPrintingService>
    {
        private readonly IAppSession _appSession;

        public ReceiptPrintingServiceProvider(IAppSession appSession)
        {
            _appSession = appSession;
        }

        protected override IReceiptPrintingService CreateInstance(IContext context)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var printerSettings = uow.Query<CharmPrinterSettings>().FirstOrDefault();
                // When no settings row exists, printing falls back to Windows, so a database
                // without Charm configuration still prints. Any client mode other than UseWindows
                // selects Charm.
                if (printerSettings == null || printerSettings.ClientMode == CharmPrinterSettings.CharmPrinterClientMode.UseWindows)
                {
                   return  context.Kernel.Get<WindowsReceiptPrintingService>();
                }
                else
                {
                    return context.Kernel.Get<CharmPrintingService>();
                }

            }
        }
    }
}
