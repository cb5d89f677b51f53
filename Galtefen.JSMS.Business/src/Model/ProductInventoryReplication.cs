/*
 * Maps a lightweight, non-versioned XPO object onto a database view keyed by gid that exposes each
 * product's on-hand, on-order and reserved quantities with modification and replication
 * timestamps.
 */
using System;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model {
	[Persistent("viewProductInventoryReplication")]
	public class ProductInventoryReplication : XPLiteObject {
		public ProductInventoryReplication(Session s) : base(s) {
		}
		[Key]
		public Guid gid { get; set; }
		[Persistent("ProductId")]
		public Product product { get; set; }
		public DateTime? modifiedTime { get; set; }
		public DateTime? replicatedTime { get; set; }
		public int qtyOnHand { get; set; }
		public int qtyOnHandReserved { get; set; }
		public int qtyOnOrder { get; set; }
		public int qtyOnOrderReserved { get; set; }
	}
}
