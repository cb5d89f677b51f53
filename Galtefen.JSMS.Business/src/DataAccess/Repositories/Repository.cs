/*
 * Base class for the repositories. It keeps the data layer given at construction and hands out one
 * XPO Session built on it, which is created on first access.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.DataAccess.Repositories
{
    public class Repository
    {

        private IDataLayer _dataLayer = null;

        private Session _session = null;
        /// <summary>
        /// The getter creates the session on first use and returns that same instance afterwards.
        /// The setter lets a caller supply its own session, and setting null makes the next get
        /// create a new one from the stored data layer.
        /// </summary>
        public Session XpoSession
        {
            get
            {
                if (_session == null)
                {
                    _session = new Session(_dataLayer);
                }
                return _session;
            }
            set
            {
                _session = value;
            }
        }

        public Repository(IDataLayer dataLayer)
        {
            _dataLayer = dataLayer;
        }

        private async Task<bool> TemplateForReportTypeExists(ReceiptReportType rptType)
        {
            return await XpoSession.Query<ReceiptReportTemplate>().AnyAsync(rec => rec.receiptType == rptType);
        }
    }
}
