/*
 * Grid row for a store invoice header: ids, Gid, number and fulfilled date, item count and money
 * totals, payment type, electronic and fiscal document fields, timestamps and seller.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class StoreInvoiceListDto
    {
        public int? Id { get; set; }

        public int? MasterId { get; set; }

        public int? StoreId { get; set; }

        public Guid Gid { get; set; }

        public int? SchemaVersion { get; set; }

        public string InvoiceNumber { get; set; }

        public DateTime? FulfilledDate { get; set; }

        public int TotalItems { get; set; }

        /// <summary>
        /// SubTotal, Tax and Total are non-nullable decimals that default to 0, while Tax2 is
        /// nullable.
        /// </summary>
        public decimal SubTotal { get; set; }

        public decimal Tax { get; set; }

        public decimal Total { get; set; }

        public string PaymentType { get; set; }

        public string InvoiceLookupCode { get; set; }

        public string ElectronicInvoiceNumber { get; set; }

        public DateTime? ElectronicInvoiceGenDate { get; set; }

        public DateTime? ElectronicInvoiceCancelledDate { get; set; }

        public string FiscalDocumentNumber { get; set; }

        public decimal? Tax2 { get; set; }

        /// <summary>
        /// HasElectronicInvoice is a stored flag, not derived from the electronic invoice fields.
        /// </summary>
        public bool HasElectronicInvoice { get; set; }

        public DateTime? ModifiedDateTime { get; set; }

        public DateTime? LastUpdated { get; set; }

        /// <summary>
        /// The seller is held three ways: optional Gid, int Id and display name.
        /// </summary>
        public Guid? SoldByGid { get; set; }

        public int SoldById { get; set; }

        public string SoldBy { get; set; }
    }
}
