/*
 * Recreates the invoice list view used for reporting. Each invoice with state above 10 appears
 * once, with its customer, users, shipping address and fiscal fields joined in and its posted
 * payments summed.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Views {

    [Migration(2020, 12, 10, 21, 48, 3)]
	public class RptInvoiceListViewMigration : Migration
	{
		public override void Up()
		{
			// Only posted payments count. An invoice with Total 100 and posted payments of 30 and
			// 20 shows paymentTotal 50 and balance 50. With no payments it shows paymentTotal 0
			// and balance 100. soldBy reads 'Split/None' when no user matches, and shipDate is one
			// fulfillment timestamp for the invoice, or null if it has none.
			string sql = @"



IF OBJECT_ID('RptInvoiceListView','V') IS NOT NULL
	DROP VIEW [RptInvoiceListView];

GO
CREATE view [dbo].[RptInvoiceListView]
AS
select i.id, i.invoiceNumber, i.invoiceReferenceNumber, i.tempNumber, i.invoiceType, i.state, 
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
 (select top 1 timeStamp from InvoiceFulfillment where InvoiceFulfillment.invoiceId = i.id) shipDate,
	fiscalDocumentGenerated, fiscalDocumentGenerationDate, fiscalDocumentNumber,
 i.invoiceLookupCode
from   Invoice i
left 
outer join Customer C on C.id = i.customer
left outer join [User] um on I.modifiedBy = um.id
left outer join [User] uc on I.createdBy = uc.id
left outer join InvoiceShippingAddress isa on isa.id = i.shippingAddress

left outer join [User] us on I.soldBy = us.id
where  i.state > 10



GO";
			ScriptHelper.RunScript(Database, sql);
		}

		/// <summary>
		/// Down is empty, so rolling back keeps the view.
		/// </summary>
		public override void Down()
		{
		}


	}

}
