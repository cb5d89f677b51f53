/*
 * Maps rows of the database view viewProductStatus, one per product Id, with identity fields, cost
 * and price, quantities, image and sheet counts, match results and grouping values. All members
 * are plain auto-properties whose names serve as the column names, so renaming one breaks its
 * mapping, and none raises change notification.
 */
using System;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Summary description for viewProductStatus.
    /// </summary>
    
    [DevExpress.Xpo.Persistent("viewProductStatus")]
    public class ViewProductStatus : DevExpress.Xpo.XPLiteObject
    {
        public ViewProductStatus(DevExpress.Xpo.Session s) : base(s)
        {
        }

        [DevExpress.Xpo.Key()]
        public int Id { get; set; }

        public string StyleNumber { get; set; }

        public string ean { get; set; }

        public string Title { get; set; }

        public decimal Cost { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        /// cloudRevTime and LastMatchAttempt are nullable, so rows with no value in those columns
        /// load as null.
        /// </summary>
        public DateTime? cloudRevTime { get; set; }

        public DateTime? LastMatchAttempt { get; set; }

        public bool LastMatchSuccess { get; set; }

        public bool Active { get; set; }

        public string Comments { get; set; }

        public string Release { get; set; }

        public int Qty { get; set; }

        public int QtyOnOrder { get; set; }

        public int MainImages { get; set; }

        public int IpadThumbImages { get; set; }

        public int IpadMainImages { get; set; }

        public int SheetCount { get; set; }

        /// <summary>
        /// ProductType is held as a raw int here, not as an enum.
        /// </summary>
        public int ProductType { get; set; }

        public string GrpStyleNumber { get; set; }

        public string GrpValue { get; set; }

        public string ExternalItemNumber { get; set; }
    }
}
