/*
 * Redefines viewDiscountedSales to list invoice detail lines with a nonzero discount, joined to
 * their invoice, product, seller and any promotions.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_06 {
    [Migration(2023, 6, 23, 19, 39, 0)]
    public class AlterViewDiscountedSales : Migration {
        public AlterViewDiscountedSales() { }

        public override void Up() {
            // The id column joins the detail id and the promotion id because a line with several
            // promotions yields one row for each, and detail 7 without a promotion gives '7:0'.
            // DiscountPct is 1 - price/listPrice, so 40 against 50 gives 0.2, and it is 0 when
            // listPrice is 0 to avoid dividing by zero.
            Database.ExecuteNonQuery(@"
ALTER view viewDiscountedSales   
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
 IDP.code as PromoCode,  
 case   
  when id.listPrice = 0 then 0  
  else 1 - (id.price / Id.listprice)  
 end   as DiscountPct,
 ID.qty as QtyItems,
 (select top 1 title from Promotion where code = IDP.code) as PromoTitle
  
from   viewRASInvoiceDetail ID  
join   invoice i on I.id = ID.invoiceId  
join   product p on p.id = id.productId  
left outer join InvoiceDetailPromotion IDP on IDP.invoiceDetailId = ID.id  
left outer join [user] u on u.id = i.soldBy  
where ID.discountAmount <> 0  

            ");
        }

        public override void Down() { }
    }
}
