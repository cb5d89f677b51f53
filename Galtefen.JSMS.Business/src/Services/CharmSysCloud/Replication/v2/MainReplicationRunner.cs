/*
 * Drives store-to-cloud replication and checking, one entity kind per method. Most methods resolve
 * three things from the ServiceLocator: a cloud endpoint for the DTO type from the CharmSysCloud
 * client, the matching store endpoint, and either a ReplicationRunner or a
 * ReplicationOneByOneValidator. Each wires the store endpoint as source and the cloud endpoint as
 * target, sometimes sets a batch size, and only then starts the run, so every property is assigned
 * before the start call. The class keeps no state between calls, and ReplicateRealm is its only
 * asynchronous entry point.
 */
using Galtefen.CharmSysCloud.Client;
using Galtefen.Charm.Objects.DTO.Ipad;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.DTO;
using Galtefen.Charm.Replication;
using Galtefen.CharmSysCloud.Client.Store;
using Galtefen.Charm.Objects.DTO.Invoice;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2
{
    public class MainReplicationRunner
    {
        /// <summary>
        /// Awaits the realm manager's UpdateRealm; callers must await the returned task to see its
        /// completion or failure.
        /// </summary>
        public async System.Threading.Tasks.Task ReplicateRealm()
        {
            await ServiceLocator.Resolve<ReplicationRealmManager>().UpdateRealm();

        }
        /// <summary>
        /// Pushes products from ProductEndPoint to the cloud endpoint found by DTO type, with
        /// BatchSize set to 50 before the run starts.
        /// </summary>
        public void ReplicateProducts()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.GetEndpointFor<StoreProductDto>();
            var ep = ServiceLocator.Resolve<ProductEndPoint>();
            var proc = ServiceLocator.Resolve<ReplicationRunner<StoreProductDto>>();
            proc.CloudEndPoint = cloud;
            proc.StoreEndPoint = ep;
            proc.BatchSize = 50;
            proc.ReplicateStoreToCloud();

        }

        /// <summary>
        /// Checks products record by record, with the store as source and the cloud as destination,
        /// using the validator's batch setting as resolved.
        /// </summary>
        public void ValidateProducts()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.GetEndpointFor<StoreProductDto>();
            var ep = ServiceLocator.Resolve<ProductEndPoint>();
            var proc = ServiceLocator.Resolve<ReplicationOneByOneValidator<StoreProductDto>>();
            proc.SourceEndPoint = ep;
            proc.DestEndPoint = cloud;
            proc.RunValidationAndReport();

        }
        /// <summary>
        /// No batch size is set for books, so the runner keeps the value it was resolved with.
        /// </summary>
        public void ReplicateBooks()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.GetEndpointFor<StoreBookDto>();
            var ep = ServiceLocator.Resolve<BookEndPoint>();
            var proc = ServiceLocator.Resolve<ReplicationRunner<StoreBookDto>>();
            proc.CloudEndPoint = cloud;
            proc.StoreEndPoint = ep;
            proc.ReplicateStoreToCloud();

        }

        /// <summary>
        /// The same one-by-one check as for products, applied to books.
        /// </summary>
        public void ValidateBooks()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.GetEndpointFor<StoreBookDto>();
            var ep = ServiceLocator.Resolve<BookEndPoint>();
            var proc = ServiceLocator.Resolve<ReplicationOneByOneValidator<StoreBookDto>>();
            proc.SourceEndPoint = ep;
            proc.DestEndPoint = cloud;
            proc.RunValidationAndReport();

        }
        /// <summary>
        /// Purchase orders use the named PurchaseOrders cloud endpoint instead of GetEndpointFor,
        /// and the runner's batch size as resolved.
        /// </summary>
        public void ReplicatePurchaseOrders()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.PurchaseOrders;
            var ep = ServiceLocator.Resolve<PurchaseOrderEndPoint>();
            var proc = ServiceLocator.Resolve<ReplicationRunner<StorePurchaseOrderDto>>();
            proc.CloudEndPoint = cloud;
            proc.StoreEndPoint = ep;
            proc.ReplicateStoreToCloud();

        }
        /// <summary>
        /// Product vendors are pushed with the runner's batch size as resolved, and the cloud
        /// endpoint is looked up by StoreProductVendorDto.
        /// </summary>
        public void ReplicateProductVendors()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.GetEndpointFor<StoreProductVendorDto>();
            var ep = ServiceLocator.Resolve<ProductVendorEndPoint>();
            var proc = ServiceLocator.Resolve<ReplicationRunner<StoreProductVendorDto>>();
            proc.CloudEndPoint = cloud;
            proc.StoreEndPoint = ep;
            proc.ReplicateStoreToCloud();

        }
        public void ValidateProductVendors()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.GetEndpointFor<StoreProductVendorDto>();
            var ep = ServiceLocator.Resolve<ProductVendorEndPoint>();
            var proc = ServiceLocator.Resolve<ReplicationOneByOneValidator<StoreProductVendorDto>>();
            proc.SourceEndPoint = ep;
            proc.DestEndPoint = cloud;
            proc.RunValidationAndReport();
        }
        /// <summary>
        /// Product locations are pushed through the named ProductLocations endpoint, while
        /// ValidateProductLocations looks its endpoint up with GetEndpointFor, so changing one
        /// lookup does not change the other.
        /// </summary>
        public void ReplicateProductLocations()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.ProductLocations;
            var ep = ServiceLocator.Resolve<ProductLocationEndPoint>();
            var proc = ServiceLocator.Resolve<ReplicationRunner<StoreProductLocationDto>>();
            proc.CloudEndPoint = cloud;
            proc.StoreEndPoint = ep;
            proc.ReplicateStoreToCloud();

        }
        /// <summary>
        /// Inventory logs use the largest batch size in this class, 400, through the named
        /// ProductInventoryLogs endpoint.
        /// </summary>
        public void ReplicateProductInventoryLogs()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.ProductInventoryLogs;
            var ep = ServiceLocator.Resolve<ProductInventoryLogEndpoint>();
            var proc = ServiceLocator.Resolve<ReplicationRunner<StoreProductInventoryLogDto>>();
            proc.CloudEndPoint = cloud;
            proc.StoreEndPoint = ep;
            proc.BatchSize = 400;
            proc.ReplicateStoreToCloud();

        }
        /// <summary>
        /// This overload checks logs by date window. It wires no endpoints; only FromDate and
        /// ToDate are set, and both are assigned before DoValidation runs.
        /// </summary>
        public void ValidateProductInventoryLogs(System.DateTime fromDate, System.DateTime toDate)
        {
            var proc = ServiceLocator.Resolve<ReplicationValidator>();
            proc.FromDate = fromDate;
            proc.ToDate = toDate;
            proc.DoValidation();
        }

        /// <summary>
        /// A one-by-one check of inventory logs, with the validator's BatchSize set to 200.
        /// </summary>
        public void ValidateProductInventoryLogs()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.GetEndpointFor<StoreProductInventoryLogDto>();
            var ep = ServiceLocator.Resolve<ProductInventoryLogEndpoint>();
            var proc = ServiceLocator.Resolve<ReplicationOneByOneValidator<StoreProductInventoryLogDto>>();
            proc.SourceEndPoint = ep;
            proc.DestEndPoint = cloud;
            proc.BatchSize = 200;
            proc.RunValidationAndReport();

        }
        public void ValidateProductLocations()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.GetEndpointFor<StoreProductLocationDto>();
            var ep = ServiceLocator.Resolve<ProductLocationEndPoint>();
            var proc = ServiceLocator.Resolve<ReplicationOneByOneValidator<StoreProductLocationDto>>();
            proc.SourceEndPoint = ep;
            proc.DestEndPoint = cloud;
            proc.RunValidationAndReport();

        }
        /// <summary>
        /// Other payment types are pushed with BatchSize 100 through the named
        /// StoreOtherPaymentTypes endpoint.
        /// </summary>
        public void ReplicateOtherPaymentTypes()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.StoreOtherPaymentTypes;
            var ep = ServiceLocator.Resolve<OtherPaymentTypeEndpoint>();
            var proc = ServiceLocator.Resolve<ReplicationRunner<StoreOtherPaymentTypeDto>>();
            proc.CloudEndPoint = cloud;
            proc.StoreEndPoint = ep;
            proc.BatchSize = 100;
            proc.ReplicateStoreToCloud();

        }
        /// <summary>
        /// Validation looks up the cloud endpoint by DTO type, unlike the named property that
        /// replication uses.
        /// </summary>
        public void ValidateOtherPaymentTypes()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.GetEndpointFor<StoreOtherPaymentTypeDto>();
            var ep = ServiceLocator.Resolve<OtherPaymentTypeEndpoint>();
            var proc = ServiceLocator.Resolve<ReplicationOneByOneValidator<StoreOtherPaymentTypeDto>>();
            proc.SourceEndPoint = ep;
            proc.DestEndPoint = cloud;
            proc.RunValidationAndReport();
        }
        /// <summary>
        /// Received orders use BatchSize 4, the smallest value set here, shared only with inventory
        /// tasks.
        /// </summary>
        public void ReplicateReceivedOrders()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.GetEndpointFor<StoreReceivedOrderDto>();
            var ep = ServiceLocator.Resolve<ReceivedOrderEndpoint>();
            var proc = ServiceLocator.Resolve<ReplicationRunner<StoreReceivedOrderDto>>();
            proc.CloudEndPoint = cloud;
            proc.StoreEndPoint = ep;
            proc.BatchSize = 4;
            proc.ReplicateStoreToCloud();

        }
        /// <summary>
        /// Inventory tasks also use BatchSize 4, with the cloud endpoint looked up by DTO type.
        /// </summary>
        public void ReplicateInventoryTasks()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.GetEndpointFor<StoreInventoryTaskDto>();
            var ep = ServiceLocator.Resolve<InventoryTaskEndPoint>();
            var proc = ServiceLocator.Resolve<ReplicationRunner<StoreInventoryTaskDto>>();
            proc.CloudEndPoint = cloud;
            proc.StoreEndPoint = ep;
            proc.BatchSize = 4;
            proc.ReplicateStoreToCloud();

        }
        /// <summary>
        /// A one-by-one check of inventory tasks, with the store as source and the cloud as
        /// destination.
        /// </summary>
        public void ValidateInventoryTasks()
        {
            var cloud = ServiceLocator.Resolve<CharmSysCloudClient>().StoreData.Replication.GetEndpointFor<StoreInventoryTaskDto>();
            var ep = ServiceLocator.Resolve<InventoryTaskEndPoint>();
            var proc = ServiceLocator.Resolve<ReplicationOneByOneValidator<StoreInventoryTaskDto>>();
            proc.SourceEndPoint = ep;
            proc.DestEndPoint = cloud;
            proc.RunValidationAndReport();

        }
    }
}
