/*
 * Defines one transaction-wide log message, tagged as a ReplicatedEntity of type
 * TransactionGlobalLog with CanValidate set and tied to its transaction by StoreTransactionGid.
 * Also defines a set of source names.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.Dto.Transactions
{
	[ReplicatedEntity(ReplicatedEntityType.TransactionGlobalLog, 1, CanValidate = true)]
	public class StoreTransactionGlobalLogDto : MemberwiseEquatable<StoreTransactionGlobalLogDto>, IIdentifiedByMasterId
	{
		public int MasterId { get; set; }
		public Guid MessageGid { get; set; }
		public DateTime TimeStampUtc { get; set; }
		public Guid StoreTransactionGid { get; set; }
		public StoreTransactionLogMessageType MessageType { get; set; }
		public string? Source { get; set; }
		public string? Message { get; set; }
		public string? MessageData { get; set; }
		
	}
	/// <summary>
	/// Each field holds its own name through nameof, so Store equals "Store"; being static fields
	/// rather than const, they cannot appear in case labels or attribute arguments.
	/// </summary>
	public static class StoreTransactionMessageSources
	{
		public static string Store = nameof(Store);
		public static string Cloud = nameof(Cloud);
		public static string ExtSiteApiService = nameof(ExtSiteApiService);
		public static string MxElectronicInvoiceService = nameof(MxElectronicInvoiceService);
	}
}
