/*
 * Row for an out-of-town sales report, with invoice number and id, total, customer last name,
 * fulfilled date and a state string.
 */
using System;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    public class OutOfTownSales {
        public string invoiceNumber { get; set; }
        public Int32 invoiceId { get; set; }
        public decimal total { get; set; }
        public string lastName { get; set; }
        public DateTime fulfilledDate { get; set; }
        public string state { get; set; }

    }
}
