/*
 * Replicated mobile record for a product: identity, type, style, title, price, and two tax amounts
 * with matching taxable flags. It also holds the vendor, grouping values, bin, EAN and an optional
 * fee type.
 */
using Galtefen.JSMS.Business.Annotations;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class ProductMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string Gid { get; set; }

        public int ProductType { get; set; }

        public string StyleNumber { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Price, PriceWithTax and both tax amounts are whole long values, and this type applies no
        /// scale to them.
        /// </summary>
        public long Price { get; set; }

        public long PriceWithTax { get; set; }

        public long TaxAmount { get; set; }

        public long TaxAmount2 { get; set; }

        public bool Taxable { get; set; }

        public bool Taxable2 { get; set; }

        public string VendorName { get; set; }

        public string Descrip { get; set; }

        /// <summary>
        /// GroupId, VendorId and FeeType are nullable, so a product may have none of them.
        /// </summary>
        public int? GroupId { get; set; }

        public string GroupOptionName { get; set; }

        public string GroupValue { get; set; }

        public string Bin { get; set; }

        public string Ean { get; set; }

        public int? VendorId { get; set; }

        public int? FeeType { get; set; }

        public bool Deleted { get; set; }
    }
}
