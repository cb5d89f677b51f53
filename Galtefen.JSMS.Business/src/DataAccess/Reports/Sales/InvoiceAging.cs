/*
 * Row for an invoice aging report, with invoice number and id, total, sales associate, created and
 * modified dates, an age kept as text, comments and an integer state.
 */
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public class InvoiceAging
    {            
            public string invoiceNumber { get; set; }
            public Decimal total{ get; set; }
            public String salesAssociateName{ get; set; }
            public DateTime createdDate{ get; set; }
            public DateTime lastModifiedDate{ get; set; }
            public String age{ get; set; }
            public String comments { get; set; }
            public int state { get; set; }
            public int id { get; set; }
    }
}
