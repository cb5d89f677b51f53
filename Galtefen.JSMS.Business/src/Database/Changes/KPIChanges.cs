/*
 * Redefines the RptIxmezoKPI view, which totals sales and quantity per day, per KPI section from
 * dbo.getKPISection, and per seller.
 */
namespace Galtefen.JSMS.Business.Database.Changes
{
    using Migrator.Framework;

    [Migration(2012, 7, 25, 14, 37, 0)]
    public class KPIChanges : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // DATEADD(dd, DATEDIFF(dd, 0, x), 0) cuts fulfilledDate back to midnight, so sales at
            // 09:00 and 17:30 on one day fall into one group. The same expression must repeat in
            // GROUP BY. Only posted transactions on fulfilled invoices with state 30, for products
            // whose vendor code is 'PAN', are counted.
            base.Database.ExecuteNonQuery(@"
                  ALTER VIEW RptIxmezoKPI
                    AS
                    select DATEADD(dd,(DATEDIFF(dd,0,i.fulfilledDate)),0) as fulfilledDate, dbo.getKPISection(product.styleNumber) as name, sum(id.total) as total, sum(id.qty) as qty, i.soldBy
                    from   invoiceDetail id
                    join   InvoiceTransaction  it on id.invoiceTransactionId = it.id
                    join   Invoice i on it.invoiceId = i.id
                    join   Product	 on id.productId = Product.id
                    join   ProductVendor  v on v.id = product.vendor
                    where  i.fulfilledDate is not null
                    and    i.state = 30
                    and    it.posted = 1
                    and    v.code = 'PAN'

                    GROUP BY DATEADD(dd,(DATEDIFF(dd,0,i.fulfilledDate)),0), dbo.getKPISection(product.styleNumber), i.soldBy
                ");
        }
    }
}
