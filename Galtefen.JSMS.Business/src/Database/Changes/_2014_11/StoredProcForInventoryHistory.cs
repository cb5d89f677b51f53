/*
 * Adds an index on Product.productType and creates spGetInventoryLevelsForDay, which reports
 * product inventory levels as they stood at the end of a given day.
 */
using System.Linq;

using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_11
{
    [Migration (2014,11,4,15,43,00)]
    public class StoredProcForInventoryHistory: Migration
    {
        public override void Up()
        {
			// The included columns match what the procedure reads from product rows filtered on
			// productType = 1.
			Database.ExecuteNonQuery(@"


CREATE NONCLUSTERED INDEX IX_ProductPRoducTypeWithIncludes
ON [dbo].[Product] ([productType])
INCLUDE ([id],[cost],[price],[styleNumber],[vendor],[Gid],[ean])
");

// cur_qty sums posted log rows created on or before @day, folding reserved into on-hand;
// converting createdTime to a date means a row from late on @day still counts. prod_rec finds the
// newest posted receipt row with a positive qtyOnHand. Only type 1 products whose vendor has a
// non-null CharmSysCloudVendorCode are returned. Quantities are 0 and lastReceived is empty when
// nothing matches, and rows are ordered by qtyOnHand ascending.
Database.ExecuteNonQuery(@"



  create proc spGetInventoryLevelsForDay (
     @day as datetime
	)
AS

  with cur_qty(productId,qtyOnHand,qtyOnOrder)
                    AS (
                        select productId, sum(isnull(qtyOnHand,0) + isnull(qtyOnHandReserved,0)) qtyOnHand, sum(isnull(qtyOnOrder,0)) qtyOnOrder
                        from productInventoryLog pil
                        where pil.posted = 1
                        and	  convert(date,pil.createdTime) <=  @day
                        group by productId
                    ),
                    prod_rec(productId, lastReceived)
                    AS (
                        select productId, max(createdTime)
                        from productInventoryLog
                        where receivedOrderId is not null
                        and qtyOnHand > 0
                        and posted = 1
                        and convert(date,productInventoryLog.createdTime) <= @day
                        group by productId
                    )

                    select product.gid, product.styleNumber, product.price, product.cost, isnull(cur_qty.qtyOnHand,0)  qtyOnHand,
                            isnull(cur_qty.qtyOnOrder,0) qtyOnOrder,
                            isnull(convert(nvarchar,convert(date,prod_rec.lastReceived)),'') lastReceived,
                            product.ean
                    from product
					join productVendor on product.vendor = productVendor.id
                    left outer join cur_qty on cur_qty.productId = product.id
                    left outer join prod_rec on prod_rec.productId = product.id
                    where productVendor.CharmSysCloudVendorCode is not null
                    and   product.productType = 1
                   
                    order by qtyOnHand
");
        }

        public override void Down()
        {
            
        }


    }
}
