/*
 * Rebuilds three reporting views over fulfilled invoices. A detail view keeps only lines with
 * widgetType 1 or 110. An invoice view sums those lines per invoice and fulfilled day. A returns
 * view sums only the lines with negative qty.
 */
using System.Linq;
using Migrator;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Views {
    [Migration(2016, 2, 8, 17, 15, 0)]
    public class RASViews : Migration
    {
        public override void Up()
        {
            // Views are dropped in the reverse of their creation order. A null tax counts as 0, so
            // a line with Total 10, taxAmount null and SecondaryTaxAmount 2 adds 12 to total and
            // 10 to subTotal.
            string sql = @"
IF OBJECT_ID('viewRASInvoiceReturns', 'V') IS NOT NULL
    DROP VIEW viewRASInvoiceReturns;

GO

IF OBJECT_ID('viewRASInvoice', 'V') IS NOT NULL
    DROP VIEW viewRASInvoice;

GO

IF OBJECT_ID('viewRASInvoiceDetail', 'V') IS NOT NULL
    DROP VIEW viewRASInvoiceDetail;

GO

CREATE view viewRASInvoiceDetail
AS
select *
from   invoiceDetail
where   widgetType = 1 or widgetType = 110

GO

CREATE VIEW viewRASInvoice
AS
select invoice.id, cast(fulfilledDate as date) as reportDate,  sum(invoiceDetail.Total) subTotal,
				   sum(invoiceDetail.Total + isnull(invoiceDetail.taxAmount,0) + isnull(invoiceDetail.SecondaryTaxAmount,0)) as total, sum(invoiceDetail.qty) units
from viewRASInvoiceDetail invoiceDetail
join invoice on invoice.id = invoiceDetail.invoiceid
where  invoice.state = 30 and invoice.fulfilledDate is not null
group by invoice.id, cast(fulfilledDate as date)

GO 

CREATE view viewRASInvoiceReturns
AS
select invoice.id  ,sum(invoiceDetail.Total) subTotal, 
 sum(invoiceDetail.Total + isnull(invoiceDetail.taxAmount,0) + isnull(invoiceDetail.SecondaryTaxAmount,0)) as total,
 sum(invoiceDetail.qty) units
from viewRASInvoiceDetail invoiceDetail
join invoice on invoice.id = invoiceDetail.invoiceid 
where   invoice.state = 30 and invoice.fulfilledDate is not null and qty < 0
group by invoice.id, fulfilledDate

GO
";

            ScriptHelper.RunScript(Database, sql);


        }

        /// <summary>
        /// Down is empty, so rolling back leaves the views in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
