/*
 * Gives report code an XPO session, either borrowing the caller's session or creating one over an
 * app session's data layer. Dispose closes only a session this class created. VendorTotal carries
 * one vendor's sales, profit and cost with a percentage for each.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model;
using DevExpress.Xpo.Logger.Transport;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Business.DataAccess.Reports
{
    public class MsSqlReportDataProvider : IDisposable
    {
        private Session _session;
        /// <summary>
        /// Set only by the app-session constructor, so Dispose leaves a borrowed session open for
        /// its owner.
        /// </summary>
        private bool _ownsSession;

        public MsSqlReportDataProvider(Session s)
        {
            this._session = s;
        }

        public MsSqlReportDataProvider(Business.Services.Framework.Services.Security.AppSession s)
        {
            this._session = new Session(s.dataLayer); 
            this._ownsSession = true;
        }

        public void Dispose()
        {
            if (_ownsSession && _session != null)
            {
                _session.Dispose();
                // Clearing the field turns a second Dispose call into a no-op.
                _session = null;
            }
        }
    }

    public class VendorTotal
    {
        public string vendorName { get; set; }
        public decimal totalSales { get; set; }
        public decimal totalProfit { get; set; }
        public decimal totalCost { get; set; }
        public decimal percentSales { get; set; }
        public decimal percentProfit { get; set; }
        public decimal percentCost { get; set; }
    }
}
