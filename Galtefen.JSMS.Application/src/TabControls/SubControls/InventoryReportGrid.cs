using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.Services.Framework.Services;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// An inventory report of a period in a grid (PeriodReportGrid) that prints under its report
    /// name; its cost columns are shown only to users who may see product costs (SecurityCheck).
    /// </summary>
    public class InventoryReportGrid : PeriodReportGrid
    {
        private bool _canSeeCosts = true;

        /// <summary>Cost columns are shown only to users who may see product costs.</summary>
        public void SecurityCheck()
        {
            _canSeeCosts = was != null && was.secCheck(SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_COST_VISIBLE);
        }

        protected override void printReport()
        {
            gridControl1.ShowJSMSPrintPreview(lblReportName.Text);
        }

        protected override void dataRefreshComplete()
        {
            base.dataRefreshComplete();
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView1.Columns)
            {
                if (column.FieldName.ToLowerInvariant().Contains("cost"))
                {
                    column.Visible = _canSeeCosts;
                }
            }
        }
    }
}
