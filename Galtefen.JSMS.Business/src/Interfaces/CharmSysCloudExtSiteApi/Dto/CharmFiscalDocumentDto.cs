using System;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    /// <summary>
    /// Fiscal document data coming from a charm payment gateway provider
    /// </summary>
    public class CharmFiscalDocumentDto
    {
        /// <summary>
        /// Fiscal document data for one shop order, keyed by the shop order's Gid and number.
        /// </summary>
        public Guid SiteOrderGid { get; set; } // required
        public string SiteOrderNumber { get; set; } // required
        public string? FiscalDocumentNumber { get; set; } // required
        public DateTime? FiscalDocumentDate { get; set; }
        public byte[]? FiscalDocumentXml { get; set; }
        public byte[]? FiscalDocumentPdf { get; set; }
        public FiscalDocumentType? FiscalDocumentType { get; set; }
        /// <summary>
        /// Number of the earlier fiscal document that this one amends.
        /// </summary>
        public string? AffectedFiscalDocumentNumber { get; set; } // required only when is credit note
    }
}
