/*
 * Redefines the spGetTopCustomers procedure, which must already exist for ALTER PROC to succeed.
 * Over a date range, it totals each customer's invoice count, subtotal, total with tax and units.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2020_11
{
    [Migrator.Framework.Migration(2020, 11, 30, 13, 20, 0)]
    public class TopCustomers : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // Both dates are cast to date, so their time of day is ignored. The inner joins drop
            // invoices with no matching customer, and RECOMPILE builds a fresh plan on every call.
            Database.ExecuteNonQuery("ALTER PROC spGetTopCustomers (\r\n\r\n\t@startDate datetime,\r\n\r\n\t@endDate dateTime\r\n\r\n  \r\n\r\n)\r\n\r\n WITH RECOMPILE\r\n\r\nAS\r\n\r\nselect  c.id as CustomerId, c.fullName as FullName, c.email as Email, c.PHONENUM1 PhoneNum1, c.phonenum2 PhoneNum2,\r\n\r\ncount(*) Tickets, sum(vras.subTotal) Sales, sum(vras.total) SalesWithTax, sum(vras.units) Units \r\n\r\n\r\n\r\nfrom viewRASInvoice vras\r\n\r\njoin invoice i on i.id = vras.id\r\n\r\njoin viewCustomerList c on c.id = i.customer\r\n\r\nwhere vras.reportDate >= cast(@startDate as date) and vras.reportDate <= cast(@endDate as date)\r\n\r\ngroup by c.id, c.fullName, c.email, c.Phonenum1, c.phonenum2\r\n\r\nOPTION (RECOMPILE)");
        }
    }
}
