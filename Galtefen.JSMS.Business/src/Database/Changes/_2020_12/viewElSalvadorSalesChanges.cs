/*
 * Redefines viewElSalvadorSales as one row per invoice detail line, for invoices in state 30 that
 * have a fulfilledDate. Each row is joined with customer, seller, product, payment description and
 * document type codes.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2020_12
{
         [Migrator.Framework.Migration(2022, 1, 24, 4, 0, 0)]

    public class viewElSalvadorSalesChanges : Migrator.Framework.Migration
    {
        

        public override void Up()
        {
            // Outer joins keep a line when its customer, seller or product is missing. If
            // vwInvoicePaymentDescriptions returns several rows for an invoice, each line repeats
            // once per row. total adds the line's tax and secondary tax, with a null secondary tax
            // counted as 0, so total 100 with tax 13 and no secondary tax gives 113. totalCost is
            // cost times qty.
            Database.ExecuteNonQuery(@"
   alter view viewElSalvadorSales
  as
SELECT invoiceNumber, invoice.fulfilledDate, customer.fullName, customer.ClientId, customerlist.phonenum1, customerlist.email,  
  p.styleNumber,p.title,  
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
  ,Invoice.customField1,Invoice.customField2,Invoice.customField3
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
");
        }
        public override void Down()
        {
        }
    }
}
