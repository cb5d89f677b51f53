using DevExpress.Xpo;
using NLog;

namespace Galtefen.JSMS.Business.Database
{
    /// <summary>
    /// Holds the XPO data layer given by the caller; this class does not create or dispose it.
    /// </summary>
    public class DatabaseMaintenance
    {
        private IDataLayer _dl = null;

        public DatabaseMaintenance(IDataLayer dl)
        {
            _dl = dl;
        }

        private static Logger _logger = LogManager.GetCurrentClassLogger();
    }
    
}
