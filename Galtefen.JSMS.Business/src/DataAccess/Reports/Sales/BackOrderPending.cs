/*
 * Plain row for a pending back-order report, with order, customer, back-order type and style, plus
 * ordered, invoiced, shipped and pending quantities.
 */
using System;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    public class BackOrderPending {
        public Int32 id { get; set; }
        public string orderNumber { get; set; }
        public string customerFullName { get; set; }
        public string boType { get; set; }
        public string styleNumber { get; set; }
        public Int32 qtyOrdered { get; set; }
        public Int32 qtyInvoiced { get; set; }
        public Int32 qtyShipped { get; set; }
        public Int32 qtyPending { get; set; }
    }
}
