/*
 * Stores one timestamped text message tied to a purchase order. The association gives the order a
 * collection of its log entries.
 */
using System;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model
{
	public	class PurchaseOrderLogEntry : Base.BaseDOWithGid, Galtefen.Charm.Objects.Specs.IIdentifiedByGid {
		public	PurchaseOrderLogEntry(Session sess) : base(sess) {}
	
		Guid _gid;	
		PurchaseOrder _purchaseOrder;
		/// <summary>
		/// The association name must match the collection end on PurchaseOrder. The foreign key is
		/// stored in the purchaseOrderId column.
		/// </summary>
		[Association("PurchaseOrderLogs"), Persistent("purchaseOrderId")]
		public	PurchaseOrder PurchaseOrder
		{
			[System.Diagnostics.DebuggerStepThrough()] get { return _purchaseOrder; }
			[System.Diagnostics.DebuggerStepThrough()] set { SetPropertyValue<PurchaseOrder>(nameof(PurchaseOrder), ref _purchaseOrder, value); }
		}
		
		/// <summary>
		/// Nullable, so an entry may be saved without a time.
		/// </summary>
		DateTime? _timeStamp;
		public	DateTime? TimeStamp
		{
			[System.Diagnostics.DebuggerStepThrough()] get { return _timeStamp; }
			[System.Diagnostics.DebuggerStepThrough()] set { SetPropertyValue<DateTime?>(nameof(TimeStamp), ref _timeStamp, value); }
		}
		
		string _message;
		/// <summary>
		/// Free text. No length or content rule is enforced here.
		/// </summary>
		public	string Message
		{
			[System.Diagnostics.DebuggerStepThrough()] get { return _message; }
			[System.Diagnostics.DebuggerStepThrough()] set { SetPropertyValue<string>(nameof(Message), ref _message, value); }
		}
		

	}
}
