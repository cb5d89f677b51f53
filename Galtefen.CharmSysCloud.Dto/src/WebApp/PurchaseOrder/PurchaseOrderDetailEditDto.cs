/*
 * One purchase order line. TotalCost is stored as given and is not derived here from ItemCost and
 * QtyOrdered.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.PurchaseOrder
{
    public class PurchaseOrderDetailEditDto : DataObjectDto
    {
        public string StyleNumber { get; set; }

        public string Title { get; set; }

        public int QtyOrdered { get; set; }

        public decimal ItemCost { get; set; }

        public decimal TotalCost { get; set; }

        public int ProductId { get; set; }

        public Guid Gid { get; set; }

        public Guid ProductGid { get; set; }
    }
}
