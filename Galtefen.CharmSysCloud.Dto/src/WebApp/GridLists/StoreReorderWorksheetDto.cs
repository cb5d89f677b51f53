/*
 * Header of a reorder worksheet: weeks of supply, start and end dates, notes, and the actual and
 * suggested order totals.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class StoreReorderWorksheetDto
    {
        public int Id { get; set; }

        public int WeeksOfSupply { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string Notes { get; set; }

        public decimal ActualOrderTotal { get; set; }

        public decimal SuggestedOrderTotal { get; set; }
    }
}
