using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Model.Config
{
    /// <summary>
    /// A printer or other place a fiscal document can be generated at.
    /// </summary>
    public class FiscalDocumentGenerationDestination
    {
        public Guid Gid { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// What the country's fiscal document service does: whether it is on, when it generates on its
    /// own, which receipts it prints (in place of the store's printers when OverridePrinters is
    /// set), and its destinations.
    /// </summary>
    public class FiscalDocumentGenerationServiceConfig
    {
        public bool Enabled { get; set; }
        public bool AutoGenerateFiscalDocument { get; set; }
        public bool CharmInvoiceMustBeFulfilled { get; set; }
        public bool CanGenerateGiftReceipts { get; set; }
        public bool CanGenerateRegularReceipts { get; set; }
        public bool OverridePrinters { get; set; }
        public IEnumerable<FiscalDocumentGenerationDestination> Destinations { get; set; }
    }
}
