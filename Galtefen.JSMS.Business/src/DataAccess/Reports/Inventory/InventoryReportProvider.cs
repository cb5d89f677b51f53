namespace Galtefen.JSMS.Business.DataAccess.Reports.Inventory
{
    // This class is used to provide Inventory report data
    public class InventoryReportDataProviderForMsSql : InventoryReportDataProvider
    {
        /// <summary>
        /// Adds no behaviour of its own; all report queries come from InventoryReportDataProvider.
        /// </summary>
        public  InventoryReportDataProviderForMsSql() : base() { }
    }

    // This class is used to provide Inventory report data
    public class InventoryReportDataProviderForAccess : InventoryReportDataProvider
    {
        public InventoryReportDataProviderForAccess() : base() { }
    }
}
