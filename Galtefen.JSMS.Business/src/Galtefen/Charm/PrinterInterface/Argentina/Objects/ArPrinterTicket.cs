/*
 * Describes one ticket to print: its type, an optional client, line items and payments, plus a
 * receipt line template.
 */
using solrorix.argentina;
using System;
using System.Collections.Generic;

namespace Galtefen.Charm.PrinterInterface.Argentina.Objects
{
    public class ArPrinterTicket
    {
        public ArPrinterTicketType TicketType { get; set; }
        /// <summary>
        /// Nullable, so a ticket may carry no client data.
        /// </summary>
        public ArPrinterClientData? ClientData { get; set; }
        /// <summary>
        /// Held as IEnumerable, so a lazy query passed in is re-run each time it is enumerated.
        /// </summary>
        public IEnumerable<ArPrinterTicketDetail> Details { get; set; }
        public IEnumerable<ArPrinterTicketPayment> Payments { get; set; }
        public ArPrinterReceiptLineTemplate Template { get; set; }
        
    }

    public class ArPrinterTicketPayment
    {
        public decimal Amount { get; set; }
        public String Descrip { get; set; }
        /// <summary>
        /// Nullable, so a payment can have only an amount and description with no type.
        /// </summary>
        public ArPrinterPaymentType? Type { get; set; }
    }

    public class ArPrinterTicketDetail
    {
        public String ItemNumber { get; set; }
        public String ItemDescription { get; set; }
        /// <summary>
        /// An int, so fractional quantities can't be expressed.
        /// </summary>
        public int ItemQty { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal TaxRate1 { get; set; }
        public decimal TaxRate2 { get; set; }

        public decimal LineItemDiscount { get; set; }
    }
}
