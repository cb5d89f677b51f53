/*
 * Loads the fiscal spooler's printer settings record, or gives back a disabled settings object
 * when the database holds none.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System.Linq;

namespace Galtefen.JSMS.Business.DataAccess.Repositories {



    public class SpoolerFiscalRepository : Repository, ISpoolerFiscalRepository {
        
        public PanamaPrinterSettings GetSpoolerSettings() {

            var settings = XpoSession.Query<PanamaPrinterSettings>()
                .FirstOrDefault();

            // Nothing here saves the fallback object, but callers still always receive a non-null
            // settings instance.
            if (settings == null) {
                settings = new PanamaPrinterSettings(XpoSession) {
                    IsEnabled = false
                };
            }

            return settings;
        }

        public SpoolerFiscalRepository(IDataLayer dataLayer) : base(dataLayer) { }
    }
}
