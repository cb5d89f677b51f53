/*
 * One invoice line with quantity, EAN, style, list, sale and wholesale prices, a description, the
 * seller and the product.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Stores
{
    public class StoreInvoiceDetailDto
    {
        /// <summary>
        /// [Key] is on the nullable Id, not on PkId, so PkId is an ordinary string here.
        /// </summary>
        [Key]
        public Nullable<int> Id { get; set; }

        public string PkId { get; set; }

        public Nullable<int> Qty { get; set; }

        public string Ean { get; set; }

        public string StyleNumber { get; set; }

        public Nullable<decimal> ListPrice { get; set; }

        public Nullable<decimal> Price { get; set; }

        public Nullable<decimal> WholesalePrice { get; set; }

        public string Descrip { get; set; }

        public Guid? SoldByGid { get; set; }

        public int? SoldByInt { get; set; }

        public string SoldBy { get; set; }

        public Guid? ProductGid { get; set; }
    }

}
