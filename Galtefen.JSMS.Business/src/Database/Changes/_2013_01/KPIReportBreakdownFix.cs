/*
 * Redefines the RptIxmezoKPI view, which totals invoice line amounts and quantities per day, per
 * KPI section taken from getKPISection on the style number, and per commission user.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2013_01
{
    [Migration(2013, 1, 4, 17, 2)]
    public class KPIReportBreakdownFix : Migration
    {
        public override void Up()
        {
            // DATEADD(dd, DATEDIFF(dd,0,x),0) drops the time, so a line fulfilled at 17:02 is
            // counted under midnight of that day. Only invoices with a fulfilled date, state 30,
            // posted transactions and vendor code PAN are counted. Inner joins drop lines that
            // have no commission row, and a line with several commission rows is counted once
            // under each user.
            this.Database.ExecuteNonQuery(@"                        
                                      ALTER VIEW [dbo].[RptIxmezoKPI]
                    AS
                    select DATEADD(dd,(DATEDIFF(dd,0,i.fulfilledDate)),0) as fulfilledDate, 
                    dbo.getKPISection(product.styleNumber) as name, sum(id.total) as total, sum(id.qty) as qty, 
                    idc.commissionUser as soldBy
                    from   invoiceDetail id
                    join   InvoiceTransaction  it on id.invoiceTransactionId = it.id
                    join   Invoice i on it.invoiceId = i.id
                    join   InvoiceDetailCommission idc on id.id = idc.invoiceDetailId
                    join   Product	 on id.productId = Product.id
                    join   ProductVendor  v on v.id = product.vendor
                    where  i.fulfilledDate is not null
                    and    i.state = 30
                    and    it.posted = 1
                    and    v.code = 'PAN'

                    GROUP BY DATEADD(dd,(DATEDIFF(dd,0,i.fulfilledDate)),0), dbo.getKPISection(product.styleNumber), idc.commissionUser

                                            ");
        }

        public override void Down()
        {
        }
    }
}
