/*
 * Rebuilds the viewElSalvadorSales view so that each sold invoice line also reports the customer's
 * secondary client ID and the codes of both ID-document types. Those codes come from two separate
 * joins to CustomerIdDocumentType. The view reads the columns added by
 * Apr_AddSecondaryIdToCustomer, whose version stamp is earlier. The script also expects the view
 * to exist already, since it drops the view first.
 */
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
	[Migration(2021,04,06,01,22,11)]
	public class Apr_ElSalvadorReportFixes : Migration
	{ 
		public override void Down()
		{
		}
		
		public override void Up()
		{
			// The Go line splits the DROP from the CREATE, since CREATE VIEW must start its own
			// batch. The line total adds both tax amounts and treats a null secondary tax as 0.
			// Only invoices in state 30 with a fulfilled date are listed.
			var sql =
				@"
DROP VIEW dbo.viewElSalvadorSales;
Go
CREATE view viewElSalvadorSales
AS
SELECT invoiceNumber, invoice.fulfilledDate, customer.fullName, customer.ClientId, customerlist.phonenum1, customerlist.email,
  p.styleNumber,
  invoiceDetail.qty, invoiceDetail.total + invoiceDetail.taxAmount + isnull(invoiceDetail.SecondaryTaxAmount,0)  as total,
  u.username as soldBy, vi.descrip, InvoiceDetail.id,
  invoiceDetail.cost unitCost,
  invoiceDetail.cost * invoiceDetail.qty as totalCost,
  invoiceDetail.listPrice as listPrice,
  invoiceDetail.discountAmount as discountAmount,
  invoiceDetail.price,
  customer.secondaryClientId,
  pcdt.code AS primaryDocumentTypeCode,
  scdt.code AS secondaryDocumentTypeCode

FROM   InvoiceDetail
JOIN   Invoice on invoice.id = invoiceDetail.invoiceId
left outer join customer on customer.id = invoice.customer
left outer join CustomerList on customerlist.id = invoice.customer
left outer join [user] u on u.id = invoice.soldBy
left outer join vwInvoicePaymentDescriptions vi on vi.invoiceId = Invoice.id
left outer join product p on p.id = invoicedetail.productId
LEFT OUTER JOIN dbo.CustomerIdDocumentType pcdt ON pcdt.id = customer.customerIdDocumentTypeId
LEFT OUTER JOIN dbo.CustomerIdDocumentType scdt ON scdt.id = customer.secondaryCustomerIdDocumentTypeId
WHERE invoice.state = 30 and invoice.fulfilledDate is not null
";
			// The whole text, Go separator included, goes to ScriptHelper rather than straight to
			// ExecuteNonQuery.
			ScriptHelper.RunScript(Database, sql);
		}
	}
}
