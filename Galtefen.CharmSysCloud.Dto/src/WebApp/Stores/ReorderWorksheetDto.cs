/*
 * The header of a reorder worksheet for a vendor, user and store, with weeks of supply, an
 * optional date range, notes, and actual and suggested order totals.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Stores
{
    public class ReorderWorksheetDto
    {
        public Nullable<int> Id { get; set; }

        public int VendorId { get; set; }

        public int UserId { get; set; }

        public int StoreId { get; set; }

        public int WeeksOfSupply { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string Notes { get; set; }

        public decimal ActualOrderTotal { get; set; }

        public decimal SuggestedOrderTotal { get; set; }

    }
}
