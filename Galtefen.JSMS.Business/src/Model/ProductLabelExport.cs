/*
 * Describes one product row for label printing, with the number of labels and a print flag. It
 * reads style, title, vendor, department and stock from the product.
 */
using System.Linq;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductLabelExport
    {
        public Product product { get; set; }

        public int qtyToPrint { get; set; }

        public bool print { get; set; }

        public string styleNumber => product.styleNumber;
        public string title => product.title;
        public ProductVendor vendor => product.vendor;
        public ProductDepartment department => product.department;
        /// <summary>
        /// Totals qtyOnHand over all current inventory rows. The total is 0 when there are none.
        /// </summary>
        public int qtyOnHand => product.currentProductInventory.Sum(prd => prd.qtyOnHand);
    }
}
