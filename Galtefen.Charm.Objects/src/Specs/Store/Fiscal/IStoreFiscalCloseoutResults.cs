    /*
     * Read-only fiscal closeout totals for a report date and optional location: invoice and
     * credit-note counts and amounts, plus a source document string.
     */
    using System;

namespace Galtefen.Charm.Objects.Specs.Store.Fiscal
{
    public interface IStoreFiscalCloseoutResults
    {
        DateTime ReportDate { get; }
        Guid? LocationGid { get; }

        int NumberOfInvoices { get; }
        decimal TotalInvoiceAmount { get; }

        int NumberOfCreditNotes { get; }
        decimal TotalCreditNotesAmount { get; }

        string SourceDoc { get; }
    }

}
