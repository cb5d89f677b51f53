/*
 * Redefines the viewDiscountedSales SQL view through a migration whose Up replaces the whole view
 * body, keeping the earlier columns and adding SalesPriceForUnits, the unit sale price multiplied
 * by quantity.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_06 {
    [Migration(2023, 6, 30, 13, 55, 0)]
    public class AddColumtoReportDiscount : Migration {
        public AddColumtoReportDiscount() { }

        public override void Up() {
            // ALTER VIEW replaces the full definition, so every earlier column is restated here; a
            // line sold at 40 with qty 3 gives SalesPriceForUnits 120, and PromoCode falls back to
            // 'Manual' when no promotion row joins.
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
 end,
 (id.price * ID.qty) as SalesPriceForUnits 
from   viewRASInvoiceDetail ID  
join   invoice i on I.id = ID.invoiceId  
join   product p on p.id = id.productId  
left outer join InvoiceDetailPromotion IDP on IDP.invoiceDetailId = ID.id  
left outer join [user] u on u.id = i.soldBy  
where ID.discountAmount <> 0  

            ");
        }

        /// <summary>
        /// Down does nothing, so rolling back leaves the view as Up left it.
        /// </summary>
        public override void Down() { }
    }
}
