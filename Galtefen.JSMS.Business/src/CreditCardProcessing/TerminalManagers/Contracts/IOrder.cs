/*
 * Read-only order data for a terminal: order number and id, customer name and address, line
 * details, and tax and order totals.
 */
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts
{
    public interface IOrder
    {
        string OrderNumber { get; }
        int OrderId { get; }
        string CustomerName { get; }
        string CustomerStreetAddress { get; }
        string CustomerZipCode { get; }
        IEnumerable<IOrderDetail> Details { get; }
        decimal TaxTotal { get; }
        decimal OrderTotal { get; }
    }

}
