/*
 * Contract for a named generator that turns invoice requests into fiscal documents or receipts,
 * reporting through a caller-supplied status object.
 */
using System;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.Model;

namespace Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices
{
    public interface IFiscalDocumentGeneratingService : IFiscalDocumentConfigProvider
    {
        string Name { get; }

        FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status);

        FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status);

        /// <summary>
        /// The nullable result lets a closeout return no identifier.
        /// </summary>
        Guid? CloseoutLocation(Guid locationGid);
    }
}
