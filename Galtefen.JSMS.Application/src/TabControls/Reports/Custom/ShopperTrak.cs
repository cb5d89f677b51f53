using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Traffic;

namespace Galtefen.JSMS.Application.TabControls.Reports.Custom
{
    /// <summary>
    /// The store traffic of the period as the people counter stored it (ShopperTrakDataProvider).
    /// </summary>
    public partial class ShopperTrak : DateRangeFilteredReportPanel
    {
        public ShopperTrak()
        {
            InitializeComponent();
            gridTraffic.rows = (from, to) => new ShopperTrakDataProvider(was).GetDataDump(from, to).ToList();
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridTraffic);
        }
    }
}
