/*
 * Maps rows of the database view viewCurrentProductInventorySummary, one per product, with on-hand
 * and on-order quantities and their reserved counts. The members are plain auto-properties, so
 * setting one raises no XPO change notification.
 */
namespace Galtefen.JSMS.Business.Model
{
    [DevExpress.Xpo.Persistent("viewCurrentProductInventorySummary")]
    public class ViewCurrentProductInventorySummary : DevExpress.Xpo.XPLiteObject
    {
        public ViewCurrentProductInventorySummary(DevExpress.Xpo.Session sess) : base(sess)
        {
        }

        /// <summary>
        /// The key is the Product reference itself, read from the id column.
        /// </summary>
        [DevExpress.Xpo.Key(), DevExpress.Xpo.Persistent("id")]
        public Product product { get; set; }

        public int qtyOnHand { get; set; }

        public int qtyOnHandReserved { get; set; }

        public int qtyOnOrder { get; set; }

        public int qtyOnOrderReserved { get; set; }
    }
}
