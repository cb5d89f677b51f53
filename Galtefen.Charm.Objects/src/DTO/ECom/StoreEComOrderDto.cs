/*
 * Carries a store e-commerce order header, its lines and its fulfillment lines as a plain property
 * bag. The ReplicatedEntity attribute tags it with the EComOrder replication type, and its
 * equality and MasterId identity come through its base type and interface. Nothing here computes
 * or checks the money fields or counts, so NumItems and Total hold whatever the producer sets.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.ECom {
	[ReplicatedEntity (ReplicatedEntityType.EComOrder, 50)]
	public class StoreEComOrderDto : MemberwiseEquatable<StoreEComOrderDto>, IIdentifiedByMasterId {
		public int MasterId { get; set; }

		public int SiteEComOrderId { get; set; }

		/// <summary>
		/// Type and State are enums, so an order with neither set reads as each enum's zero value
		/// rather than null.
		/// </summary>
		public EComOrderType Type { get; set; }

		public EComOrderState State { get; set; }

		public string OrderNumber { get; set; }

		public DateTime? ReceivedDate { get; set; }

		public DateTime? ProcessingDate { get; set; }

		public DateTime? FulfilledDate { get; set; }

		public DateTime? PickedDate { get; set; }

		public DateTime? OrderDate { get; set; }

		public int CustomerMasterId { get; set; }

		public int NumItems { get; set; }

		public decimal SubTotal { get; set; }

		public decimal Total { get; set; }

		public decimal Tax { get; set; }

		public decimal SecondaryTax { get; set; }

		public int? InterStoreTransferMasterId { get; set; }

		public bool InterStoreTransferCompleted { get; set; }

		public int? PickedByMasterId { get; set; }

		public string StoreValidationFailedReasons { get; set; }

		public int ReservedLocationMasterId { get; set; }

		public IEnumerable<StoreEComOrderDetailDto> Details { get; set; }

		public IEnumerable<StoreEComOrderFulfillmentDetailDto> FulfillmentDetails { get; set; }

		public int? ModifiedByMasterId { get; set; }

		public int? CreatedByMasterId { get; set; }

		public DateTime? ModifiedTime { get; set; }

		public DateTime? CreatedTime { get; set; }

		public string Comments { get; set; }
	}
}
