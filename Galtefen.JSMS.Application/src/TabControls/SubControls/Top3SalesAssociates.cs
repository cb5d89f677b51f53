/*
 * Fills three fixed rows of name and amount labels with the top associates returned by the
 * provider. The process step only stores the list, and the completion step writes every label.
 * ShowSalesLabels shows or hides the amount column and remembers the choice in _showSales, which
 * each refresh applies again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// The My tab's three best sales associates of the day (SalesReportDataProvider
    /// .getTop3SalesAssociates), with their sales amounts when the user may see them.
    /// </summary>
    public class Top3SalesAssociates : BaseAsyncReportControl
    {
        private readonly LabelControl[] _names = new LabelControl[3];
        private readonly LabelControl[] _amounts = new LabelControl[3];
        private List<ReportTop3Associates> _associates;
        /// <summary>
        /// Starts as true, so amounts are visible until ShowSalesLabels(false) is called.
        /// </summary>
        private bool _showSales = true;

        public Top3SalesAssociates()
        {
            lblReportName.Text = "Top 3 Sales Associates";
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Name = "tblAssociates" };
            for (int i = 0; i < 3; i++)
            {
                _names[i] = new LabelControl { Name = "lblName" + (i + 1), Text = "" };
                _amounts[i] = new LabelControl { Name = "lblAmount" + (i + 1), Text = "" };
                table.Controls.Add(_names[i], 0, i);
                table.Controls.Add(_amounts[i], 1, i);
            }
            Controls.Add(table);
            table.BringToFront();
        }

        /// <summary>Shows or hides the sales amounts beside the names.</summary>
        public void ShowSalesLabels(bool show)
        {
            _showSales = show;
            foreach (var amount in _amounts)
            {
                amount.Visible = show;
            }
        }

        protected override void dataRefreshProcess()
        {
            _associates = SalesReportDataProvider.getInstance(was).getTop3SalesAssociates();
            base.dataRefreshProcess();
        }

        protected override void dataRefreshComplete()
        {
            for (int i = 0; i < 3; i++)
            {
                // A null list or fewer than three associates leaves the remaining rows blank. For
                // example, with two results, row index 2 gets an empty name and an empty amount.
                var associate = _associates != null && i < _associates.Count ? _associates[i] : null;
                _names[i].Text = associate?.AssociateName ?? "";
                // The "C" format uses the current culture's currency, so 1234.5 shows as $1,234.50
                // under en-US.
                _amounts[i].Text = associate == null ? "" : associate.SalesAmount.ToString("C");
                // Applied again on every refresh, so an amount column the user hid stays hidden
                // after new data arrives.
                _amounts[i].Visible = _showSales;
            }
            base.dataRefreshComplete();
        }
    }
}
