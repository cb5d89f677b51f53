/*
 * Shows sales totals per employee for a date range in a grid, loading them through the base
 * class's three-step refresh. The start step clears the grid, the process step fetches the list
 * off the UI thread, and the complete step binds that list. Footer averages are weighted by
 * invoice count and computed in a custom summary handler. Double-clicking a row opens that
 * employee's sales detail in a popup, and the header buttons print or export the grid. A system
 * setting decides whether returns are excluded; when it is on, a warning label in the header says
 * so.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using DevExpress.Printing;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    public class SalesByEmployeeGrid : BaseAsyncDateRangeFilteredReportControl
    {
        /// <summary>
        /// Written by dataRefreshProcess on the background thread and bound to the grid only in
        /// dataRefreshComplete on the UI thread.
        /// </summary>
        private List<ReportEmployeeTotal> _dataSource;
        /// <summary>
        /// Scratch accumulators shared by both custom footer summaries, each of which resets them
        /// at its Start step.
        /// </summary>
        private decimal _total;
        private int _numberOfTickets;
        /// <summary>
        /// Read once in the constructor and passed to every data fetch, so a change to the setting
        /// takes effect only in a newly created control.
        /// </summary>
        private bool _ignoreReturns;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private JSMSGridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource employeeTotalBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn coluserName;
        private DevExpress.XtraGrid.Columns.GridColumn coltotal;
        private DevExpress.XtraGrid.Columns.GridColumn colnumInvoices;
        private DevExpress.XtraGrid.Columns.GridColumn colaverageTicket;
        private DevExpress.XtraGrid.Columns.GridColumn coltotalProfit;
        private DevExpress.XtraGrid.Columns.GridColumn colaverageUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesPerHour;
        private DevExpress.XtraGrid.Columns.GridColumn colprofitPerHour;
        private DevExpress.XtraGrid.Columns.GridColumn coltotalUnits;
        private DevExpress.XtraEditors.LabelControl lblReturnWarning;
        private DevExpress.XtraGrid.Columns.GridColumn colRegularSales;
        
        public SalesByEmployeeGrid()
        {
            InitializeComponent();
            // The DesignMode guard keeps the designer from styling the grid or resolving settings
            // services.
            if (!DesignMode)
            {
                GridStyler.styleGridForReportView(gridControl1);

                try
                {
                    // Any failure reading the setting is swallowed, which leaves _ignoreReturns
                    // false so returns are included.
                    this._ignoreReturns = ServiceLocator.Resolve<ISettingsCoordinator>().system
                        .getSettingAsBool("system.invoicetypereturndoesntappearinsalesbyemployee", false);
                    lblReturnWarning.Visible = this._ignoreReturns;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void dataRefreshStart()
        {
            // Clearing the data source first empties the grid while the new list loads, so old
            // rows do not sit beside the progress image.
            gridControl1.DataSource = null;
            base.dataRefreshStart();
        }

        protected override void dataRefreshComplete()
        {
            // Runs on the UI thread after the fetch; the grid's SortInfo orders rows by total,
            // descending.
            gridControl1.DataSource = _dataSource;
            base.dataRefreshComplete();
        }
        
        protected override void dataRefreshProcess()
        {
            // Runs on the background thread, so it must not touch controls. If it throws,
            // completion still binds whatever _dataSource already held.
            _dataSource = SalesReportDataProvider.getInstance(this.was).getSalesByEmployee(
                this._fromDate, this._toDate, true, 0, this._ignoreReturns);
            base.dataRefreshProcess();

        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // GetRow yields null when the focused handle holds no ReportEmployeeTotal, for example
            // when nothing is focused, and then no popup opens.
            ReportEmployeeTotal selectedTotal = gridView1.GetRow(gridView1.FocusedRowHandle) as ReportEmployeeTotal;
            if (selectedTotal != null)
            {
                // The detail grid receives this control and the employee's userId, and is loaded
                // before it is shown.
                EmployeeSalesDetailGrid frm = new EmployeeSalesDetailGrid(this, selectedTotal.userId);
                frm.LoadGrid(this.was);
                SubControlPopupContainer.showSubControl(this.was, frm);
            }
        }

        public void CheckSecurity()
        {
            // Columns are looked up by FieldName; without the permission, both profit columns are
            // hidden in the grid and in its print and export.
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_SUMMARY_SHOWPROFIT) == false)
            {
                gridView1.Columns["totalProfit"].Visible = false;
                gridView1.Columns["profitPerHour"].Visible = false;
            }
        }

        private void sbPrintReport_Click(object sender, EventArgs e)
        {
            // The report title is fixed text, and the store name comes from the system settings.
            gridControl1.ShowJSMSPrintPreview("Sales by Employee Report", this.was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true);
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            Helpers.GridHelper.ExportToExcel(gridView1);
        }

        private void gridView1_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            DevExpress.XtraGrid.GridColumnSummaryItem item = e.Item as DevExpress.XtraGrid.GridColumnSummaryItem;
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null || item == null) return;
            // Footer average ticket is the sum of totals divided by the sum of invoices, not the
            // mean of row averages: rows 300/1 and 100/3 give 400/4 = 100 rather than 166.67.
            if (Object.Equals("averageTicket", item.FieldName))
            {
                switch (e.SummaryProcess)
                {
                    case DevExpress.Data.CustomSummaryProcess.Start:
                        {
                            _numberOfTickets = 0;
                            _total = 0;
                        }
                        break;
                    case DevExpress.Data.CustomSummaryProcess.Calculate:
                        {
                            _numberOfTickets += Convert.ToInt32(view.GetRowCellValue(e.RowHandle, "numInvoices"));
                            _total += Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, "total"));
                        }
                        break;
                    case DevExpress.Data.CustomSummaryProcess.Finalize:
                        {
                            // With no invoices the summary shows 0 instead of dividing by zero.
                            if (_numberOfTickets == 0)
                            {
                                e.TotalValue = 0;
                            }
                            else
                            {
                                e.TotalValue = _total / _numberOfTickets;
                            }
                        }
                        break;
                }
            }

            // Same weighting for units: 10 total units over 4 invoices gives an average of 2.5
            // units per invoice.
            if (Object.Equals("averageUnit", item.FieldName))
            {
                switch (e.SummaryProcess)
                {
                    case DevExpress.Data.CustomSummaryProcess.Start:
                        {
                            _numberOfTickets = 0;
                            _total = 0;
                        }
                        break;
                    case DevExpress.Data.CustomSummaryProcess.Calculate:
                        {
                            _numberOfTickets += Convert.ToInt32(view.GetRowCellValue(e.RowHandle, "numInvoices"));
                            _total += Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, "totalUnits"));
                        }
                        break;
                    case DevExpress.Data.CustomSummaryProcess.Finalize:
                        {
                            // A zero invoice count gives 0 here too, so an empty grid shows 0 in
                            // both average footers.
                            if (_numberOfTickets == 0)
                            {
                                e.TotalValue = 0;
                            }
                            else
                            {
                                e.TotalValue = _total / _numberOfTickets;
                            }
                        }
                        break;
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesByEmployeeGrid));
            this.gridControl1 = new Galtefen.JSMS.Application.Controls.JSMSGridControl();
            this.employeeTotalBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coluserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotalProfit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colnumInvoices = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotalUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colaverageTicket = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colaverageUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesPerHour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colprofitPerHour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegularSales = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblReturnWarning = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeTotalBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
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
            this.pnlHeader.Controls.Add(this.lblReturnWarning);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Controls.SetChildIndex(this.lblReportName, 0);
            this.pnlHeader.Controls.SetChildIndex(this.sbPrintReport, 0);
            this.pnlHeader.Controls.SetChildIndex(this.btnExcel, 0);
            this.pnlHeader.Controls.SetChildIndex(this.lblReturnWarning, 0);
            // 
            // sbPrintReport
            // 
            this.sbPrintReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbPrintReport.ImageOptions.Image")));
            resources.ApplyResources(this.sbPrintReport, "sbPrintReport");
            this.sbPrintReport.Click += new System.EventHandler(this.sbPrintReport_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.ImageOptions.Image")));
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.employeeTotalBindingSource;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.margins = null;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.SetToAutoWidth = false;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // employeeTotalBindingSource
            // 
            this.employeeTotalBindingSource.DataSource = typeof(Galtefen.JSMS.Business.DataAccess.Reports.Sales.ReportEmployeeTotal);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coluserName,
            this.coltotal,
            this.coltotalProfit,
            this.colnumInvoices,
            this.coltotalUnits,
            this.colaverageTicket,
            this.colaverageUnit,
            this.colSalesPerHour,
            this.colprofitPerHour,
            this.colRegularSales});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.coltotal, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridView1.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView1_CustomSummaryCalculate);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // coluserName
            // 
            resources.ApplyResources(this.coluserName, "coluserName");
            this.coluserName.FieldName = "userName";
            this.coluserName.Name = "coluserName";
            // 
            // coltotal
            // 
            resources.ApplyResources(this.coltotal, "coltotal");
            this.coltotal.DisplayFormat.FormatString = "c2";
            this.coltotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotal.FieldName = "total";
            this.coltotal.MaxWidth = 100;
            this.coltotal.MinWidth = 100;
            this.coltotal.Name = "coltotal";
            // 
            // coltotalProfit
            // 
            resources.ApplyResources(this.coltotalProfit, "coltotalProfit");
            this.coltotalProfit.DisplayFormat.FormatString = "c2";
            this.coltotalProfit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotalProfit.FieldName = "totalProfit";
            this.coltotalProfit.MaxWidth = 100;
            this.coltotalProfit.MinWidth = 100;
            this.coltotalProfit.Name = "coltotalProfit";
            // 
            // colnumInvoices
            // 
            resources.ApplyResources(this.colnumInvoices, "colnumInvoices");
            this.colnumInvoices.FieldName = "numInvoices";
            this.colnumInvoices.MaxWidth = 80;
            this.colnumInvoices.MinWidth = 80;
            this.colnumInvoices.Name = "colnumInvoices";
            // 
            // coltotalUnits
            // 
            resources.ApplyResources(this.coltotalUnits, "coltotalUnits");
            this.coltotalUnits.FieldName = "totalUnits";
            this.coltotalUnits.Name = "coltotalUnits";
            // 
            // colaverageTicket
            // 
            resources.ApplyResources(this.colaverageTicket, "colaverageTicket");
            this.colaverageTicket.DisplayFormat.FormatString = "c2";
            this.colaverageTicket.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colaverageTicket.FieldName = "averageTicket";
            this.colaverageTicket.MinWidth = 80;
            this.colaverageTicket.Name = "colaverageTicket";
            // 
            // colaverageUnit
            // 
            resources.ApplyResources(this.colaverageUnit, "colaverageUnit");
            this.colaverageUnit.DisplayFormat.FormatString = "n2";
            this.colaverageUnit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colaverageUnit.FieldName = "averageUnit";
            this.colaverageUnit.Name = "colaverageUnit";
            // 
            // colSalesPerHour
            // 
            resources.ApplyResources(this.colSalesPerHour, "colSalesPerHour");
            this.colSalesPerHour.DisplayFormat.FormatString = "c2";
            this.colSalesPerHour.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalesPerHour.FieldName = "salesPerHours";
            this.colSalesPerHour.Name = "colSalesPerHour";
            // 
            // colprofitPerHour
            // 
            resources.ApplyResources(this.colprofitPerHour, "colprofitPerHour");
            this.colprofitPerHour.DisplayFormat.FormatString = "c2";
            this.colprofitPerHour.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colprofitPerHour.FieldName = "profitPerHour";
            this.colprofitPerHour.Name = "colprofitPerHour";
            // 
            // colRegularSales
            // 
            resources.ApplyResources(this.colRegularSales, "colRegularSales");
            this.colRegularSales.DisplayFormat.FormatString = "c2";
            this.colRegularSales.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRegularSales.FieldName = "RegularSales";
            this.colRegularSales.Name = "colRegularSales";
            // 
            // lblReturnWarning
            // 
            resources.ApplyResources(this.lblReturnWarning, "lblReturnWarning");
            this.lblReturnWarning.Name = "lblReturnWarning";
            // 
            // SalesByEmployeeGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "SalesByEmployeeGrid";
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.gridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeTotalBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
