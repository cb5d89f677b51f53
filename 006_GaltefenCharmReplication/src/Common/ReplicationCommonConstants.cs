namespace Galtefen.Charm.Replication.Common
{
    /// <summary>
    /// Which side owns a checkpoint or status.
    /// </summary>
    public enum ReplicationSourceType
    {
        Cloud = 1,
        Store = 2,
        // The names the cloud client's endpoints and the store's validator use for the two sides.
        CloudStore = Cloud,
        POSTerminal = Store,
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
    }
}
