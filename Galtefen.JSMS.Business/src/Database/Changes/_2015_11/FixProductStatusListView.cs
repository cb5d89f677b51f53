/*
 * Schema migration that redefines the product status view so it also returns priceWithTax, which
 * means the Product column has to exist before this runs.
 */
using System.Linq;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_11
{
    [Migration(2015, 11, 10, 10, 13, 10)]
    public class FixProductStatusListView : Migration
    {
        public override void Up()
        {
            // qty and qtyOnOrder add the free and reserved amounts and treat a missing summary
            // value as zero, so 5 on hand with nothing reserved gives 5. The image columns count
            // productImage rows of types 1, 3 and 5. A self-join on groupId supplies the group
            // product's style number.
            Database.ExecuteNonQuery(@"

alter view viewProductStatus as 

select p.id, p.styleNumber, p.ean, p.title, p.cost, p.price, p.priceWithTax,
	 p.cloudMOdifiedTime, p.LastMatchAttempt, 
	 p.LastMatchSuccess, p.Active,p. comments, p.release,
	 isnull(vcpi.qtyOnHand,0) + isnull(vcpi.qtyOnHandReserved,0) qty,
	 isnull(vcpi.qtyOnOrder,0) + isnull(vcpi.qtyonorderreserved,0) as qtyOnOrder,
	 (select count(*) from productImage where product=p.id and type = 1) as mainImages,
	 (select count(*) from productImage where product=p.id and type = 3) as ipadThumbImages,
	 (select count(*) from productImage where product=p.id and type = 5) as ipadMainImages,
	 (select count(*) from sheetItem where sheetItem.productGid = p.gid) as sheetCount,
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
