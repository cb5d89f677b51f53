/*
 * Redefines viewProductStatus as one row per product, with stock totals, image and sheet counts,
 * and group data.
 */
using System.Linq;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migration(2020, 9, 29, 10, 11, 1)]
    public class FixBrokenView : Migration
    {
        public override void Down()
        {
            
        }

        public override void Up()
        {
            // qty and qtyOnOrder add the reserved amounts to the plain ones. ISNULL turns a
            // product with no inventory summary into 0. Each image count covers one productImage
            // type. sheetCount matches on gid, not id. grpStyleNumber comes from the product named
            // by groupId, and is NULL for products with no group.
            Database.ExecuteNonQuery(@"
ALTER view viewProductStatus as 

select p.id, p.styleNumber, p.ean, p.title, p.cost, p.price, p.priceWithTax,
	 p.cloudRevTime, p.LastMatchAttempt, 
	 p.LastMatchSuccess, p.Active,p. comments, p.release,
	 isnull(vcpi.qtyOnHand,0) + isnull(vcpi.qtyOnHandReserved,0) qty,
	 isnull(vcpi.qtyOnOrder,0) + isnull(vcpi.qtyonorderreserved,0) as qtyOnOrder,
	 (select count(*) from productImage where product=p.id and type = 1) as mainImages,
	 (select count(*) from productImage where product=p.id and type = 3) as ipadThumbImages,
	 (select count(*) from productImage where product=p.id and type = 5) as ipadMainImages,
	 (select count(*) from sheetItem where sheetItem.productGid = p.gid) as sheetCount,
	 p.productType,
	 grp.styleNumber as grpStyleNumber,
	 p.groupValue as grpValue,
	 p.ExternalItemNumber as externalItemNumber

from product p
left outer join viewCurrentProductInventorySummary vcpi on vcpi.id = p.id
left outer join product grp on grp.id = p.groupId

");
        }
    }
}
