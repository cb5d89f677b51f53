/*
 * Builds the reports tab: a navigation bar of report groups and entries on one side, and a
 * container that shows one report panel at a time. Each entry's Tag holds a panel Type. When the
 * selected link changes, updateCurrentPanel disposes the old panel, resolves the new one through
 * ServiceLocator, hands it the session and initializes it. The injecting constructor reads the
 * system language and the license, then runs SetSecurity to hide groups and entries the session
 * lacks rights for and to choose a fallback ActiveGroup. It then builds the first panel and
 * applies SetDateSecurity to it. The session field was and the current panel are shared by all
 * these steps, so the session has to be set before any security or date check runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
 
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.Xpo;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Application.TabControls;

using Galtefen.Charm.Common;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.XtraBars;
 
using Galtefen.JSMS.Application.TabControls.Reports;

namespace Galtefen.JSMS.Application.Tab
{
	/// <summary>
	/// Reports tab. The side bar lists report entries, and picking one builds its panel in
	/// pnlContainer. Entries and groups are hidden by permission checks on the session and by the
	/// system language.
	/// </summary>
	public class ReportsTabView : BaseTabControlView
	{
        /// <summary>
        /// The one report panel shown in pnlContainer, or null when none is open or resolving built
        /// nothing. This view owns it: updateCurrentPanel and Dispose remove and dispose it, and
        /// SetDateSecurity and CanSeeSalesSummaryReport test its runtime type.
        /// </summary>
        private ReportPanel _currentPanel;
        /// <summary>
        /// Session used for every secCheck and handed to each new panel. It is assigned only in the
        /// injecting constructor, so it is null on an instance built with the parameterless
        /// constructor, and the SelectedLinkChanged handler tests for that.
        /// </summary>
        private readonly AppSession was;
        /// <summary>
        /// System language code. It starts as "en" and the injecting constructor always overwrites
        /// it, also with "en" when the setting is empty. Only the Chile and Syretec interface
        /// checks read it.
        /// </summary>
        private string _language = "en";
		/// <summary>
		/// Parameterless constructor used by the designer. was stays null here, so no security,
		/// language or panel setup runs. The security methods would throw if called on such an
		/// instance.
		/// </summary>
		public ReportsTabView()
		{
			// Builds the controls and the nav bar. Every Tag assignment below depends on the items
			// created here.
			InitializeComponent();
            // Title and tab image come from application resources, so a designer-built instance
            // has them too.
            title = Resources.ReportsTabView_ReportsTabView__Reports;
            tabImage = Resources.textbox_32x32;

            // This must run after InitializeComponent. The designer gives string Tags to
            // nbiInventoryReorderReport and nbiShopperTrak, and these assignments replace them
            // with Types. Otherwise those entries would open nothing.
            this.nbiSalesSummary.Tag = typeof(TabControls.Reports.SalesSummaryReportPanel);
            this.nbiFinancialSummary.Tag = typeof(TabControls.Reports.FinancialSummaryReportPanel);
            this.nbiInventorySummary.Tag = typeof(TabControls.Reports.Inventory.InventorySummaryReportPanel);
            this.nbiSalesDetailsSummaries.Tag = typeof(TabControls.Reports.SalesDetailSummaryReportPanel);
            this.nbiCustomers.Tag = typeof(TabControls.Reports.CustomerSummaryReportPanel);
            this.nbiVendorSalesSummary.Tag = typeof(TabControls.Reports.VendorSalesSummaryReportPanel);
            // Replaces the designer's string Tag "Inventory" on this item with its panel Type.
            this.nbiInventoryReorderReport.Tag = typeof(TabControls.Reports.Inventory.InventoryReorderReportPanel);
            this.nbiInventoryMoveSummary.Tag = typeof(TabControls.Reports.Inventory.InventoryMoveReportPanel);
            this.nbiSalesPaywareSummary.Tag = typeof(TabControls.Reports.SalesCreditCardProcessingSummaryReportPanel);
            this.nbiComparisonReport.Tag = typeof(TabControls.Reports.SalesComparisionReportPanel);
            this.nbiCustomerVendor.Tag = typeof(TabControls.Reports.CustomerVendorReportPanel);
            this.nbiEmployeeSalesComparison.Tag = typeof(TabControls.Reports.EmployeeSalesComparisionReportPanel);
            this.nbiCustomerSales.Tag = typeof(TabControls.Reports.CustomerSalesAmountReportPanel);
            this.nbiEmployeeTimeSheet.Tag = typeof(TabControls.Reports.EmployeeTimeSheetReportPanel);
            this.nbiInventorySoldItems.Tag = typeof(TabControls.Reports.Inventory.InventorySoldReportPanel);
            this.nbiBackOrderReport.Tag = typeof(TabControls.Reports.ReportSummaryReportPanel);
            this.nbiSalesByClassification.Tag = typeof(TabControls.Reports.SalesByClassificationReportPanel);
            this.nbiInventoryTurnReport.Tag = typeof(TabControls.Reports.Inventory.InventoryTurnReportPanel);
            this.nbiInventoryExternal.Tag = typeof(TabControls.Reports.Inventory.InventoryExternalReportPanel);
            this.nbiSyretecCustomReport.Tag = typeof(TabControls.Reports.SyretecCustomReportPanel);
            this.nbiSyretecInterface.Tag = typeof(TabControls.Reports.Custom.SyretecInterfaceReportPanel);
            this.nbiRUAReportPanel.Tag = typeof(TabControls.Reports.Custom.RuaReportPanel);
            // Same kind of field as the others. Leaving out this. does not change the target.
            nbiRUADetailedReportPanel.Tag = typeof(TabControls.Reports.Custom.RuaDetailedReportPanel);
            this.nbiInventoryCounts.Tag = typeof(TabControls.Reports.Inventory.InventoryCountReportPanel);
            this.nbiDiscountReport.Tag = typeof(TabControls.Reports.DiscountedSalesReportPanel);
            this.nbiStorePerformance.Tag = typeof(TabControls.Reports.StorePerformancePanel);
            this.nbiEmployeePerformance.Tag = typeof(TabControls.Reports.EmployeePerformancePanel);
            this.nbiEmployeePerformanceLegacy.Tag = typeof(TabControls.Reports.EmployeePerformancePanelLegacy);
            this.nbiFiscalYearWeeklyReview.Tag = typeof(TabControls.Reports.FiscalYearWeeklyReviewPanel);
            this.nbiTaxCollected.Tag = typeof(TabControls.Reports.TaxCollectedReportPanel);
            this.nbiElSalvadorReport.Tag = typeof(TabControls.Reports.Custom.ElSalvadorReportPanel);
            // This Type is in the XtraReportPanels namespace. updateCurrentPanel still hosts it
            // only if the resolved object is a ReportPanel.
            this.nbiFinancialPaymentSummaryReport.Tag = typeof(TabControls.XtraReportPanels.FinancialSummaryXtraReportPanel);
            this.nbiChileReport.Tag = typeof(TabControls.Reports.ChileCustomReportPanel);
            // Replaces the designer's string Tag "ShopperTrak". This is the only entry of
            // nbgTroubleshooting.
            this.nbiShopperTrak.Tag = typeof(TabControls.Reports.Custom.ShopperTrak);

            // Goal, top customer, compliance, breakdown and employee ranking entries have no
            // permission check of their own in this class, so each one shows whenever its group
            // shows.
            this.nbiEmployeeGoalPerformanceReview.Tag = typeof(TabControls.Reports.Goals.EmployeeGoalPerformanceReviewPanel);
            this.nbiTopCustomers.Tag = typeof(TabControls.Reports.TopCustomersReportPanel);
            this.nbiComplianceEvents.Tag = typeof(TabControls.Reports.Panels.ComplainceReportPanel);
            this.nbiInventoryBreackDown.Tag = typeof(TabControls.Reports.Inventory.InventoryBreackDownReportPanel);
            this.nbiEmployeeRankings.Tag = typeof(TabControls.Reports.Employees.EmployeeRankingsPanel);
            this.nbiEmployeeInvoiceKpiDetail.Tag = typeof(TabControls.Reports.Employees.EmployeeInvoiceKpiDetailsPanel);
            this.nbiEmployeeRankings2.Tag = typeof(TabControls.Reports.Employees.EmployeeRankings2Panel);

        }

        /// <summary>
        /// Ninject picks this constructor. It chains to the parameterless one, so the controls and
        /// Tags exist before the checks below.
        /// </summary>
        [Ninject.Inject]
        public ReportsTabView(IAppSession was) : this()
        {
            // Local default. It is copied into _language below whether or not the setting replaces
            // it.
            string _lang = "en";
            // The cast to the concrete AppSession throws InvalidCastException if the injected
            // IAppSession is another implementation.
            this.was = (AppSession)was;
            // A missing or empty setting keeps the default "en".
            if(!String.IsNullOrEmpty(this.was.settings.system["system.language"]))
            {
                // The setting value is converted to a string. For example, a setting of "es" gives
                // _language "es", which leaves the Chile and Syretec interface entries visible.
                _lang =  Convert.ToString(this.was.settings.system["system.language"]);
            }

            _language = _lang;

            // This is the same resource the chained constructor assigns, so the title stays the
            // same.
            title = Resources.ReportsTabView_ReportsTabView__Reports;

            // This only ever turns the entry on. Without the license flag it keeps whatever
            // visibility the designer resources give it.
            if(ServiceLocator.License().CustomerOrders == true)
            {
                // nbiBackOrderReport sits in nbgReportsGeneral. No check in this class hides that
                // group, so the entry is seen whenever the item itself is visible.
                this.nbiBackOrderReport.Visible = true;
            }
            // Hides groups and items and picks ActiveGroup before any panel exists.
            // updateCurrentPanel, called next, then sees the final visibility of the selected
            // link's item.
            SetSecurity();
            // The first panel is built here, before SetDateSecurity. The date locks check the type
            // of _currentPanel, so they only reach a panel that already exists.
            updateCurrentPanel();

            // Date locks are applied to the panel that is current at this point. Panels built
            // later through SelectedLinkChanged pass through SetDateSecurity there.
            SetDateSecurity();

            // Selecting a link raises SelectedLinkChanged, which rebuilds the panel through
            // updateCurrentPanel.
            if (this.nbgSalesSummary.Visible && this.nbiSalesSummary.Visible)
            {
                // nbiSalesSummary has a single link, in nbgSalesSummary, so Links[0] is that link.
                // If the group or the item is hidden, the selection left by SetSecurity stands.
                this.navBarControl1.SelectedLink = this.nbiSalesSummary.Links[0];
            }

		}

        /// <summary>
        /// This method only turns date editing off. A right that is held leaves the panel's
        /// datesEnabled as the panel set it, and panel types not listed here, such as
        /// StorePerformancePanel, get no date lock from it. Example: a user without
        /// JSMS_REPORTS_GROUPS_SALES_SUMMARY_CHANGEDAY who opens Sales Summary gets datesEnabled =
        /// false on that panel. Opening Financial Summary instead leaves dates editable unless the
        /// financial change-day right is also missing.
        /// </summary>
        private void SetDateSecurity()
        {
            // Each block below acts only when the current panel is of the matching type. At most
            // the one open panel is affected.
            if(was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_SUMMARY_CHANGEDAY) == false)
            {
                // The secCheck comes before the type test, so each of the fifteen blocks queries
                // the session on every call, whatever panel is open.
                if(this._currentPanel is TabControls.Reports.SalesSummaryReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.SalesSummaryReportPanel).datesEnabled = false;
                }
            }

            if(was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_DETAIL_SUMMARY_CHANGEDAY) == false)
            {
                if(this._currentPanel is TabControls.Reports.SalesDetailSummaryReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.SalesDetailSummaryReportPanel).datesEnabled = false;
                }
            }

            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_FINANCIAL_SUMMARY_CHANGEDAY) == false)
            {
                if (this._currentPanel is TabControls.Reports.FinancialSummaryReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.FinancialSummaryReportPanel).datesEnabled = false;
                }
            }

            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_VENDOR_SUMMARY_CHANGEDAY) == false)
            {
                if (this._currentPanel is TabControls.Reports.VendorSalesSummaryReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.VendorSalesSummaryReportPanel).datesEnabled = false;
                }
            }

            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_PAYWARE_SUMMARY_CHANGEDAY) == false)
            {
                if (this._currentPanel is TabControls.Reports.SalesCreditCardProcessingSummaryReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.SalesCreditCardProcessingSummaryReportPanel).datesEnabled = false;
                }
            }

            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_COMPARISON_CHANGEDAY) == false)
            {
                if (this._currentPanel is TabControls.Reports.SalesComparisionReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.SalesComparisionReportPanel).datesEnabled = false;
                }
            }

            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_EMPLOYEE_COMPARISON_CHANGEDAY) == false)
            {
                if (this._currentPanel is TabControls.Reports.EmployeeSalesComparisionReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.EmployeeSalesComparisionReportPanel).datesEnabled = false;
                }
            }

            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_CLASSIFICATION_CHANGEDAY) == false)
            {
                if (this._currentPanel is TabControls.Reports.SalesByClassificationReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.SalesByClassificationReportPanel).datesEnabled = false;
                }
            }

            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_INVENTORY_MOVE_SUMMARY_CHANGEDAY) == false)
            {
                if (this._currentPanel is TabControls.Reports.Inventory.InventoryMoveReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.Inventory.InventoryMoveReportPanel).datesEnabled = false;
                }
            }

            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_INVENTORY_REORDER_CHANGEDAY) == false)
            {
                if (this._currentPanel is TabControls.Reports.Inventory.InventoryReorderReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.Inventory.InventoryReorderReportPanel).datesEnabled = false;
                }
            }

            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY_CHANGEDAY) == false)
            {
                if (this._currentPanel is TabControls.Reports.Inventory.InventorySummaryReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.Inventory.InventorySummaryReportPanel).datesEnabled = false;
                }
            }

            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER_NEW_CHANGEDAY) == false)
            {
                if (this._currentPanel is TabControls.Reports.CustomerSummaryReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.CustomerSummaryReportPanel).datesEnabled = false;
                }
            }

            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER_VENDOR_SALES_CHANGEDAY) == false)
            {
                if (this._currentPanel is TabControls.Reports.CustomerVendorReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.CustomerVendorReportPanel).datesEnabled = false;
                }
            }

            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER_AMOUNT_SALES_CHANGEDAY) == false)
            {
                if (this._currentPanel is TabControls.Reports.CustomerSalesAmountReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.CustomerSalesAmountReportPanel).datesEnabled = false;
                }
            }

            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_EMPLOYEE_TIMECLOCK_CHANGEDAY) == false)
            {
                if (this._currentPanel is TabControls.Reports.EmployeeTimeSheetReportPanel)
                {
                    (this._currentPanel as TabControls.Reports.EmployeeTimeSheetReportPanel).datesEnabled = false;
                }
            }
        }

        /// <summary>
        /// Group checks run before item checks. Each group check that hides its group moves
        /// ActiveGroup, and a later group check can overwrite an earlier choice.
        /// </summary>
        private void SetSecurity()
        {
            // SALES LOGIC

            SetSalesReportsSecurity();

            //INVENTORY LOGIC

            SetInventoryReportSecurity();

            // CUSTOMER LOGIC

            SetCustomerReportSecurity();

            // EMPLOYEE LOGIC
            SetEmployeeReportSecurity();

            // COMPROBANTA VENTAS LOGIC

            CanSeeComprobantaDeVentasReport();

            // Syretec Custom Report

            CanSeeSyretecReport();

            

            // Each of the three checks below hides one entry of nbgReportsGeneral on its own
            // right. None of them moves the group's selection or ActiveGroup.
            CanSeeRUAReport();

            CanSeeRUADetailReport();


            CanSeeSVReport();
        }

        /// <summary>
        /// Order matters here. CanSeeEmployeeReports may hide nbgEmployees and move ActiveGroup,
        /// while the two later checks only hide an item or the same group.
        /// </summary>
        private void SetEmployeeReportSecurity()
        {
            CanSeeEmployeeReports();
            CanSeeTimeClockReport();
            CanSeeGoalReviewReport();
        }

        /// <summary>
        /// Gates nbiChileReport by language only. No permission is checked.
        /// </summary>
        private void CanSeeComprobantaDeVentasReport()
        {
            // Contains is a substring test, so any language value holding "en" hides this entry,
            // not only an exact "en".
            if (_language.Contains("en"))
            {
                this.nbiChileReport.Visible = false;
            }
        }

        private void CanSeeSyretecReport()
        {
            // The same substring test as the Chile entry: any language value containing "en" hides
            // this item.
            if (_language.Contains("en"))
            {
                this.nbiSyretecInterface.Visible = false;
            }

        }

        private void CanSeeGoalReviewReport()
        {
            // This uses the same permission as CanSeeEmployeeReports, which runs just before it,
            // so it hides the group under the same condition.
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_EMPLOYEE) == false)
            {
                nbgEmployees.Visible = false;
            }
        }
         /// <summary>
         /// Called only from CanSeeEmployeeReports. If both items are hidden, nbgEmployees still
         /// shows its other entries.
         /// </summary>
         private void CanSeeEmployeePeformance()
        {
            // The two performance entries are gated by separate rights, so either can be shown
            // alone.
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_EMPLOYEE_PERFORMANCE) == false)
            {
                nbiEmployeePerformance.Visible = false;
            }
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_EMPLOYEE_PERFORMANCE_LEGACY) == false)
            {
                nbiEmployeePerformanceLegacy.Visible = false;
            }
        }

        /// <summary>
        /// Tests JSMS_REPORTS_GROUPS_RUA_REPORT only. The detailed RUA entry has its own right in
        /// CanSeeRUADetailReport.
        /// </summary>
        private void CanSeeRUAReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_RUA_REPORT) == false)
            {
                this.nbiRUAReportPanel.Visible = false;
            }
        }

        private void CanSeeRUADetailReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_RUA_REPORT_DETAIL) == false)
            {
                this.nbiRUADetailedReportPanel.Visible = false;
            }
        }

        private void CanSeeSVReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SV_REPORT) == false)
            {
                this.nbiElSalvadorReport.Visible = false;
            }
        }

        /// <summary>
        /// Hides the employee group and moves ActiveGroup away from it. The fallback never picks
        /// nbgSales, nbgEmployees or nbgTroubleshooting.
        /// </summary>
        private void CanSeeEmployeeReports()
        {
            // This is the last check in SetSecurity that sets ActiveGroup. When the employee right
            // is missing, its choice overrides the one made by the sales, inventory and customer
            // group checks before it.
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_EMPLOYEE) == false)
            {
                this.nbgEmployees.Visible = false;

                // Fallback order when the employee group is hidden: Sales, then Inventory, then
                // Customers, otherwise the general group.
                if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES) == true)
                {
                    this.navBarControl1.ActiveGroup = nbgSalesSummary;
                    this.nbgSalesSummary.SelectedLinkIndex = 0;
                }
                else if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_INVENTORY) == true)
                {
                    this.navBarControl1.ActiveGroup = nbgInventory;
                    this.nbgInventory.SelectedLinkIndex = 0;
                }
                else if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER) == true)
                {
                    this.navBarControl1.ActiveGroup = nbgCustomers;
                    this.nbgCustomers.SelectedLinkIndex = 0;
                }
                else
                {
                    // Reached only when the session lacks the sales, inventory and customer
                    // rights. nbgReportsGeneral is never hidden in this class, so it remains
                    // visible as a target.
                    this.navBarControl1.ActiveGroup = nbgReportsGeneral;
                }
            }

            // This runs whether or not the employee group was hidden above.
            CanSeeEmployeePeformance();
        }

        /// <summary>
        /// The time sheet entry is gated separately from the employee group, so it can be hidden
        /// while the group shows.
        /// </summary>
        private void CanSeeTimeClockReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_EMPLOYEE_TIMECLOCK) == false)
            {
                this.nbiEmployeeTimeSheet.Visible = false;
                // Selection is kept per group (LinkSelectionMode is OneInGroup). Moving it to
                // index 0 keeps a hidden item from staying selected in its group.
                this.nbgEmployees.SelectedLinkIndex = 0;
            }
        }

        /// <summary>
        /// The group check runs first, then one check per sales item. Worked case: without
        /// JSMS_REPORTS_GROUPS_SALES but with inventory rights, CanSeeSalesReports hides
        /// nbgSalesSummary and activates nbgInventory. The item checks below still run and may hide
        /// items inside the hidden group, and this matters only for items also linked in nbgSales.
        /// </summary>
        private void SetSalesReportsSecurity()
        {
            // Runs first, so the group is already hidden and ActiveGroup already moved before its
            // items are handled.
            CanSeeSalesReports();
            CanSeeSalesSummaryReport();
            CanSeeSalesFinancialReport();
            // nbiSalesDetailsSummaries also has a link in nbgSales. This check sets Visible on the
            // item, so that link is affected as well.
            CanSeeSalesDetailSummaryReport();
            CanSeeSalesVendorSummaryReport();
            CanSeeSalesPaywareSummaryReport();
            CanSeeSalesComparisonReport();
            CanSeeSalesEmployeeComparisonReport();
            CanSeeSalesClassificationReport();
        }

        private void CanSeeSalesClassificationReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_CLASSIFICATION) == false)
            {
                // nbiSalesByClassification is also the first link of nbgSales, and Visible is set
                // on the item, not on one link.
                this.nbiSalesByClassification.Visible = false;
                // The same reset as the other item checks: the sales group's selection goes back
                // to its first link.
                this.nbgSalesSummary.SelectedLinkIndex = 0;
            }
        }

        private void CanSeeSalesEmployeeComparisonReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_EMPLOYEE_COMPARISON) == false)
            {
                this.nbiEmployeeSalesComparison.Visible = false;
                this.nbgSalesSummary.SelectedLinkIndex = 0;
            }
        }

        private void CanSeeSalesComparisonReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_COMPARISON) == false)
            {
                this.nbiComparisonReport.Visible = false;
                this.nbgSalesSummary.SelectedLinkIndex = 0;
            }
        }

        /// <summary>
        /// The fallback skips Sales itself and tries Inventory, then Customers. Later group checks
        /// can overwrite the ActiveGroup chosen here.
        /// </summary>
        private void CanSeeSalesReports()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES) == false)
            {
                this.nbgSalesSummary.Visible = false;

                // Fallback order when the sales group is hidden: Inventory, then Customers,
                // otherwise the general group.
                if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_INVENTORY) == true)
                {
                    this.navBarControl1.ActiveGroup = nbgInventory;
                    this.nbgInventory.SelectedLinkIndex = 0;
                }
                else if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER) == true)
                {
                    this.navBarControl1.ActiveGroup = nbgCustomers;
                    this.nbgCustomers.SelectedLinkIndex = 0;
                }
                else
                {
                    this.navBarControl1.ActiveGroup = nbgReportsGeneral;
                }
            }
        }

        /// <summary>
        /// Besides hiding the item, this is one of two places that call CheckSecurity on a Sales
        /// Summary panel. The other is the SelectedLinkChanged handler.
        /// </summary>
        private void CanSeeSalesSummaryReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_SUMMARY) == false)
            {
                this.nbiSalesSummary.Visible = false;
                // Index 0 of nbgSalesSummary is nbiSalesSummary's own link, so after this the
                // group's selection points at the item just hidden. updateCurrentPanel opens
                // nothing for a link whose item is hidden.
                this.nbgSalesSummary.SelectedLinkIndex = 0;
            }

            // SetSecurity runs before updateCurrentPanel in the constructor, so _currentPanel is
            // null on that first call. This step only acts when a panel already exists.
            if (this._currentPanel is TabControls.Reports.SalesSummaryReportPanel)
            {
                (this._currentPanel as TabControls.Reports.SalesSummaryReportPanel).CheckSecurity();
            }


        }

        private void CanSeeSalesFinancialReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_FINANCIAL_SUMMARY) == false)
            {
                this.nbiFinancialSummary.Visible = false;
                this.nbgSalesSummary.SelectedLinkIndex = 0;
            }
        }

        private void CanSeeSalesDetailSummaryReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_DETAIL_SUMMARY) == false)
            {
                this.nbiSalesDetailsSummaries.Visible = false;
                this.nbgSalesSummary.SelectedLinkIndex = 0;
            }
        }

        private void CanSeeSalesVendorSummaryReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_VENDOR_SUMMARY) == false)
            {
                this.nbiVendorSalesSummary.Visible = false;
                this.nbgSalesSummary.SelectedLinkIndex = 0;
            }

        }

        private void CanSeeSalesPaywareSummaryReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES_PAYWARE_SUMMARY) == false)
            {
                this.nbiSalesPaywareSummary.Visible = false;
                this.nbgSalesSummary.SelectedLinkIndex = 0;
            }

        }

        /// <summary>
        /// The group check runs first, then the item checks. CanSeeExternalInventoryReport runs
        /// last and hides its entry without checking any right.
        /// </summary>
        private void SetInventoryReportSecurity()
        {
            CanSeeAllInventoryReports();
            CanSeeInventorySummaryReport();
            CanSeeInventoryReOrderReport();
            CanSeeInventoryMoveReport();
            CanSeeExternalInventoryReport();
        }

        private void CanSeeExternalInventoryReport()
        {
            // This hides the entry for every user and resets the inventory group's selection.
            this.nbiInventoryExternal.Visible = false;
            // Index 0 of nbgInventory is nbiInventorySummary's link.
            this.nbgInventory.SelectedLinkIndex = 0;
        }

        /// <summary>
        /// Works like CanSeeSalesReports, but for nbgInventory, which the designer also makes the
        /// initial ActiveGroup. When the right is missing, it falls back to Sales, then Customers,
        /// then the general group.
        /// </summary>
        private void CanSeeAllInventoryReports()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_INVENTORY) == false)
            {
                this.nbgInventory.Visible = false;

                // Fallback order when the inventory group is hidden: Sales, then Customers,
                // otherwise the general group.
                if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES) == true)
                {
                    this.navBarControl1.ActiveGroup = nbgSalesSummary;
                    this.nbgSalesSummary.SelectedLinkIndex = 0;
                }
                else if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER) == true)
                {
                    this.navBarControl1.ActiveGroup = nbgCustomers;
                    this.nbgCustomers.SelectedLinkIndex = 0;
                }
                else
                {
                    this.navBarControl1.ActiveGroup = nbgReportsGeneral;
                }
            }
        }

        private void CanSeeInventoryMoveReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_INVENTORY_MOVE_SUMMARY) == false)
            {
                this.nbiInventoryMoveSummary.Visible = false;
                this.nbgInventory.SelectedLinkIndex = 0;
            }
        }

        private void CanSeeInventoryReOrderReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_INVENTORY_REORDER) == false)
            {
                this.nbiInventoryReorderReport.Visible = false;
                this.nbgInventory.SelectedLinkIndex = 0;
            }
        }

        private void CanSeeInventorySummaryReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY) == false)
            {
                this.nbiInventorySummary.Visible = false;
                // nbiInventorySummary is itself at index 0, so this reset leaves the group's
                // selection on the item just hidden.
                this.nbgInventory.SelectedLinkIndex = 0;
            }
        }

        /// <summary>
        /// The group check runs first, then the three item checks. nbiTopCustomers has no check
        /// here and follows the group's visibility.
        /// </summary>
        private void SetCustomerReportSecurity()
        {
            CanSeeAllCustomerReports();
            CanSeeCustomerNewReport();
            CanSeeCustomerVendorSalesReport();
            CanSeeCustomerAmountSalesReport();
        }

        private void CanSeeCustomerAmountSalesReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER_AMOUNT_SALES) == false)
            {
                this.nbiCustomerSales.Visible = false;
                this.nbgCustomers.SelectedLinkIndex = 0;
            }
        }

        private void CanSeeCustomerVendorSalesReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER_VENDOR_SALES) == false)
            {
                this.nbiCustomerVendor.Visible = false;
                this.nbgCustomers.SelectedLinkIndex = 0;
            }
        }

        /// <summary>
        /// Worked case: a user with no customer, sales or inventory rights but with the
        /// customer-vendor right gets nbgCustomers hidden and ActiveGroup set to nbgReportsGeneral.
        /// Without the customer-vendor right, ActiveGroup keeps whatever the earlier checks chose.
        /// </summary>
        private void CanSeeAllCustomerReports()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER) == false)
            {
                this.nbgCustomers.Visible = false;

                // Fallback order when the customer group is hidden: Sales, then Inventory. After
                // that, the branch below decides.
                if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_SALES) == true)
                {
                    this.navBarControl1.ActiveGroup = nbgSalesSummary;
                    this.nbgSalesSummary.SelectedLinkIndex = 0;
                }
                else if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_INVENTORY) == true)
                {
                    this.navBarControl1.ActiveGroup = nbgInventory;
                    this.nbgInventory.SelectedLinkIndex = 0;
                }
                else
                {
                    // With neither sales nor inventory rights, ActiveGroup moves to the general
                    // group only when the customer-vendor right is held.
                    if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER_VENDOR_SALES) == false)
                    {
                        // nbgCustomers is already hidden at this point.
                        // CanSeeCustomerVendorSalesReport hides this item again later for the same
                        // missing right.
                        this.nbiCustomerVendor.Visible = false;
                        this.nbgCustomers.SelectedLinkIndex = 0;
                    }
                    else
                    {
                        this.navBarControl1.ActiveGroup = nbgReportsGeneral;
                    }
                    
                }
            }
        }

        /// <summary>
        /// nbiCustomers is at index 0 of nbgCustomers, so the reset below keeps the selection on
        /// this hidden item.
        /// </summary>
        private void CanSeeCustomerNewReport()
        {
            if (was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_CUSTOMER_NEW) == false)
            {
                this.nbiCustomers.Visible = false;
                this.nbgCustomers.SelectedLinkIndex = 0;
            }
        }

        /// <summary>
        /// Returns the control's Name, which is set to "ReportsTabView" in InitializeComponent.
        /// </summary>
        public string viewName()
        {
            return this.Name;
        }

        /// <summary>
        /// Runs for every selection change, including the one the injecting constructor makes at
        /// its end.
        /// </summary>
        private void navBarControl1_SelectedLinkChanged(object sender, DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventArgs e)
        {
            // In the designer there is no session or service locator, so no panel is built.
            if (this.DesignMode)
                return;

            // The panel is rebuilt before the session test. On an instance built with the
            // parameterless constructor outside the designer, a panel is still resolved and
            // initialized, with a null was.
            updateCurrentPanel();
            // The designer code selects the first link before the constructor sets the session;
            // the constructor applies the locks to that first panel itself.
            if (was == null)
                return;
            // Locks are reapplied on every change, because each selection replaces _currentPanel
            // and the locks set on the previous panel went away with it.
            SetDateSecurity();
            // CheckSecurity runs after the date locks. For the constructor's first panel it runs
            // only if this handler fires.
            if (this._currentPanel is TabControls.Reports.SalesSummaryReportPanel)
            {
                (this._currentPanel as TabControls.Reports.SalesSummaryReportPanel).CheckSecurity();
            }

        }

        /// <summary>
        /// Called from the injecting constructor and from the SelectedLinkChanged handler. It
        /// applies no security itself, so both callers run SetDateSecurity after it.
        /// </summary>
        private void updateCurrentPanel()
        {
            // The old panel is removed and disposed before the new one is resolved. If resolving
            // fails, or gives something that is not a ReportPanel, the area stays empty rather
            // than keeping the previous report.
            if (this._currentPanel != null)
            {
                // The panel is removed from pnlContainer before Dispose, so the container never
                // holds a disposed child.
                this.pnlContainer.Controls.Remove(this._currentPanel);
                this._currentPanel.Dispose();
                // Cleared at once, so that if the steps below build nothing, no later call
                // disposes this panel again or treats it as current.
                this._currentPanel = null;
            }

            // A link can stay selected while its item is hidden, because the security checks reset
            // SelectedLinkIndex to 0 even when index 0 is the item they hid. This test keeps such
            // a link from opening a panel.
            if( this.navBarControl1.SelectedLink != null && this.navBarControl1.SelectedLink.Item.Visible)
            {
                // Only an item whose Tag is a Type opens a panel. Any other Tag, or no Tag, leaves
                // the main area empty after the old panel has been removed.
                if( this.navBarControl1.SelectedLink.Item.Tag is Type type)
                {
                    // The panel comes from the service locator, so each selection builds a fresh
                    // instance. No instance is reused between selections.
                    if( ServiceLocator.ResolveService(type) is ReportPanel reportPanel )
                    {
                        this._currentPanel = reportPanel;
                        // Docked and added to pnlContainer before the session is set and
                        // initialize() runs, so initialize runs with the panel already placed in
                        // the view.
                        this._currentPanel.Dock = DockStyle.Fill;
                        pnlContainer.Controls.Add(this._currentPanel);
                        // The session is handed over before initialize(), so the panel already has
                        // it when it initializes.
                        this._currentPanel.was = was;
                        this._currentPanel.initialize();
                    }
                }
            }
        }

        /// <summary>
        /// The current panel is disposed here explicitly and the field is cleared. Later calls then
        /// find no panel to dispose again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer disposal of the components container, done only on the disposing path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // This runs for both disposing and finalizer paths.
            if(this._currentPanel != null)
            {
                // The panel is a child of pnlContainer but is not in components, so it is disposed
                // here through the field.
                this._currentPanel.Dispose();
                this._currentPanel = null;
            }

            // Base disposal runs last, after the panel has been released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: seven groups, the item list, each group's links, images and
        /// resource-driven text. It makes nbgInventory the initial ActiveGroup, sets OneInGroup
        /// link selection and nbgEmployees.SelectedLinkIndex to 6, puts string Tags on
        /// nbiInventoryReorderReport and nbiShopperTrak, and wires SelectedLinkChanged before the
        /// groups' selections are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsTabView));
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgEmployees = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiEmployeeTimeSheet = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiEmployeeGoalPerformanceReview = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiEmployeePerformance = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiEmployeePerformanceLegacy = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiEmployeeRankings = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiEmployeeInvoiceKpiDetail = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiEmployeeRankings2 = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgSalesSummary = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiSalesSummary = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiFinancialSummary = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiStorePerformance = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSalesDetailsSummaries = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiVendorSalesSummary = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSalesPaywareSummary = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiComparisonReport = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiEmployeeSalesComparison = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSalesByClassification = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgSales = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiFiscalYearWeeklyReview = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDiscountReport = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTaxCollected = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgInventory = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiInventorySummary = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiInventoryReorderReport = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiInventoryMoveSummary = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiInventorySoldItems = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiInventoryTurnReport = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiInventoryExternal = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiInventoryCounts = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiInventoryBreackDown = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgCustomers = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiCustomers = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCustomerVendor = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCustomerSales = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiTopCustomers = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgReportsGeneral = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiSyretecCustomReport = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSyretecInterface = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiRUAReportPanel = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiRUADetailedReportPanel = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiElSalvadorReport = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiFinancialPaymentSummaryReport = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiBackOrderReport = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiChileReport = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiComplianceEvents = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgTroubleshooting = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiShopperTrak = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem2 = new DevExpress.XtraNavBar.NavBarItem();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.pnlContainer = new DevExpress.XtraEditors.PanelControl();
            this.navBarItem1 = new DevExpress.XtraNavBar.NavBarItem();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.nbgInventory;
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgSalesSummary,
            this.nbgSales,
            this.nbgInventory,
            this.nbgCustomers,
            this.nbgEmployees,
            this.nbgReportsGeneral,
            this.nbgTroubleshooting});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.nbiSalesSummary,
            this.navBarItem2,
            this.nbiFinancialSummary,
            this.nbiInventorySummary,
            this.nbiSalesDetailsSummaries,
            this.nbiCustomers,
            this.nbiVendorSalesSummary,
            this.nbiInventoryReorderReport,
            this.nbiInventoryMoveSummary,
            this.nbiSalesPaywareSummary,
            this.nbiComparisonReport,
            this.nbiCustomerVendor,
            this.nbiEmployeeSalesComparison,
            this.nbiCustomerSales,
            this.nbiEmployeeTimeSheet,
            this.nbiInventorySoldItems,
            this.nbiBackOrderReport,
            this.nbiSalesByClassification,
            this.nbiInventoryTurnReport,
            this.nbiInventoryExternal,
            this.nbiSyretecCustomReport,
            this.nbiSyretecInterface,
            this.nbiRUAReportPanel,
            this.nbiInventoryCounts,
            this.nbiDiscountReport,
            this.nbiStorePerformance,
            this.nbiEmployeePerformanceLegacy,
            this.nbiFiscalYearWeeklyReview,
            this.nbiTaxCollected,
            this.nbiElSalvadorReport,
            this.nbiFinancialPaymentSummaryReport,
            this.nbiChileReport,
            this.nbiShopperTrak,
            this.nbiEmployeeGoalPerformanceReview,
            this.nbiTopCustomers,
            this.nbiComplianceEvents,
            this.nbiRUADetailedReportPanel,
            this.nbiInventoryBreackDown,
            this.nbiEmployeePerformance,
            this.nbiEmployeeRankings,
            this.nbiEmployeeInvoiceKpiDetail,
            this.nbiEmployeeRankings2});
            this.navBarControl1.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInGroup;
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            this.navBarControl1.SelectedLinkChanged += new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(this.navBarControl1_SelectedLinkChanged);
            // 
            // nbgEmployees
            // 
            resources.ApplyResources(this.nbgEmployees, "nbgEmployees");
            this.nbgEmployees.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgEmployees.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbgEmployees.ImageOptions.LargeImage")));
            this.nbgEmployees.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbgEmployees.ImageOptions.SmallImage")));
            this.nbgEmployees.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiEmployeeTimeSheet),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiEmployeeGoalPerformanceReview),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiEmployeePerformance),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiEmployeePerformanceLegacy),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiEmployeeRankings),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiEmployeeInvoiceKpiDetail),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiEmployeeRankings2)});
            this.nbgEmployees.Name = "nbgEmployees";
            this.nbgEmployees.SelectedLinkIndex = 6;
            // 
            // nbiEmployeeTimeSheet
            // 
            resources.ApplyResources(this.nbiEmployeeTimeSheet, "nbiEmployeeTimeSheet");
            this.nbiEmployeeTimeSheet.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiEmployeeTimeSheet.ImageOptions.LargeImage")));
            this.nbiEmployeeTimeSheet.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiEmployeeTimeSheet.ImageOptions.SmallImage")));
            this.nbiEmployeeTimeSheet.Name = "nbiEmployeeTimeSheet";
            // 
            // nbiEmployeeGoalPerformanceReview
            // 
            resources.ApplyResources(this.nbiEmployeeGoalPerformanceReview, "nbiEmployeeGoalPerformanceReview");
            this.nbiEmployeeGoalPerformanceReview.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiEmployeeGoalPerformanceReview.ImageOptions.LargeImage")));
            this.nbiEmployeeGoalPerformanceReview.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiEmployeeGoalPerformanceReview.ImageOptions.SmallImage")));
            this.nbiEmployeeGoalPerformanceReview.Name = "nbiEmployeeGoalPerformanceReview";
            // 
            // nbiEmployeePerformance
            // 
            resources.ApplyResources(this.nbiEmployeePerformance, "nbiEmployeePerformance");
            this.nbiEmployeePerformance.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiEmployeePerformance.ImageOptions.SmallImage")));
            this.nbiEmployeePerformance.Name = "nbiEmployeePerformance";
            // 
            // nbiEmployeePerformanceLegacy
            // 
            resources.ApplyResources(this.nbiEmployeePerformanceLegacy, "nbiEmployeePerformanceLegacy");
            this.nbiEmployeePerformanceLegacy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiEmployeePerformanceLegacy.ImageOptions.LargeImage")));
            this.nbiEmployeePerformanceLegacy.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiEmployeePerformanceLegacy.ImageOptions.SmallImage")));
            this.nbiEmployeePerformanceLegacy.Name = "nbiEmployeePerformanceLegacy";
            // 
            // nbiEmployeeRankings
            // 
            resources.ApplyResources(this.nbiEmployeeRankings, "nbiEmployeeRankings");
            this.nbiEmployeeRankings.ImageOptions.SmallImage = Resources.User_reports_16;
            this.nbiEmployeeRankings.Name = "nbiEmployeeRankings";
            // 
            // nbiEmployeeInvoiceKpiDetail
            // 
            resources.ApplyResources(this.nbiEmployeeInvoiceKpiDetail, "nbiEmployeeInvoiceKpiDetail");
            this.nbiEmployeeInvoiceKpiDetail.ImageOptions.SmallImage = Resources.Reports_Customer_16;
            this.nbiEmployeeInvoiceKpiDetail.Name = "nbiEmployeeInvoiceKpiDetail";
            // 
            // nbiEmployeeRankings2
            // 
            resources.ApplyResources(this.nbiEmployeeRankings2, "nbiEmployeeRankings2");
            this.nbiEmployeeRankings2.ImageOptions.SmallImage = Resources.Reports_Customer_16;
            this.nbiEmployeeRankings2.Name = "nbiEmployeeRankings2";
            // 
            // nbgSalesSummary
            // 
            resources.ApplyResources(this.nbgSalesSummary, "nbgSalesSummary");
            this.nbgSalesSummary.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.nbgSalesSummary.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbgSalesSummary.ImageOptions.LargeImage")));
            this.nbgSalesSummary.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbgSalesSummary.ImageOptions.SmallImage")));
            this.nbgSalesSummary.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSalesSummary),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiFinancialSummary),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiStorePerformance),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSalesDetailsSummaries),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiVendorSalesSummary),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSalesPaywareSummary),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiComparisonReport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiEmployeeSalesComparison),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSalesByClassification)});
            this.nbgSalesSummary.Name = "nbgSalesSummary";
            // 
            // nbiSalesSummary
            // 
            resources.ApplyResources(this.nbiSalesSummary, "nbiSalesSummary");
            this.nbiSalesSummary.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiSalesSummary.ImageOptions.LargeImage")));
            this.nbiSalesSummary.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiSalesSummary.ImageOptions.SmallImage")));
            this.nbiSalesSummary.Name = "nbiSalesSummary";
            // 
            // nbiFinancialSummary
            // 
            resources.ApplyResources(this.nbiFinancialSummary, "nbiFinancialSummary");
            this.nbiFinancialSummary.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiFinancialSummary.ImageOptions.LargeImage")));
            this.nbiFinancialSummary.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiFinancialSummary.ImageOptions.SmallImage")));
            this.nbiFinancialSummary.Name = "nbiFinancialSummary";
            // 
            // nbiStorePerformance
            // 
            resources.ApplyResources(this.nbiStorePerformance, "nbiStorePerformance");
            this.nbiStorePerformance.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiStorePerformance.ImageOptions.LargeImage")));
            this.nbiStorePerformance.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiStorePerformance.ImageOptions.SmallImage")));
            this.nbiStorePerformance.Name = "nbiStorePerformance";
            // 
            // nbiSalesDetailsSummaries
            // 
            resources.ApplyResources(this.nbiSalesDetailsSummaries, "nbiSalesDetailsSummaries");
            this.nbiSalesDetailsSummaries.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiSalesDetailsSummaries.ImageOptions.LargeImage")));
            this.nbiSalesDetailsSummaries.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiSalesDetailsSummaries.ImageOptions.SmallImage")));
            this.nbiSalesDetailsSummaries.Name = "nbiSalesDetailsSummaries";
            // 
            // nbiVendorSalesSummary
            // 
            resources.ApplyResources(this.nbiVendorSalesSummary, "nbiVendorSalesSummary");
            this.nbiVendorSalesSummary.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiVendorSalesSummary.ImageOptions.LargeImage")));
            this.nbiVendorSalesSummary.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiVendorSalesSummary.ImageOptions.SmallImage")));
            this.nbiVendorSalesSummary.Name = "nbiVendorSalesSummary";
            // 
            // nbiSalesPaywareSummary
            // 
            resources.ApplyResources(this.nbiSalesPaywareSummary, "nbiSalesPaywareSummary");
            this.nbiSalesPaywareSummary.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiSalesPaywareSummary.ImageOptions.LargeImage")));
            this.nbiSalesPaywareSummary.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiSalesPaywareSummary.ImageOptions.SmallImage")));
            this.nbiSalesPaywareSummary.Name = "nbiSalesPaywareSummary";
            // 
            // nbiComparisonReport
            // 
            resources.ApplyResources(this.nbiComparisonReport, "nbiComparisonReport");
            this.nbiComparisonReport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiComparisonReport.ImageOptions.LargeImage")));
            this.nbiComparisonReport.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiComparisonReport.ImageOptions.SmallImage")));
            this.nbiComparisonReport.Name = "nbiComparisonReport";
            // 
            // nbiEmployeeSalesComparison
            // 
            resources.ApplyResources(this.nbiEmployeeSalesComparison, "nbiEmployeeSalesComparison");
            this.nbiEmployeeSalesComparison.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiEmployeeSalesComparison.ImageOptions.LargeImage")));
            this.nbiEmployeeSalesComparison.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiEmployeeSalesComparison.ImageOptions.SmallImage")));
            this.nbiEmployeeSalesComparison.Name = "nbiEmployeeSalesComparison";
            // 
            // nbiSalesByClassification
            // 
            resources.ApplyResources(this.nbiSalesByClassification, "nbiSalesByClassification");
            this.nbiSalesByClassification.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiSalesByClassification.ImageOptions.LargeImage")));
            this.nbiSalesByClassification.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiSalesByClassification.ImageOptions.SmallImage")));
            this.nbiSalesByClassification.Name = "nbiSalesByClassification";
            // 
            // nbgSales
            // 
            resources.ApplyResources(this.nbgSales, "nbgSales");
            this.nbgSales.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.nbgSales.ImageOptions.LargeImage = Resources.currency_32x32;
            this.nbgSales.ImageOptions.SmallImage = Resources.currency_16x16;
            this.nbgSales.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSalesByClassification),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiFiscalYearWeeklyReview),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSalesDetailsSummaries),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDiscountReport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTaxCollected)});
            this.nbgSales.Name = "nbgSales";
            // 
            // nbiFiscalYearWeeklyReview
            // 
            resources.ApplyResources(this.nbiFiscalYearWeeklyReview, "nbiFiscalYearWeeklyReview");
            this.nbiFiscalYearWeeklyReview.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiFiscalYearWeeklyReview.ImageOptions.LargeImage")));
            this.nbiFiscalYearWeeklyReview.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiFiscalYearWeeklyReview.ImageOptions.SmallImage")));
            this.nbiFiscalYearWeeklyReview.Name = "nbiFiscalYearWeeklyReview";
            // 
            // nbiDiscountReport
            // 
            resources.ApplyResources(this.nbiDiscountReport, "nbiDiscountReport");
            this.nbiDiscountReport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiDiscountReport.ImageOptions.LargeImage")));
            this.nbiDiscountReport.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiDiscountReport.ImageOptions.SmallImage")));
            this.nbiDiscountReport.Name = "nbiDiscountReport";
            // 
            // nbiTaxCollected
            // 
            resources.ApplyResources(this.nbiTaxCollected, "nbiTaxCollected");
            this.nbiTaxCollected.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiTaxCollected.ImageOptions.LargeImage")));
            this.nbiTaxCollected.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTaxCollected.ImageOptions.SmallImage")));
            this.nbiTaxCollected.Name = "nbiTaxCollected";
            // 
            // nbgInventory
            // 
            resources.ApplyResources(this.nbgInventory, "nbgInventory");
            this.nbgInventory.Expanded = true;
            this.nbgInventory.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgInventory.ImageOptions.LargeImage = Resources.boproductgroup_32x32;
            this.nbgInventory.ImageOptions.SmallImage = Resources.boproductgroup_16x16;
            this.nbgInventory.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiInventorySummary),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiInventoryReorderReport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiInventoryMoveSummary),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiInventorySoldItems),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiInventoryTurnReport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiInventoryExternal),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiInventoryCounts),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiInventoryBreackDown)});
            this.nbgInventory.Name = "nbgInventory";
            // 
            // nbiInventorySummary
            // 
            resources.ApplyResources(this.nbiInventorySummary, "nbiInventorySummary");
            this.nbiInventorySummary.ImageOptions.LargeImage = Resources.Inventory_Reports_24;
            this.nbiInventorySummary.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiInventorySummary.ImageOptions.SmallImage")));
            this.nbiInventorySummary.Name = "nbiInventorySummary";
            // 
            // nbiInventoryReorderReport
            // 
            resources.ApplyResources(this.nbiInventoryReorderReport, "nbiInventoryReorderReport");
            this.nbiInventoryReorderReport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiInventoryReorderReport.ImageOptions.LargeImage")));
            this.nbiInventoryReorderReport.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiInventoryReorderReport.ImageOptions.SmallImage")));
            this.nbiInventoryReorderReport.Name = "nbiInventoryReorderReport";
            this.nbiInventoryReorderReport.Tag = "Inventory";
            // 
            // nbiInventoryMoveSummary
            // 
            resources.ApplyResources(this.nbiInventoryMoveSummary, "nbiInventoryMoveSummary");
            this.nbiInventoryMoveSummary.ImageOptions.LargeImage = Resources.Inventory_Reports_24;
            this.nbiInventoryMoveSummary.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiInventoryMoveSummary.ImageOptions.SmallImage")));
            this.nbiInventoryMoveSummary.Name = "nbiInventoryMoveSummary";
            // 
            // nbiInventorySoldItems
            // 
            resources.ApplyResources(this.nbiInventorySoldItems, "nbiInventorySoldItems");
            this.nbiInventorySoldItems.ImageOptions.LargeImage = Resources.reports_Financials_24;
            this.nbiInventorySoldItems.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiInventorySoldItems.ImageOptions.SmallImage")));
            this.nbiInventorySoldItems.Name = "nbiInventorySoldItems";
            // 
            // nbiInventoryTurnReport
            // 
            resources.ApplyResources(this.nbiInventoryTurnReport, "nbiInventoryTurnReport");
            this.nbiInventoryTurnReport.ImageOptions.LargeImage = Resources.reports_stats_24;
            this.nbiInventoryTurnReport.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiInventoryTurnReport.ImageOptions.SmallImage")));
            this.nbiInventoryTurnReport.Name = "nbiInventoryTurnReport";
            // 
            // nbiInventoryExternal
            // 
            resources.ApplyResources(this.nbiInventoryExternal, "nbiInventoryExternal");
            this.nbiInventoryExternal.ImageOptions.LargeImage = Resources.reports_stats_24;
            this.nbiInventoryExternal.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiInventoryExternal.ImageOptions.SmallImage")));
            this.nbiInventoryExternal.Name = "nbiInventoryExternal";
            // 
            // nbiInventoryCounts
            // 
            resources.ApplyResources(this.nbiInventoryCounts, "nbiInventoryCounts");
            this.nbiInventoryCounts.ImageOptions.LargeImage = Resources.Inventory_Reports_24;
            this.nbiInventoryCounts.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiInventoryCounts.ImageOptions.SmallImage")));
            this.nbiInventoryCounts.Name = "nbiInventoryCounts";
            // 
            // nbiInventoryBreackDown
            // 
            resources.ApplyResources(this.nbiInventoryBreackDown, "nbiInventoryBreackDown");
            this.nbiInventoryBreackDown.ImageOptions.SmallImage = Resources.Inventory_Reports_16;
            this.nbiInventoryBreackDown.Name = "nbiInventoryBreackDown";
            // 
            // nbgCustomers
            // 
            resources.ApplyResources(this.nbgCustomers, "nbgCustomers");
            this.nbgCustomers.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgCustomers.ImageOptions.LargeImage = Resources.usergroup_32x321;
            this.nbgCustomers.ImageOptions.SmallImage = Resources.usergroup_16x161;
            this.nbgCustomers.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCustomers),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCustomerVendor),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCustomerSales),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiTopCustomers)});
            this.nbgCustomers.Name = "nbgCustomers";
            // 
            // nbiCustomers
            // 
            resources.ApplyResources(this.nbiCustomers, "nbiCustomers");
            this.nbiCustomers.ImageOptions.LargeImage = Resources.Reports_Customer_24;
            this.nbiCustomers.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCustomers.ImageOptions.SmallImage")));
            this.nbiCustomers.Name = "nbiCustomers";
            // 
            // nbiCustomerVendor
            // 
            resources.ApplyResources(this.nbiCustomerVendor, "nbiCustomerVendor");
            this.nbiCustomerVendor.ImageOptions.LargeImage = Resources.Reports_Sales_24;
            this.nbiCustomerVendor.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCustomerVendor.ImageOptions.SmallImage")));
            this.nbiCustomerVendor.Name = "nbiCustomerVendor";
            // 
            // nbiCustomerSales
            // 
            resources.ApplyResources(this.nbiCustomerSales, "nbiCustomerSales");
            this.nbiCustomerSales.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiCustomerSales.ImageOptions.LargeImage")));
            this.nbiCustomerSales.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiCustomerSales.ImageOptions.SmallImage")));
            this.nbiCustomerSales.Name = "nbiCustomerSales";
            // 
            // nbiTopCustomers
            // 
            resources.ApplyResources(this.nbiTopCustomers, "nbiTopCustomers");
            this.nbiTopCustomers.ImageOptions.LargeImage = Resources.Reports_Sales_24;
            this.nbiTopCustomers.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiTopCustomers.ImageOptions.SmallImage")));
            this.nbiTopCustomers.Name = "nbiTopCustomers";
            // 
            // nbgReportsGeneral
            // 
            resources.ApplyResources(this.nbgReportsGeneral, "nbgReportsGeneral");
            this.nbgReportsGeneral.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgReportsGeneral.ImageOptions.LargeImage = Resources.textbox_32x32;
            this.nbgReportsGeneral.ImageOptions.SmallImage = Resources.textbox_16x16;
            this.nbgReportsGeneral.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSyretecCustomReport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSyretecInterface),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRUAReportPanel),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRUADetailedReportPanel),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiElSalvadorReport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiFinancialPaymentSummaryReport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiBackOrderReport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiChileReport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiComplianceEvents)});
            this.nbgReportsGeneral.Name = "nbgReportsGeneral";
            // 
            // nbiSyretecCustomReport
            // 
            resources.ApplyResources(this.nbiSyretecCustomReport, "nbiSyretecCustomReport");
            this.nbiSyretecCustomReport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiSyretecCustomReport.ImageOptions.LargeImage")));
            this.nbiSyretecCustomReport.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiSyretecCustomReport.ImageOptions.SmallImage")));
            this.nbiSyretecCustomReport.Name = "nbiSyretecCustomReport";
            // 
            // nbiSyretecInterface
            // 
            resources.ApplyResources(this.nbiSyretecInterface, "nbiSyretecInterface");
            this.nbiSyretecInterface.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiSyretecInterface.ImageOptions.LargeImage")));
            this.nbiSyretecInterface.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiSyretecInterface.ImageOptions.SmallImage")));
            this.nbiSyretecInterface.Name = "nbiSyretecInterface";
            // 
            // nbiRUAReportPanel
            // 
            resources.ApplyResources(this.nbiRUAReportPanel, "nbiRUAReportPanel");
            this.nbiRUAReportPanel.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiRUAReportPanel.ImageOptions.LargeImage")));
            this.nbiRUAReportPanel.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiRUAReportPanel.ImageOptions.SmallImage")));
            this.nbiRUAReportPanel.Name = "nbiRUAReportPanel";
            // 
            // nbiRUADetailedReportPanel
            // 
            resources.ApplyResources(this.nbiRUADetailedReportPanel, "nbiRUADetailedReportPanel");
            this.nbiRUADetailedReportPanel.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiRUADetailedReportPanel.ImageOptions.LargeImage")));
            this.nbiRUADetailedReportPanel.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiRUADetailedReportPanel.ImageOptions.SmallImage")));
            this.nbiRUADetailedReportPanel.Name = "nbiRUADetailedReportPanel";
            // 
            // nbiElSalvadorReport
            // 
            resources.ApplyResources(this.nbiElSalvadorReport, "nbiElSalvadorReport");
            this.nbiElSalvadorReport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiElSalvadorReport.ImageOptions.LargeImage")));
            this.nbiElSalvadorReport.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiElSalvadorReport.ImageOptions.SmallImage")));
            this.nbiElSalvadorReport.Name = "nbiElSalvadorReport";
            // 
            // nbiFinancialPaymentSummaryReport
            // 
            resources.ApplyResources(this.nbiFinancialPaymentSummaryReport, "nbiFinancialPaymentSummaryReport");
            this.nbiFinancialPaymentSummaryReport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiFinancialPaymentSummaryReport.ImageOptions.LargeImage")));
            this.nbiFinancialPaymentSummaryReport.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiFinancialPaymentSummaryReport.ImageOptions.SmallImage")));
            this.nbiFinancialPaymentSummaryReport.Name = "nbiFinancialPaymentSummaryReport";
            // 
            // nbiBackOrderReport
            // 
            resources.ApplyResources(this.nbiBackOrderReport, "nbiBackOrderReport");
            this.nbiBackOrderReport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiBackOrderReport.ImageOptions.LargeImage")));
            this.nbiBackOrderReport.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiBackOrderReport.ImageOptions.SmallImage")));
            this.nbiBackOrderReport.Name = "nbiBackOrderReport";
            // 
            // nbiChileReport
            // 
            resources.ApplyResources(this.nbiChileReport, "nbiChileReport");
            this.nbiChileReport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiChileReport.ImageOptions.LargeImage")));
            this.nbiChileReport.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiChileReport.ImageOptions.SmallImage")));
            this.nbiChileReport.Name = "nbiChileReport";
            // 
            // nbiComplianceEvents
            // 
            resources.ApplyResources(this.nbiComplianceEvents, "nbiComplianceEvents");
            this.nbiComplianceEvents.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiComplianceEvents.ImageOptions.LargeImage")));
            this.nbiComplianceEvents.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiComplianceEvents.ImageOptions.SmallImage")));
            this.nbiComplianceEvents.Name = "nbiComplianceEvents";
            // 
            // nbgTroubleshooting
            // 
            resources.ApplyResources(this.nbgTroubleshooting, "nbgTroubleshooting");
            this.nbgTroubleshooting.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.nbgTroubleshooting.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbgTroubleshooting.ImageOptions.LargeImage")));
            this.nbgTroubleshooting.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbgTroubleshooting.ImageOptions.SmallImage")));
            this.nbgTroubleshooting.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiShopperTrak)});
            this.nbgTroubleshooting.Name = "nbgTroubleshooting";
            // 
            // nbiShopperTrak
            // 
            resources.ApplyResources(this.nbiShopperTrak, "nbiShopperTrak");
            this.nbiShopperTrak.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nbiShopperTrak.ImageOptions.LargeImage")));
            this.nbiShopperTrak.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiShopperTrak.ImageOptions.SmallImage")));
            this.nbiShopperTrak.Name = "nbiShopperTrak";
            this.nbiShopperTrak.Tag = "ShopperTrak";
            // 
            // navBarItem2
            // 
            resources.ApplyResources(this.navBarItem2, "navBarItem2");
            this.navBarItem2.Name = "navBarItem2";
            // 
            // splitterControl1
            // 
            resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.TabStop = false;
            // 
            // pnlContainer
            // 
            resources.ApplyResources(this.pnlContainer, "pnlContainer");
            this.pnlContainer.Name = "pnlContainer";
            // 
            // navBarItem1
            // 
            resources.ApplyResources(this.navBarItem1, "navBarItem1");
            this.navBarItem1.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItem1.ImageOptions.LargeImage")));
            this.navBarItem1.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItem1.ImageOptions.SmallImage")));
            this.navBarItem1.Name = "navBarItem1";
            // 
            // ReportsTabView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.navBarControl1);
            this.Name = "ReportsTabView";
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer components container. InitializeComponent does not create it, and Dispose
        /// disposes it only when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Side navigation bar. Its SelectedLink drives updateCurrentPanel, and the group checks
        /// move its ActiveGroup.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup nbgSalesSummary;
        /// <summary>
        /// General reports group. It becomes ActiveGroup when the sales, inventory and customer
        /// rights are all missing.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarGroup nbgReportsGeneral;
        private DevExpress.XtraNavBar.NavBarItem nbiSalesSummary;
        /// <summary>
        /// Host area for report panels. The only control this class adds to it is _currentPanel.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pnlContainer;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraNavBar.NavBarItem nbiFinancialSummary;
        /// <summary>
        /// Listed in the nav bar's items but linked into no group.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarItem navBarItem2;
        private DevExpress.XtraNavBar.NavBarGroup nbgInventory;
        private DevExpress.XtraNavBar.NavBarItem nbiInventorySummary;
        /// <summary>
        /// Linked in both nbgSalesSummary and nbgSales.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarItem nbiSalesDetailsSummaries;
        private DevExpress.XtraNavBar.NavBarGroup nbgCustomers;
        private DevExpress.XtraNavBar.NavBarItem nbiCustomers;
        private DevExpress.XtraNavBar.NavBarItem nbiVendorSalesSummary;
        /// <summary>
        /// Starts with a string Tag from the designer, which the constructor replaces with a Type.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarItem nbiInventoryReorderReport;
        private DevExpress.XtraNavBar.NavBarItem nbiInventoryMoveSummary;
        private DevExpress.XtraNavBar.NavBarItem nbiSalesPaywareSummary;
        private DevExpress.XtraNavBar.NavBarItem nbiComparisonReport;
        private DevExpress.XtraNavBar.NavBarItem nbiCustomerVendor;
        private DevExpress.XtraNavBar.NavBarItem nbiEmployeeSalesComparison;
        private DevExpress.XtraNavBar.NavBarItem nbiCustomerSales;
        private DevExpress.XtraNavBar.NavBarGroup nbgEmployees;
        private DevExpress.XtraNavBar.NavBarItem nbiEmployeeTimeSheet;
        private DevExpress.XtraNavBar.NavBarItem nbiInventorySoldItems;
        private DevExpress.XtraNavBar.NavBarItem nbiBackOrderReport;
        /// <summary>
        /// Linked in both nbgSalesSummary and nbgSales.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarItem nbiSalesByClassification;
        private DevExpress.XtraNavBar.NavBarItem nbiInventoryTurnReport;
        private DevExpress.XtraNavBar.NavBarItem nbiInventoryExternal;
        private DevExpress.XtraNavBar.NavBarItem nbiSyretecCustomReport;
        private DevExpress.XtraNavBar.NavBarItem nbiSyretecInterface;
        private DevExpress.XtraNavBar.NavBarItem nbiRUAReportPanel;
        private DevExpress.XtraNavBar.NavBarItem nbiInventoryCounts;
        /// <summary>
        /// Second sales group. No group-level right is checked for it in this class.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarGroup nbgSales;
        private DevExpress.XtraNavBar.NavBarItem nbiDiscountReport;
        private DevExpress.XtraNavBar.NavBarItem nbiStorePerformance;
        private DevExpress.XtraNavBar.NavBarItem nbiEmployeePerformanceLegacy;
        private DevExpress.XtraNavBar.NavBarItem nbiFiscalYearWeeklyReview;
        private DevExpress.XtraNavBar.NavBarItem nbiTaxCollected;
        private DevExpress.XtraNavBar.NavBarItem nbiElSalvadorReport;
        private DevExpress.XtraNavBar.NavBarItem nbiFinancialPaymentSummaryReport;
        private DevExpress.XtraNavBar.NavBarItem nbiChileReport;
        /// <summary>
        /// Holds only the ShopperTrak entry. No check in this class hides it.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarGroup nbgTroubleshooting;
        private DevExpress.XtraNavBar.NavBarItem nbiShopperTrak;
        private DevExpress.XtraNavBar.NavBarItem nbiEmployeeGoalPerformanceReview;
        private DevExpress.XtraNavBar.NavBarItem nbiTopCustomers;
        private DevExpress.XtraNavBar.NavBarItem nbiComplianceEvents;
        private DevExpress.XtraNavBar.NavBarItem nbiRUADetailedReportPanel;
        private DevExpress.XtraNavBar.NavBarItem nbiInventoryBreackDown;
        private DevExpress.XtraNavBar.NavBarItem nbiEmployeePerformance;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraNavBar.NavBarItem nbiEmployeeRankings;
        private DevExpress.XtraNavBar.NavBarItem nbiEmployeeInvoiceKpiDetail;
        private DevExpress.XtraNavBar.NavBarItem nbiEmployeeRankings2;
    }
}
