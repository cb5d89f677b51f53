/*
 * Shows payment totals by method as a vertical grid over a list of report records. A refresh
 * clears the grid, fetches records for the date range, adds one row under the other-total row for
 * each key in the first record's other dictionary, then rebinds. Those added rows get their values
 * from CustomUnboundData, matched by caption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;

using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;


namespace Galtefen.JSMS.Application.TabControls.SubControls {
    public partial class PaymentSummaryGridView : BaseAsyncDateRangeFilteredReportControl {
        IList<ReportPaymentSummary> dataSource;
        
        public PaymentSummaryGridView () {
            InitializeComponent();
            vGridControl1.CustomUnboundData += vGridControl1_CustomUnboundData;
        }


        private void vGridControl1_CustomUnboundData (object sender, DevExpress.XtraVerticalGrid.Events.CustomDataEventArgs e) {
            // Matches on the caption because addUnboundRows sets it to the bare dictionary key,
            // while the field name carries the "Other:" prefix.
            if ((e as UnboundColumnDataEventArgs).IsGetData && dataSource[e.ListSourceRowIndex].other.Keys.Contains(e.Row.Properties.Caption)) {
                (e as UnboundColumnDataEventArgs).Value = dataSource[e.ListSourceRowIndex].other[e.Row.Properties.Caption];
            }
        }

        private void addUnboundRows () {
            // Keys come only from the first record, so a key present only in later records gets no
            // row.
            foreach (var key in dataSource[0].other.Keys) {
                string fieldName = string.Format("Other:{0}", key);
                // The added rows stay across refreshes, so this check keeps a key from being added
                // twice.
                if (erOtherTotal.ChildRows.GetRowByFieldName(fieldName) == null) {
                    var r = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                    r.Properties.Caption = key;
                    r.Properties.FieldName = fieldName;
                    r.Properties.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
                    r.Properties.Format.FormatString = "c2";
                    r.Properties.UnboundType = UnboundColumnType.Decimal;
                    erOtherTotal.ChildRows.Add(r);
                }
            }
        }

        protected override void dataRefreshStart () {
            vGridControl1.DataSource = null;
            base.dataRefreshStart();
        }

        protected override void dataRefreshProcess () {
            var dp = SalesReportDataProvider.getInstance(was);
            dataSource = dp.getPaymentMethodTotals(_fromDate, _toDate);
            base.dataRefreshProcess();
        }

        protected override void dataRefreshComplete () {
            // Rows are added before binding so the grid sees them when it first reads the data.
            addUnboundRows();
            vGridControl1.DataSource = dataSource;
            base.dataRefreshComplete();
        }

        private void vGridControl1_CustomDrawRowValueCell (object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventArgs e) {
            decimal? val = e.CellValue as decimal?;
            if (e.CellValue != null && val.HasValue) {
                // Record 0 is shown as currency and other records as whole numbers; for example,
                // 1234.5 shows as "1,235" with "n0".
                if (e.RecordIndex == 0) {
                    e.CellText = val.Value.ToString("c2");
                } else {
                    e.CellText = val.Value.ToString("n0");
                }
            }
        }

        #region Print Button
        private void sbPrintReport_Click (object sender, EventArgs e) {
            vGridControl1.ShowJSMSPrintPreview("Payment Summary Report", was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), false);
        }
        #endregion


    }
}
