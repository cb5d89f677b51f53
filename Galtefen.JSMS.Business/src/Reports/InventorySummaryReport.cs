/*
 * Builds an inventory summary report from totals worked out elsewhere. The constructor writes each
 * total into a report label as currency or whole-number text, copies seven caller-supplied strings
 * into text labels, and sets the store name from system settings. Once it is built, showIt opens a
 * preview dialog and ExportToExcel passes the same report instance to ReportsHelper.
 */
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;


namespace Galtefen.JSMS.Business.Reports {
    public class InventorySummaryReport {
        private rptInventorySummary rpt;
        private Session _session;

        public InventorySummaryReport(AppSession was, decimal totalRetailValue, decimal totalCostOfGoods,
                                      decimal onOrder, decimal totalQty, decimal totalMerchandiseDamaged,
                                      decimal totalMissingPartsValue, decimal totalNetValue, string[] texts) {
            rpt = new rptInventorySummary();
            _session = new Session(was.dataLayer);
            // "c2" formats as currency in the current culture with two decimals, e.g. 1234.5
            // becomes "$1,234.50" under en-US.
            rpt.lbTotalCostOfGoods.Text = String.Format("{0:c2}", totalCostOfGoods);
            // "n0" rounds to a whole number with group separators, e.g. 1234.6 becomes "1,235".
            rpt.lbTotalNumberOfItems.Text = String.Format("{0:n0}", totalQty);
            rpt.lbTotalRetailValue.Text = String.Format("{0:c2}", totalRetailValue);
            rpt.lbTotalItemsOnOrder.Text = String.Format("{0:n0}", onOrder);
            rpt.lbtotalMerchandiseDamaged.Text = String.Format("{0:c2}", totalMerchandiseDamaged);
            rpt.lbtotalMissingPartsValue.Text = String.Format("{0:c2}", totalMissingPartsValue);
            rpt.lbtotalNetValue.Text = String.Format("{0:c2}", totalNetValue);
            // Indexing starts at 1, so texts needs at least eight elements and texts[0] is never
            // read; a shorter array throws IndexOutOfRangeException.
            rpt.lbText1.Text = String.Format("{0}", texts[1]);
            rpt.lbText2.Text = String.Format("{0}", texts[2]);
            rpt.lbText3.Text = String.Format("{0}", texts[3]);
            rpt.lbText4.Text = String.Format("{0}", texts[4]);
            rpt.lbText5.Text = String.Format("{0}", texts[5]);
            rpt.lbText6.Text = String.Format("{0}", texts[6]);
            rpt.lbText7.Text = String.Format("{0}", texts[7]);
            rpt.xrlblStoreInformation.Text = was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName);
        }

        public void showIt() {
            rpt.ShowPreviewDialog();
        }
        public void ExportToExcel() {
            ReportsHelper.ExportToExcel(rpt);
        }
    }
}
