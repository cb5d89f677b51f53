/*
 * Shows a week-by-week comparison of sales figures for two chosen fiscal years in a banded grid.
 * On load, the two spin editors are set to the previous and current calendar year and LoadData
 * runs; the button reruns it with whatever years are chosen. LoadData clears the grid, shows the
 * progress panel, fetches rows on a worker thread, then binds them and titles the two bands with
 * the years.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Galtefen.JSMS.Business.DataAccess.Reports;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Application.TabControls.Reports;
using DevExpress.XtraLayout.Utils;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Galtefen.JSMS.Application.Helper;
using Galtefen.Charm.Configuration;
using DevExpress.XtraBars;
using Galtefen.JSMS.Business.DataAccess;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    public partial class FiscalYearMonthlyReviewPanel : ReportPanel
    {
        IEnumerable<FiscalYearWeeklyComparison> _dataSource;
        IAppSession _appSession;
        public FiscalYearMonthlyReviewPanel():base()
        {
            InitializeComponent();

        }

        public FiscalYearMonthlyReviewPanel(IAppSession appSession)
        {
            InitializeComponent();
            _appSession = appSession;
            // Grid report styling is applied only when the panel is built with a session.
            GridStyler.styleGridForReportView(gridControl1);
        }

        public async Task LoadData()
        {
            _dataSource = null;
            bindingSource1.DataSource = null;
            progressPanel1.BringToFront();
            progressPanel1.Visible = true;
            gbPY.Caption = "";
            gbY.Caption = "";
            IEnumerable<FiscalYearWeeklyComparison> result = null;
            int prevyear = 0;
            int year = 0;
            try
            {
                // The years are read from the editors on the UI thread, before the task starts, so
                // the worker only uses the captured integers and never touches the controls.
                prevyear = System.Convert.ToInt32(sePrev.EditValue);
                year = System.Convert.ToInt32(seNext.EditValue);
                await Task.Factory.StartNew(() =>
                {
                    var dp = new SalesReportDataProvider(_appSession);
                    dp.dataLayer = _appSession.dataLayer;

                    result = dp.GetFiscalYearWeeklyComparisons(prevyear, year);

                });
            }
            catch(Exception ex)
            {
                // After a failure, result stays null, so the grid binds to nothing and the band
                // captions stay empty. The progress panel is still hidden below.
                XtraMessageBox.Show(ex.Message, "Unexpected Error");
            }
            _dataSource = result;
            if (_dataSource != null)
            {
                gbPY.Caption = prevyear.ToString();
                gbY.Caption = year.ToString();

            }
            bindingSource1.DataSource = _dataSource;
            progressPanel1.SendToBack();
            progressPanel1.Visible = false;
        }

        /// <summary>
        /// This handler is async void because event handlers must return void; it awaits LoadData
        /// so the panel fills after it is shown.
        /// </summary>
        private async void FiscalYearWeeklyReviewPanel_Load(object sender, EventArgs e)
        {
            sePrev.EditValue = DateTime.Now.Year - 1;
            seNext.EditValue = DateTime.Now.Year;
            await LoadData();
        }

        private async void simpleButton1_Click(object sender, EventArgs e)
        {
            await LoadData();
        }
    }
}
