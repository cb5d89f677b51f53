/*
 * Shows counting details for one inventory location. The constructor stores the given stat and
 * session, builds the controls, then loads data. DataLoading fetches that location's count
 * records, sorts them into assigned and pending tallies by days since last count through MapDays,
 * and writes the header values and each bucket into labels. MapDays needs both tallies to exist
 * first, which DataLoading ensures.
 */
using Galtefen.JSMS.Business.DataAccess.Reports.Inventory;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Collections.Generic;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    public partial class InventoryLocationCountStatisticsDetailsGrid : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Supplies the location id for the query and the header label values; the two fields below
        /// are accumulators rebuilt on each load.
        /// </summary>
        ProductLocationCountStat _locationCountStat = null;
        ProductLocationCountStat _inventoryPending = null;
        ProductLocationCountStat _inventoryAssigned = null;
        AppSession _appSession;
        public InventoryLocationCountStatisticsDetailsGrid(ProductLocationCountStat productLocationCountStat,AppSession session)
        {
            _appSession = session;
            _locationCountStat = productLocationCountStat;
            // Must run before DataLoading, whose label fields are null until InitializeComponent
            // creates them.
            InitializeComponent();
            DataLoading();
        }
        public void DataLoading()
        {
            List<InventoryAssignedForCountDto> inventoryAssigneds = InventoryReportDataProvider.getInstance(_appSession).getAssignedForCountByLocation(_locationCountStat.LocationId);
            // New accumulators on every call mean a reload replaces the earlier counts instead of
            // adding to them.
            _inventoryPending = new ProductLocationCountStat();
            _inventoryAssigned = new ProductLocationCountStat();
            foreach (InventoryAssignedForCountDto inventoryAssigned in inventoryAssigneds)
            {
                MapDays(inventoryAssigned.daysSinceCount, inventoryAssigned.isAssigned, 1);
            }
            lblLocationValue.Text = _locationCountStat.LocationName;
            lblQtyValue.Text = _locationCountStat.Qty.ToString();
            // Comes from the stat passed in, not from the tallies built here.
            lblTotalValue.Text = _locationCountStat.Total.ToString();
            lblLt15AssingValue.Text = _inventoryAssigned.Lt15.ToString();
            lblLt30AssingValue.Text = _inventoryAssigned.Lt30.ToString();
            lblLt60AssingValue.Text = _inventoryAssigned.Lt60.ToString();
            lblLt90AssingValue.Text = _inventoryAssigned.Lt90.ToString();
            lblGte90AssingValue.Text = _inventoryAssigned.Gte90.ToString();
            lblLt15PendingValue.Text = _inventoryPending.Lt15.ToString();
            lblLt30PendingValue.Text = _inventoryPending.Lt30.ToString();
            lblLt60PendingValue.Text = _inventoryPending.Lt60.ToString();
            lblLt90PendingValue.Text = _inventoryPending.Lt90.ToString();
            lblGte90PendingValue.Text = _inventoryPending?.Gte90.ToString();
        }

        /// <summary>
        /// Adds count to exactly one age bucket on the assigned or pending side; each upper bound
        /// is exclusive, so days 14 goes to Lt15, 15 to Lt30, 89 to Lt90 and 90 to Gte90, while
        /// negative days land in Lt15.
        /// </summary>
        internal void MapDays(int days, bool isAssigned, int count = 1)
        {
            if (days < 15)
            {
                if (isAssigned)
                    _inventoryAssigned.Lt15 += count;
                else
                    _inventoryPending.Lt15 += count;
            }
            else if (days < 30)
            {
                if (isAssigned)
                    _inventoryAssigned.Lt30 += count;
                else
                    _inventoryPending.Lt30 += count;
            }
            else if (days < 60)
            {
                if (isAssigned)
                    _inventoryAssigned.Lt60 += count;
                else
                    _inventoryPending.Lt60 += count;
            }
            else if (days < 90)
            {
                if (isAssigned)
                    _inventoryAssigned.Lt90 += count;
                else
                    _inventoryPending.Lt90 += count;
            }
            else
            {
                if (isAssigned)
                    _inventoryAssigned.Gte90 += count;
                else
                    _inventoryPending.Gte90 += count;
            }
            // Sits outside the bucket chain so every call also adds to that side's Total,
            // whichever bucket it chose.
            if (isAssigned)
                _inventoryAssigned.Total += count;
            else
                _inventoryPending.Total += count;
        }
    }
}
