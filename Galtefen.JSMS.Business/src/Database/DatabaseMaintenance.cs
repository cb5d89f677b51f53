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

        /// <summary>
        /// Runs the database's maintenance procedure, Maint_Main, which the migrations create.
        /// </summary>
        public void Execute()
        {
            _logger.Info("Running database maintenance");
            new Session(_dl).ExecuteNonQuery("EXEC Maint_Main");
        }

        private static Logger _logger = LogManager.GetCurrentClassLogger();
    }
    
}
