namespace Galtefen.Charm.Objects.Specs.Store.Inventory
{
    /// <summary>
    /// The flags control how stock in this location counts for web availability and for sale.
    /// </summary>
    public interface IStoreProductLocation : IIdentifiedByGid
    {
        string Descrip { get; set; }

        /// <summary>
        /// Indicates if items in this location should be counted towards total qty available for web
        /// </summary>
        bool WebInventory { get; set; }

        bool ReturnBin { get; set; }
        int SortOrder { get; set; }

        /// <summary>
        /// Indicates whether the product in this location should be flagged as available for sale
        /// </summary>
        bool IsSellable { get; set; }

        /// <summary>
        /// This orders locations for batch picking.
        /// </summary>
        int BatchPullPriority { get; set; }

        bool IsDisplay { get; set; }
        bool IsDiscrepancies { get; set; }

        /// <summary>
        /// Each goal pairs a count with a period in days, once for cycle counts and once for full
        /// counts.
        /// </summary>
        int GoalCycleCounts { get; set; }
        int GoalCycleCountDays { get; set; }

        int GoalFullCounts { get; set; }
        int GoalFullCountDays { get; set; }
    }
}
