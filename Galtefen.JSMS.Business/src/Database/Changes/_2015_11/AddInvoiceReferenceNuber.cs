/*
 * Schema migration that adds an invoiceReferenceNumber column to invoice and then redefines the
 * invoice list report view so it returns that column. The column has to be added first, because
 * the ALTER VIEW that names it would fail otherwise.
 */
using System;
using System.Linq;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_11
{
    [Migration(2015, 11, 13, 10, 13, 10)]
    public class AddInvoiceReferenceNuber : Migration
    {
        public override void Up()
        {
            Database.AddColumn("invoice", "invoiceReferenceNumber", DbType.String, 100);
            // The view lists only invoices with state above 10, and paymentTotal counts only
            // posted payments. An invoice of 100 with posted payments of 30 and 20 and an unposted
            // payment of 10 shows paymentTotal 50 and balance 50. soldBy falls back to
            // 'Split/None' when no user matches.
            Database.ExecuteNonQuery(@"

 ALTER view [dbo].[RptInvoiceListView]
AS
select i.id, i.invoiceNumber, i.invoiceReferenceNumber, i.invoiceType, i.state, 
i.Subtotal, i.shippingAmount, i.Tax, i.Total, c.fullName,
(select isnull(SUM(amount),0) from InvoicePayment ip
join Invoice pi on ip.invoiceId = pi.id
where pi.id = i.id and ip.posted = 1
) as paymentTotal,   

ISNULL(i.Total - (select ISNULL(SUM(amount),0) from InvoicePayment ip
									 join Invoice pi on pi.id = ip.invoiceId
									where pi.id = i.id and ip.posted = 1
		),0) as balance, 

um.Name as modifiedBy, uc.Name as createdBy, isnull(us.name,'Split/None') as soldBy,
fulfilledDate, i.modifiedTime, i.createdTime, isa.name as shippingAddressName, isa.address1 as
 shippingAddress1,
 (select top 1 timeStamp from InvoiceFulfillment where InvoiceFulfillment.invoiceId = i.id) shipDate
from   Invoice i
left 
outer join Customer C on C.id = i.customer
left outer join [User] um on I.modifiedBy = um.id
left outer join [User] uc on I.createdBy = uc.id
left outer join InvoiceShippingAddress isa on isa.id = i.shippingAddress

left outer join [User] us on I.soldBy = us.id
where  i.state > 10
 
");

        }

        public override void Down()
        {
        }
    }

}
