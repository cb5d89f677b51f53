/*
 * Grid row for a store invoice and its electronic invoice, carrying totals, the electronic invoice
 * number and dates, and the PDF and XML documents as byte arrays.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class StoreElectronicInvoiceListDto
    {
        public int Store_Id { get; set; }

        public int Id { get; set; }

        public Guid Gid { get; set; }

        public string Type { get; set; }

        public string InvoiceNumber { get; set; }

        public DateTime FulfilledDate { get; set; }

        public int TotalItems { get; set; }

        public decimal SubTotal { get; set; }

        public decimal Tax { get; set; }

        public decimal Total { get; set; }

        public string ElectronicInvoiceNumber { get; set; }

        public DateTime? ElectronicInvoiceGenDate { get; set; }

        public DateTime? ElectronicInvoiceCancelledDate { get; set; }

        public byte[] ElectronicInvoicePdf { get; set; }

        public byte[] ElectronicInvoiceXml { get; set; }

        public string TypeString { get; set; }

        /// <summary>
        /// HasPDFAndXML is a stored flag; it is not derived from the two byte arrays.
        /// </summary>
        public bool HasPDFAndXML { get; set; }

        /// <summary>
        /// PDFColumn, XMLColumn and GenerateColumn are separate Guid values, apart from the
        /// invoice's own Gid.
        /// </summary>
        public Guid PDFColumn { get; set; }

        public Guid XMLColumn { get; set; }

        public Guid GenerateColumn { get; set; }
    }
}
