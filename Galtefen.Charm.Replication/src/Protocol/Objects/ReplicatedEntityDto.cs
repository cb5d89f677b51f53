/*
 * Carries one replicated entity between endpoints with its revision stamps, its ancestry and
 * whether it comes from the master side, and lists the entity types that replicate.
 * ReplicationHelper.WhatDoIDoWithThis reads the DTO through IReplicatedEntityDto and treats a null
 * Entity as a deletion. The definition table pairs each ReplicatedEntityType with its DTO type,
 * route, optional daily summary DTO type and direction.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Replication.Protocol.Objects
{
    public class ReplicatedEntityDto<TEntity>: IReplicatedEntityDto
    {
        /// <summary>
        /// Earlier revisions of this entity. The helper applies the DTO when the target's exact Rev
        /// and RevTime pair is listed here, or when the lowest Rev listed is one past the target's.
        /// </summary>
        public IEnumerable<ReplicationRevision> RevisionTree { get; set; }

        public TEntity Entity { get; set; }

        /// <summary>
        /// Boxes the typed body for the helper, which treats a null body as a deletion.
        /// </summary>
        object IReplicatedEntityDto.Entity => Entity;

        public int Rev { get; set; }

        /// <summary>
        /// The helper compares this ordinally as a string, so of two stamps the later one must sort
        /// higher.
        /// </summary>
        public string RevTime { get; set; }

        public Guid Gid { get; set; }
        public int Sequence { get; set; }

        /// <summary>
        /// When true, the helper applies this DTO over the target regardless of revision history.
        /// </summary>
        public bool IsMaster { get; set; }
    }
}

namespace Galtefen.Charm.Replication.Common
{
    public class ReplicatedEntityDefinition
    {
        public ReplicatedEntityType EntityType { get; private set; }
        public Type DtoType { get; private set; }
        public string Route { get; private set; }
        public Type DailySummaryDtoType { get; private set; }

        public ReplicationDirection Direction { get; private set; }

        /// <summary>
        /// The constructor is private, so the Entities table below is the only place definitions
        /// are built. Direction defaults to StoreToCloud.
        /// </summary>
        private ReplicatedEntityDefinition(ReplicatedEntityType type, Type dtoType, string route, Type dailySummaryDtoType = null, ReplicationDirection direction = ReplicationDirection.StoreToCloud)
        {
            this.EntityType = type;
            this.DtoType = dtoType;
            this.Route = route;
            this.DailySummaryDtoType = dailySummaryDtoType;
            this.Direction = direction;
        }

        /// <summary>
        /// Fifteen definitions, each StoreToCloud. Only StoreProductInventoryLog names a daily
        /// summary DTO type. The array is built once, when the class is first used.
        /// </summary>
        public static ReplicatedEntityDefinition[] Entities = new ReplicatedEntityDefinition[]
        {

            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreUser, typeof(Objects.DTO.System.StoreUserDto),
                "storeuser", null, ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreGroup, typeof(Objects.DTO.System.StoreGroupDto),
                "storegroup", null, ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StorePurchaseOrder, typeof(Objects.DTO.Inventory.StorePurchaseOrderDto),
                "purchaseorder", null, ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreProductVendor, typeof(Objects.DTO.Inventory.StoreProductVendorDto),
                "productvendor", null, ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreProductLocation, typeof(Objects.DTO.Inventory.StoreProductLocationDto),
                "productlocation", null, ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreProductInventoryLog, typeof(Objects.DTO.Inventory.StoreProductInventoryLogDto),
                "productInventoryLog", typeof(Objects.DTO.Inventory.StoreProductInventoryLogDailySummaryDto), ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreOtherPaymentType, typeof(Objects.DTO.Invoice.StoreOtherPaymentTypeDto),
                "otherPaymentType", null, ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreEntityLog, typeof(Objects.DTO.System.StoreEntityLogDto),
                "entityLog", null, ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreInventoryTask, typeof(Objects.DTO.Inventory.StoreInventoryTaskDto),
                "inventoryTask", null, ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreReceivedOrder, typeof(Objects.DTO.Inventory.StoreReceivedOrderDto),
                "receivedOrder", null, ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreBook, typeof(Objects.DTO.Ipad.StoreBookDto),
                "book", null, ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreProduct, typeof(Objects.DTO.Inventory.StoreProductDto),
                "product", null, ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreCustomerIdDocumentType, typeof(Objects.DTO.Customer.StoreCustomerIdDocumentTypeDto),
                "customeriddoctype", null, ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreComplianceEvent, typeof(Objects.DTO.Compliance.StoreComplianceEventDto),
                "complianceEvent", null, ReplicationDirection.StoreToCloud),
            new ReplicatedEntityDefinition(ReplicatedEntityType.StoreComplianceTriggerDefinition, typeof(Objects.DTO.Compliance.StoreComplianceTriggerDefinitionDto),
                "complianceTriggerDefinition", null, ReplicationDirection.StoreToCloud)
        };
    }
}
