using System;
using System.Collections.Generic;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;

namespace Galtefen.JSMS.Business.FiscalDocuments.Model
{
    /// <summary>
    /// A request to generate the fiscal document of an invoice: where it is printed or sent, and
    /// for a manual document the number typed in.
    /// </summary>
    public class FiscalDocumentGenerationRequestParameters
    {
        public Guid InvoiceGid { get; set; }
        public Guid DestinationGid { get; set; }
        public string EmailAddress { get; set; }
        public int NumberOfCopies { get; set; }
        public bool IsManual { get; set; }
        public string FiscalDocumentNumber { get; set; }
        public IEnumerable<PartialGiftReceiptDetailDTO> PartialGiftReceiptDetails { get; set; }
    }

    /// <summary>
    /// A request to print a receipt (regular or gift, the whole invoice or some of its lines) through
    /// the fiscal document service; NumberOfCopies counts the copies after the first.
    /// </summary>
    public class FiscalDocumentReceiptRequestParameters
    {
        public Guid InvoiceGid { get; set; }
        public Guid DestinationGid { get; set; }
        public bool IsGiftReceipt { get; set; }
        public int NumberOfCopies { get; set; }
        public bool IsManual { get; set; }
        public string FiscalDocumentNumber { get; set; }
        public IEnumerable<PartialGiftReceiptDetailDTO> PartialGiftReceiptDetails { get; set; }
    }

    /// <summary>
    /// The progress of a generation, which the service reports as it goes.
    /// </summary>
    public class FiscalDocumentGenerationStatus
    {
        public string StatusText { get; set; }
    }

    /// <summary>
    /// How a generation ended: the document generated, or the error that stopped it.
    /// </summary>
    public class FiscalJobResults
    {
        public bool DocumentGenerated { get; set; }
        public string ErrorMessage { get; set; }

        public static FiscalJobResults Success()
        {
            return new FiscalJobResults { DocumentGenerated = true };
        }

        public static FiscalJobResults Error(string message)
        {
            return new FiscalJobResults { DocumentGenerated = false, ErrorMessage = message };
        }
    }
}
