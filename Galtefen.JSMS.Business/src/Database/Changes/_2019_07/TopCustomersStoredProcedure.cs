/*
 * Replaces the spGetTopCustomers stored procedure, which totals tickets, sales and units per
 * customer over a range of report dates.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2019_07
{
    [Migration(2019, 8, 8, 1, 1, 1)]
    public class TopCustomersStoredProcedure : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // CREATE PROC must begin its own batch, hence the GO lines. Invoices with no customer
            // all fall into CustomerId 0. Both parameters are cast to date, so a call ending at 3
            // PM still covers that whole day.
            var sql = $@"
 
IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'spGetTopCustomers')
DROP PROCEDURE spGetTopCustomers
GO

CREATE PROC spGetTopCustomers (
	@startDate datetime,
	@endDate dateTime
)
AS
select   isnull(c.id,0) as CustomerId, c.fullName as FullName, c.email as Email, c.PHONENUM1 PhoneNum1, c.phonenum2 PhoneNum2,
count(*) Tickets, sum(vras.subTotal) Sales, sum(vras.total) SalesWithTax, sum(vras.units) Units 

from viewRASInvoice vras
join invoice i on i.id = vras.id
left outer join viewCustomerList c on c.id = i.customer
where vras.reportDate >= cast(@startDAte as date) and vras.reportDate <= cast(@endDate as date)
group by isnull(c.id,0), c.fullName, c.email, c.Phonenum1, c.phonenum2
 
GO 
";
            ScriptHelper.RunScript(Database,sql);
        }
    }
}
