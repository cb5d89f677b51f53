namespace Galtefen.Charm.Replication.Common
{
    /// <summary>
    /// Which side owns a checkpoint or status.
    /// </summary>
    public enum ReplicationSourceType
    {
        Cloud = 1,
        Store = 2,
        // The names the cloud client's endpoints and the store's endpoints and validators use for
        // the two sides.
        CloudStore = Cloud,
        POSTerminal = Store,
        CLOUD = Cloud,
        STORE = Store,
        Object = Store,
        StoreToCloud = Store,
    }
    /// <summary>
    /// Which way a type syncs; definitions default to store-to-cloud.
    /// </summary>
    public enum ReplicationDirection
    {
        CloudToStore = 1,
        StoreToCloud = 2,
        TwoWay = 3,

    }

    public enum ReplicationValidationType
    {
        EntityByEntity = 1,
        ByReportDate = 2,
        // The names the store's validators use: one entity type record by record, and a date
        // range checked through daily summaries.
        SingleEntityType = EntityByEntity,
        Full = ByReportDate,
    }
}
