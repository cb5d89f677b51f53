/*
 * Supplies the dotted key strings that name stored system values: fixed keys as static fields,
 * plus one method that builds a key for each entity name.
 */
namespace Galtefen.JSMS.Business.Services.Framework.SystemValues {
    public static class SystemValueKeys {

        /// <summary>
        /// The entity name goes in unchanged between fixed segments, so "Product" yields
        /// "system.services.cloudManagedEntities.Product.lastSyncTime" and each entity gets its own
        /// sync-time key.
        /// </summary>
        public static string SystemServicesCLoudManagedEntityLastSyncTime(string entity) {
            return $"system.services.cloudManagedEntities.{entity}.lastSyncTime";
        }

        /// <summary>
        /// The four migrator keys share the "system.services.productInventoryModelMigrator" prefix
        /// and differ only in their last segment.
        /// </summary>
        public static string ProductInventoryModelMigratorLastStartTime =
            "system.services.productInventoryModelMigrator.lastStartTime";
        public static string ProductInventoryModelMigratorTotalVersion2 =
            "system.services.productInventoryModelMigrator.totalVersion2";
        public static string ProductInventoryModelMigratorTotalVersion3 =
            "system.services.productInventoryModelMigrator.totalVersion3";
        public static string ProductInventoryModelMigratorLastEndTime =
            "system.services.productInventoryModelMigrator.lastEndTime";
        public static string InterStoreTransfersIncomingProcessingLastTimeProcessed =
            "system.services.interStoreTransfers.incomingProcessing.lastTimeProcessed";
        public static string InterStoreTransfersIncomingProcessingConcurrentFailures =
            "system.services.interStoreTransfers.incomingProcessing.concurrentFailures";
        /// <summary>
        /// The IP and its report time are kept under two separate keys, so each is read and written
        /// on its own.
        /// </summary>
        public static string ProvisioningLastReportedIpTime = "system.services.provisioning.lastReportedIpTime";
        public static string ProvisioningLastReportedIp = "system.services.provisioning.lastReportedIp";
    }
}
