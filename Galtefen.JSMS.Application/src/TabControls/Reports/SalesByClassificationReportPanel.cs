/*
 * Shows the period's sales grouped by the values of the classification picked in a lookup.
 * initialize() fills the lookup with every product classification's id and title. Each refresh
 * copies the chosen id into _classificationId before the grid reloads, and the rows delegate
 * passes that id with the from and to dates to the provider. Changing the lookup starts a refresh
 * once a session is present.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The sales of the period by the values of the chosen product classification
    /// (SalesReportDataProvider.GetSalesByClassificationReport).
    /// </summary>
    public partial class SalesByClassificationReportPanel : DateRangeFilteredReportPanel
    {
        public SalesByClassificationReportPanel()
        {
            InitializeComponent();
            gridSalesByClassification.rows = (from, to) => SalesReportDataProvider.getInstance(was).GetSalesByClassificationReport(from, to, _classificationId).ToList();
        }

        public override void refresh()
        {
            // No selection gives id 0. The field must be set before refreshControl, because the
            // rows delegate reads it.
            _classificationId = Convert.ToInt32(lkClassification.EditValue ?? 0);
            base.refresh();
            refreshControl(gridSalesByClassification);
        }

        private int _classificationId;

        public override void initialize()
        {
            using (var uow = new UnitOfWork(was.dataLayer))
            {
                // The id and title pairs are copied into a list inside the using block, so the
                // lookup keeps no link to the unit of work, which is disposed right after.
                lkClassification.Properties.DataSource = new XPQuery<ProductClassification>(uow)
                    .Select(c => new { c.id, c.Title }).ToList();
            }
            // EditValue then holds a classification id, which refresh() converts.
            lkClassification.Properties.ValueMember = "id";
            lkClassification.Properties.DisplayMember = "Title";
            base.initialize();
        }

        private void filter_Changed(object sender, EventArgs e)
        {
            // Skips reloading while no session has been handed in, since the provider call needs
            // was.
            if (was != null)
            {
                refresh();
            }
        }
    }
}
