/*
 * Holds one fiscal closeout result as settable properties behind IStoreFiscalCloseoutResults;
 * LocationGid is nullable, so a result may name no location, while ReportDate reads as
 * DateTime.MinValue when unset.
 */
using System;
using Galtefen.Charm.Objects.Specs.Store.Fiscal;

namespace Galtefen.Charm.Objects.DTO.Fiscal {
	public class StoreFiscalCloseoutResultsDto : IStoreFiscalCloseoutResults {
		public Guid Gid { get; set; }

		public DateTime ReportDate { get; set; }

		public Guid? LocationGid { get; set; }

		public int NumberOfInvoices { get; set; }

		public decimal TotalInvoiceAmount { get; set; }

		public int NumberOfCreditNotes { get; set; }

		public decimal TotalCreditNotesAmount { get; set; }

		public string SourceDoc { get; set; }
	}
}
