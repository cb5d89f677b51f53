/*
 * Carries a purchase order header with its lines and log entries; the class is sealed and tagged
 * as a replicated PurchaseOrder entity identified by Gid and MasterId. The vendor, the shipping
 * address and the audit users each appear as an obsolete Guid and a nullable int MasterId, and no
 * code here relates the two.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	[ReplicatedEntity (ReplicatedEntityType.PurchaseOrder, 100)]
	public sealed class StorePurchaseOrderDto : MemberwiseEquatable<StorePurchaseOrderDto>, IIdentifiedByGid, IIdentifiedByMasterId {
		public Guid Gid { get; set; }

		public int MasterId { get; set; }

		/// <summary>
		/// Status, Type and ShipMethod are enums, so an order with none of them set reads as each
		/// enum's zero value.
		/// </summary>
		public PurchaseOrderStatus Status { get; set; }

		public PurchaseOrderType Type { get; set; }

		public PurchaseOrderShipMethod ShipMethod { get; set; }

		public string Name { get; set; }

		public string Number { get; set; }

		[Obsolete]
		public Guid? Vendor { get; set; }

		public int? VendorMasterId { get; set; }

		public DateTime? SubmittedDate { get; set; }

		public DateTime? AcknowledgedDate { get; set; }

		[Obsolete]
		public Guid? ShippingAddress { get; set; }

		public int? ShippingAddressMasterId { get; set; }

		public decimal Freight { get; set; }

		/// <summary>
		/// IsSubmitted and SubmittedDate are separate fields, so the flag can be true while the
		/// date is still null.
		/// </summary>
		public bool IsSubmitted { get; set; }

		public DateTime? BillDate { get; set; }

		public decimal CreditBalance { get; set; }

		public string InvoiceNumber { get; set; }

		public IEnumerable<StorePurchaseOrderDetailDto> Details { get; set; }

		public IEnumerable<StorePurchaseOrderLogEntryDto> LogEntries { get; set; }

		[Obsolete("To be removed, Use ModifiedBy_MasterId")]
		public Guid? ModifiedBy { get; set; }

		public int? ModifiedByMasterId { get; set; }

		[Obsolete ("To be removed, Use CreatedBy_MasterId")]
		public Guid? CreatedBy { get; set; }

		public int? CreatedByMasterId { get; set; }

		public DateTime? ModifiedTime { get; set; }

		public DateTime? CreatedTime { get; set; }

		public string Comments { get; set; }
	}
}
