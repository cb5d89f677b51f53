/*
 * Creates viewDiscountedSales, a reporting view with one row per discounted invoice line and per
 * promotion applied to that line. It draws only on lines from viewRASInvoiceDetail whose
 * discountAmount is not zero, and adds invoice, product, promotion code and seller data to each
 * row.
 */
using System.Linq;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    [Migration(2020, 2, 6, 12, 47, 0)]
    public class AddDiscountReportView : Migration
    {
        public override void Up()
        {
            // The id joins the detail id and the promotion id, using 0 when there is no promotion,
            // so detail 15 with promo 4 becomes "15:4". DiscountPct is 1 - price/listPrice: list
            // 50 and price 40 give 0.2. A zero list price gives 0 rather than a division by zero.
            string s = @"create view viewDiscountedSales 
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
		else	1 - (id.price / Id.listprice)
	end   as DiscountPct

from   viewRASInvoiceDetail ID
join   invoice i on I.id = ID.invoiceId
join   product p on p.id = id.productId
left outer join InvoiceDetailPromotion IDP on IDP.invoiceDetailId = ID.id
left outer join [user] u on u.id = i.soldBy
where ID.discountAmount <> 0
 
 
  ";
            Database.ExecuteNonQuery(s);
        }

        public override void Down()
        {
        }
    }
}
