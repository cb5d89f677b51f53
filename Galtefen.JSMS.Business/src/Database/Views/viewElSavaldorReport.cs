/*
 * Recreates viewElSalvadorSales with one row per invoice line of invoices in state 30 that have a
 * fulfilledDate. Each row carries customer, seller, product style, payment description and cost
 * columns.
 */
using Migrator;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Views {
    [Migration(2019, 5, 2, 17, 31, 0)]
	public class viewElSavaldorReport : Migration
	{
		public override void Up()
		{
			// taxAmount is added without isnull, so a line with a null taxAmount has a null total.
			// totalCost multiplies unit cost by qty, so cost 4 and qty 3 give 12. The view reads
			// vwInvoicePaymentDescriptions, which must already exist when this runs.
			string sql = @"



IF OBJECT_ID('viewElSalvadorSales','V') IS NOT NULL
	DROP VIEW viewElSalvadorSales;

GO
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
  invoiceDetail.price

FROM   InvoiceDetail
JOIN   Invoice on invoice.id = invoiceDetail.invoiceId
left outer join customer on customer.id = invoice.customer
left outer join CustomerList on customerlist.id = invoice.customer
left outer join [user] u on u.id = invoice.soldBy
left outer join vwInvoicePaymentDescriptions vi on vi.invoiceId = Invoice.id
left outer join product p on p.id = invoicedetail.productId
WHERE invoice.state = 30 and invoice.fulfilledDate is not null


GO";
			ScriptHelper.RunScript(Database, sql);
		}

		/// <summary>
		/// Down is empty, so the view is kept on rollback.
		/// </summary>
		public override void Down()
		{
		}


	}

}
