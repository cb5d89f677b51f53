/*
 * Report control that puts a date range filter, plus an optional second comparison range and a
 * period, on top of the async report base. Callers pass dates through one of the refreshData
 * overloads, which store them in public fields and then call the inherited parameterless refresh.
 * The constructors set a default range, and the copy constructor carries over only the primary
 * range.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Galtefen.JSMS.Business.Helpers.DatePeriod;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    public class BaseAsyncDateRangeFilteredReportControl : BaseAsyncReportControl, IFilteredByDateRange
    {
        #region Member Attributes

        /// <summary>
        /// Start and end of the primary range; as public fields they can also be changed directly
        /// between refreshes.
        /// </summary>
        public DateTime _fromDate;
        public DateTime _toDate;

        /// <summary>
        /// Comparison range, paired with _versus; it stays at DateTime.MinValue until the
        /// six-argument overload assigns it.
        /// </summary>
        public DateTime _fromDateVersus;
        public DateTime _toDateVersus;
        public bool _versus = false;
        public DatePeriodCalculator.Period _period;

        #endregion
        private System.ComponentModel.IContainer components;

        #region Construction and Teardown

        /// <summary>
        /// Constructor
        /// </summary>
        // ----------------------------------------------
        public BaseAsyncDateRangeFilteredReportControl()
            : base()
        {
            InitializeComponent();
            _fromDate = new DateTime(2010, 1, 1);
            // DateTime.Now is read once here, so the end of the default range stays fixed for the
            // life of the control.
            _toDate = DateTime.Now;
        }

        /// <summary>
        /// Copy the settings from the Copy From item into the
        /// new Object.
        /// </summary>
        /// <param name="copyFrom"></param>
        // ----------------------------------------------
        public BaseAsyncDateRangeFilteredReportControl(BaseAsyncDateRangeFilteredReportControl copyFrom)
            : base()
        {
            InitializeComponent();
            // Only the primary range is copied; the versus dates, _versus and _period keep their
            // defaults in the new object.
            _fromDate = copyFrom._fromDate;
            _toDate = copyFrom._toDate;
        }

        #endregion

        #region BaseAsyncReportControl Members

        /// <summary>
        /// Refresh data based on the input dates.
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        // ----------------------------------------------
        public void refreshData(DateTime fromDate, DateTime toDate)
        {
            // Only the primary range is replaced; the versus fields and period keep whatever an
            // earlier six-argument call stored.
            _fromDate = fromDate;
            _toDate = toDate;

            // The fields are assigned first so that they already hold the new range when the
            // refresh starts.
            refreshData();
        }

        /// <summary>
        /// Refresh data based on the input dates.
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        // ----------------------------------------------
        public void refreshData(DateTime fromDate, DateTime toDate, DateTime fromDateVersus, DateTime toDateVersus, bool versus, DatePeriodCalculator.Period p)
        {
            _fromDate = fromDate;
            _toDate = toDate;
            //-----------
            _fromDateVersus = fromDateVersus;
            _toDateVersus = toDateVersus;
            // The flag and period are stored alongside the dates, so all six values change
            // together before the refresh.
            _versus = versus;
            _period = p;

            refreshData();
        }
        #endregion

        #region Clean-up

        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run when no container was created; base.Dispose is still
            // called in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseAsyncDateRangeFilteredReportControl));
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblReportName
            // 
            this.lblReportName.Appearance.Options.UseTextOptions = true;
            this.lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblReportName, "lblReportName");
            // 
            // pnlHeader
            // 
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            // 
            // sbPrintReport
            // 
            this.sbPrintReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrintReport.ImageOptions.Image")));
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            // 
            // btnExcel
            // 
            this.btnExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.ImageOptions.Image")));
            resources.ApplyResources(this.btnExcel, "btnExcel");
            //
            // BaseAsyncDateRangeFilteredReportControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseAsyncDateRangeFilteredReportControl";
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        //-------------------------------------------------------------------
        #endregion
    }
}
