using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.BandedGrid;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Xunit;

namespace Charm.Tests.Desktop.Reports
{
    /// <summary>
    /// The Employee Performance report of the Reports tab: its grid reads each column summary (type, field,
    /// format) from its resources in InitializeComponent, and the email capture rate is the custom one.
    /// </summary>
    public class EmployeePerformanceGridTests
    {
        [Fact]
        public void TheGridBuildsWithItsFooterSummaries()
        {
            using (var grid = new EmployeePeformanceGrid())
            {
                var view = (BandedGridView)grid.Controls.OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                var summaries = view.Columns.SelectMany(c => c.Summary).ToList();

                Assert.Equal(14, summaries.Count);
                Assert.Equal(SummaryItemType.Sum, summaries.Single(s => s.FieldName == "RegularSales").SummaryType);
                Assert.Equal(SummaryItemType.Custom, summaries.Single(s => s.FieldName == "emailCapturePct").SummaryType);
            }
        }
    }
}
