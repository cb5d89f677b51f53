/*
 * Grid row for one product line on a store invoice, with units, nullable money amounts, and the
 * store's id and name.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class StoreInvoiceDetailListDto
    {
        public int? Id { get; set; }
        
        public DateTime? InvoiceDate { get; set; }

        public string InvoiceNumber { get; set; }

        public string StyleNumber { get; set; }

        public Guid ProductGid { get; set; }

        /// <summary>
        /// Units is a plain int, while every money field below is a nullable decimal.
        /// </summary>
        public int Units { get; set; }

        public decimal? Price { get; set; }

        public decimal? IVA { get; set; }

         public decimal? Tax { get; set; }

        public decimal? Total { get; set; }

        public int? StoreId { get; set; }

        public string StoreName { get; set; }
    }
}
