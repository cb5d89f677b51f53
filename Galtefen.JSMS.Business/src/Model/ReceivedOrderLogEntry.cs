/*
 * Stores one timestamped text message tied to a received order. The association gives that order a
 * collection of its log entries.
 */
using System;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model
{
	public	class ReceivedOrderLogEntry : Base.BaseDOWithGid, Galtefen.Charm.Objects.Specs.IIdentifiedByGid {
		public	ReceivedOrderLogEntry(Session sess) : base(sess) {}
	
		Guid _gid;	
		ReceivedOrder _ReceivedOrder;
		/// <summary>
		/// The association name must match the collection end on ReceivedOrder. The foreign key is
		/// stored in the ReceivedOrderId column.
		/// </summary>
		[Association("ReceivedOrderLogs"), Persistent("ReceivedOrderId")]
		public	ReceivedOrder ReceivedOrder
		{
			[System.Diagnostics.DebuggerStepThrough()] get { return _ReceivedOrder; }
			[System.Diagnostics.DebuggerStepThrough()] set { SetPropertyValue<ReceivedOrder>(nameof(ReceivedOrder), ref _ReceivedOrder, value); }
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
