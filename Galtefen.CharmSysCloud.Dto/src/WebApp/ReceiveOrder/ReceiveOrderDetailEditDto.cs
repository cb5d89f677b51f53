/*
 * One received line with quantity, unit cost and total cost. TotalCost is stored as given and is
 * not computed from the other two.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.ReceiveOrder
{
    public class ReceiveOrderDetailEditDto : DataObjectDto
    {
        public string StyleNumber { get; set; }

        public string Title { get; set; }

        public int QtyOrdered { get; set; }

        public decimal ItemCost { get; set; }

        public decimal TotalCost { get; set; }

        public Guid Gid { get; set; }
    }
}
