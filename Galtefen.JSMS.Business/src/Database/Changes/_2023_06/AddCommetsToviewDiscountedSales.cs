/*
 * Redefines viewDiscountedSales so rows with no joined promotion get readable placeholders:
 * PromoCode becomes 'Manual', and PromoTitle becomes a manual-discount label chosen from a
 * SystemSetting value.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_06 {
    [Migration(2023, 6, 28, 18, 38, 0)]
    public class AddCommetsToviewDiscountedSales : Migration {
        public AddCommetsToviewDiscountedSales() { }

        public override void Up() {
            // When the Promotion title lookup is null, the title is 'Descuento Manual' if the
            // setting row with id 49 starts with 'es-', 'Manual Discount' if it starts with 'en-',
            // and otherwise stays null; a found promotion title is used as is.
            Database.ExecuteNonQuery(@"

ALTER view [dbo].[viewDiscountedSales]   
AS  
select   
 cast(id.id as nvarchar(200)) + ':' + cast(isnull(IDP.id,0) as nvarchar(200)) as id,  
 I.id as InvoiceId,   
 id.id as InvoiceDetailId,  
 i.fulfilledDate as FulfilledDate,  
 i.subTotal as InvoiceSubTotal,  
 id.listPrice as ListPrice,  
 id.price as SalesPrice,  
 p.styleNumber as StyleNumber,  
 id.description as Title,  
 u.userName as SoldBy,  
 i.invoiceNumber as InvoiceNumber,  
 (select iif(IDP.code is null, 'Manual', IDP.code)) as PromoCode,  
 case   
  when id.listPrice = 0 then 0  
  else 1 - (id.price / Id.listprice)  
 end   as DiscountPct,
 ID.qty as QtyItems, 
 PromoTitle =
 case
	when (select top 1 title from Promotion where code = IDP.code) IS NULL AND EXISTS(SELECT * from SystemSetting where id = 49 and value like 'es-%') then 'Descuento Manual'
	when (select top 1 title from Promotion where code = IDP.code) IS NULL AND EXISTS(SELECT * from SystemSetting where id = 49 and value like 'en-%') then 'Manual Discount'
	else (select top 1 title from Promotion where code = IDP.code)
 end
from   viewRASInvoiceDetail ID  
join   invoice i on I.id = ID.invoiceId  
join   product p on p.id = id.productId  
left outer join InvoiceDetailPromotion IDP on IDP.invoiceDetailId = ID.id  
left outer join [user] u on u.id = i.soldBy  
where ID.discountAmount <> 0  
            ");
        }

        /// <summary>
        /// Down is empty, so rolling back does not restore the prior view.
        /// </summary>
        public override void Down() { }
    }
}
