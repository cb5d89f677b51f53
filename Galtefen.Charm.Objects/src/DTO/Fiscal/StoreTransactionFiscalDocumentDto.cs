/*
 * Carries a fiscal document tied to a store transaction, with raw XML and PDF bytes and the text
 * sent and received. It is tagged as a validatable replicated FiscalDocument entity and is
 * identified by both MasterId and Gid.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Fiscal {
	[ReplicatedEntity (ReplicatedEntityType.FiscalDocument, 100, CanValidate = true)]
	public class StoreTransactionFiscalDocumentDto : MemberwiseEquatable<StoreTransactionFiscalDocumentDto>, IIdentifiedByMasterId, IIdentifiedByGid {
		public int MasterId { get; set; }

		public Guid Gid { get; set; }

		/// <summary>
		/// Both transaction references are nullable, so a document can exist with no transaction
		/// attached.
		/// </summary>
		public int? TransactionMasterId { get; set; }

		public int? TransactionClassMasterId { get; set; }

		public bool IsPosted { get; set; }

		public bool IsManual { get; set; }

		public string ErrorMessage { get; set; }

		public bool IsReportedToMall { get; set; }

		public DateTime? DateGenerated { get; set; }

		public string FiscalNumber { get; set; }

		/// <summary>
		/// Xml, Pdf and ReceiptPdf hold raw bytes and stay null until set.
		/// </summary>
		public byte [] Xml { get; set; }

		public byte [] Pdf { get; set; }

		public byte [] ReceiptPdf { get; set; }

		public string GenericData1 { get; set; }

		public string GenericData2 { get; set; }

		public string DataSent { get; set; }

		public string DataReceived { get; set; }

		public bool IsValidated { get; set; }
	}
}
