/*
 * Recreates viewProductStatus, with one row per product holding its pricing, match columns, total
 * and on-order quantities, image counts by type, sheet item count and its group's style number.
 */
using System.Linq;

using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_11
{
    [Migration(2014, 12, 5, 12, 7, 00)]
    public class AddProductStatusView : Migration
    {
        public override void Up()
        {
			// The view is dropped only when object_id finds it with type 'V', so the create that
			// follows succeeds whether or not the view already exists.
			Database.ExecuteNonQuery("IF object_id(N'viewProductStatus', N'V') IS NOT NULL    DROP view viewProductStatus");


			// Quantities come from viewCurrentProductInventorySummary through a left join, so
			// products missing from it show 0. grp is a self-join on groupId, so ungrouped
			// products get a null grpStyleNumber.
			Database.ExecuteNonQuery(@"
create view viewProductStatus as 

select p.id, p.styleNumber, p.ean, p.title, p.cost, p.price, 
	 p.cloudMOdifiedTime, p.LastMatchAttempt, 
	 p.LastMatchSuccess, p.Active,p. comments, p.release,
	 isnull(vcpi.qtyOnHand,0) + isnull(vcpi.qtyOnHandReserved,0) qty,
	 isnull(vcpi.qtyOnOrder,0) + isnull(vcpi.qtyonorderreserved,0) as qtyOnOrder,
	 (select count(*) from productImage where product=p.id and type = 1) as mainImages,
	 (select count(*) from productImage where product=p.id and type = 3) as ipadThumbImages,
	 (select count(*) from productImage where product=p.id and type = 5) as ipadMainImages,
	 (select count(*) from sheetItem where sheetItem.product = p.id) as sheetCount,
	 p.productType,
	 grp.styleNumber as grpStyleNumber,
	 p.groupValue as grpValue

from product p
left outer join viewCurrentProductInventorySummary vcpi on vcpi.id = p.id
left outer join product grp on grp.id = p.groupId

 
");

        }

        public override void Down()
        {
            
        }


    }
}
