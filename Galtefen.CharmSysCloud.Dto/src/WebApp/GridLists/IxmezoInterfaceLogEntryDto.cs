/*
 * Log row for one report date and code; the inventory and sales sent times are nullable UTC
 * values, null when not set.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class IxmezoInterfaceLogEntryDto
    {
        public int? Id { get; set; }

        public DateTime ReportDate { get; set; }

        public string OwnershipGroupIxmezoInterfaceCode { get; set; }

        public DateTime? InventorySentUtcDateTime { get; set; }

        public DateTime? SalesSentUtcDateTime { get; set; }

    }
}
