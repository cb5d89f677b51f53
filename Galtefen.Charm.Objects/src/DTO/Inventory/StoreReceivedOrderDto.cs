/*
 * Carries a received order header with its lines and log entries, tagged as a replicated
 * ReceiveOrder entity identified by Gid and MasterId. Its links to a purchase order, a product
 * location, an inter-store transfer and a referenced store are nullable ints, so any of them may
 * be absent. No totals are computed here; they are nullable and hold whatever the code that fills
 * the object sets.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	[ReplicatedEntity (ReplicatedEntityType.ReceiveOrder, 100)]
	public class StoreReceivedOrderDto : MemberwiseEquatable<StoreReceivedOrderDto>, IIdentifiedByGid, IIdentifiedByMasterId {
		
		public Guid Gid { get; set; }
		
		public int MasterId { get; set; }
		
		public ReceivedOrderType Type { get; set; }
		
		public string Name { get; set; }
		
		public string Number { get; set; }
		
		public decimal Freight { get; set; }
		
		public int? VendorMasterId { get; set; }
		
		public string InvoiceNumber { get; set; }
		
		public int? PurchaseOrderMasterId { get; set; }
		
		public int? ProductLocationMasterId { get; set; }
		
		public int? InterStoreTransferMasterId { get; set; }
		
		public DateTime? BillDate { get; set; }
		
		public string ShippingTrackingNumber { get; set; }
		
		public string BoxBarcodeNumber { get; set; }
		
		/// <summary>
		/// IsSubmitted, IsVoided and SubmittedDate are independent fields, so nothing here stops a
		/// voided order from also being marked submitted.
		/// </summary>
		public bool IsSubmitted { get; set; }

		public bool IsVoided { get; set; }

		public decimal CreditBalance { get; set; }
		
		public DateTime? SubmittedDate { get; set; }
		
		public IEnumerable<StoreReceivedOrderDetailDto> Details { get; set; }
		
		public IEnumerable<StoreReceivedOrderLogEntryDto> LogEntries { get; set; }
		
		public int? ModifiedByMasterId { get; set; }
		
		public int? CreatedByMasterId { get; set; }
		
		public DateTime? ModifiedTime { get; set; }
		
		public DateTime? CreatedTime { get; set; }
		
		public string Comments { get; set; }
		
		public int? RefStoreMasterId { get; set; }
		
		public string RefStoreCode { get; set; }
		
		public string RefStoreInternationalId { get; set; }
		
		public DateTime? PickedUpDate { get; set; }
		
		public int? TotalQty { get; set; }
		
		public int? TotalQtyOrdered { get; set; }
		
		public decimal? TotalCost { get; set; }
		
		public decimal? TotalCostOrdered { get; set; }
		
		/// <summary>
		/// The trailing fields are nullable, so null means no value was given, which is distinct
		/// from an enum's zero value or false.
		/// </summary>
		public ReceivedOrderStatus? Status { get; set; }
		
		public ReceivedOrderRtvType? RtvType { get; set; }
		
		public bool? ReceiveAllAndAdjust { get; set; }
	}
}
