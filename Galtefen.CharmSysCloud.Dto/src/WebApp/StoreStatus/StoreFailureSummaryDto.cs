namespace Galtefen.CharmSysCloud.Dto.WebApp.StoreStatus
{
    /// <summary>
    /// Status summary with one string per check, shown side by side for each store.
    /// </summary>
    public class StoreFailureSummaryDto : DataObjectDto
    {
        public string Code { get; set; }

        public string Descrip { get; set; }

        public string CurrentVersion { get; set; }

        public string CouchSyncStatus { get; set; }

        public string ShopperTrakOrbitCheck { get; set; }

        public string ShopperTrakDataDownload { get; set; }

        /// <summary>
        /// This mainly exists for the filtering in the UI. Not used in C# by default.
        /// </summary>
        public bool HasErrors { get; set; }

    }
}
