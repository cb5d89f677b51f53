/*
 * Holds an order for the terminal managers: order number and id, customer name and address, tax
 * and order totals, and a list of line items. AddDetail appends OrderDetail lines, and Details
 * exposes that same list as IEnumerable<IOrderDetail>.
 */
using System.Collections.Generic;
using Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts;

namespace Galtefen.CYDETIA.Business.CreditCardProcessing.TerminalManagers.Common
{
    public class Order : IOrder
    {
        public string OrderNumber { get; set; }

        public IEnumerable<IOrderDetail> Details { get { return _details; } }

        private List<OrderDetail> _details;

        public Order()
        {
            _details = new List<OrderDetail>();
        }

        /// <summary>
        /// Adding a line does not recompute TaxTotal or OrderTotal; they are set on their own.
        /// </summary>
        public void AddDetail(int qty, string description, decimal total)
        {
            _details.Add(new OrderDetail
            {
                description = description,
                qty = qty,
                total = total
            });

        }

        public string CustomerName { get; set; }

        public string CustomerStreetAddress { get; set; }

        public string CustomerZipCode { get; set; }

        public int OrderId { get; set; }

        public decimal TaxTotal { get; set; }

        public decimal OrderTotal { get; set; }
    }

    public class OrderDetail : IOrderDetail
    {
        public int qty { get; set; }

        public string description { get; set; }

        public decimal total { get; set; }
    }
}
