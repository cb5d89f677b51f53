using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Business.Constants;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    /// <summary>
    /// One report of a period in a grid, under its title with the Excel and print buttons: the
    /// report panel that places it says where the rows come from (rows, read off the UI thread for
    /// the control's period) and hands it the session and the period through refreshControl.
    /// </summary>
    public class PeriodReportGrid : BaseAsyncDateRangeFilteredReportControl
    {
        public JSMSGridControl gridControl1;
        public GridView gridView1;
        private IEnumerable _rows;

        public PeriodReportGrid()
        {
            gridControl1 = new JSMSGridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            gridView1 = new GridView { Name = "gridView1" };
            gridControl1.MainView = gridView1;
            gridView1.OptionsBehavior.Editable = false;
            Controls.Add(gridControl1);
            gridControl1.BringToFront();
            btnExcel.Click += (s, e) => GridHelper.ExportToExcel(gridView1);
            sbPrintReport.Click += (s, e) => printReport();
        }

        /// <summary>Print preview of the grid under its title and the store's name.</summary>
        protected virtual void printReport()
        {
            gridControl1.ShowJSMSPrintPreview(title,
                was?.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true);
        }

        /// <summary>The rows of the period from its first to its last day.</summary>
        public Func<DateTime, DateTime, IEnumerable> rows { get; set; }

        protected override void dataRefreshStart()
        {
            gridControl1.DataSource = null;
            base.dataRefreshStart();
        }

        protected override void dataRefreshProcess()
        {
            _rows = rows?.Invoke(_fromDate, _toDate);
            base.dataRefreshProcess();
        }

        protected override void dataRefreshComplete()
        {
            gridControl1.DataSource = _rows;
            base.dataRefreshComplete();
        }
    }
}
