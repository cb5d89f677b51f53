/*
 * Carries the header values of an employee ranking report: store identity and logo, title, period,
 * range, minimum-sales and inactive filters, all held as strings.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Model
{
    public class ReportEmployeeRankingDataSource : Galtefen.JSMS.Business.Model.Base.BaseBO, IReportEmployeeRankingDataSource
    {

        public String storeName { get; set; }
        public String storeId { get; set; }
        public String reportTitle { get; set; }
        public String logoStore { get; set; }
        public String period { get; set; }
        public String range { get; set; }
        public String minimunSales { get; set; }
        public String inactives { get; set; }

        /// <summary>
        /// Passes a null session to BaseBO and leaves every field null.
        /// </summary>
        public ReportEmployeeRankingDataSource() : base(null)
        {

        }

        /// <summary>
        /// Fills the store name, international store id and logo from the AppSession system
        /// settings. The other five strings stay null until assigned.
        /// </summary>
        public ReportEmployeeRankingDataSource(AppSession appSession, Session session) : base(session)
        {
            this.storeName = appSession.settings.system.getSettingAsString(SettingKeys.skSystemStoreName);
            this.storeId = appSession.settings.system.getSettingAsString(SettingKeys.skSystemInternationalStoreId);
            this.logoStore = appSession.settings.system.getSettingAsString(SettingKeys.skSystemStoreLogo);
        }

    }
}
