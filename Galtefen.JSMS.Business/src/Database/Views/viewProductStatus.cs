/*
 * Recreates viewProductStatus with one row per product. Each row has summed quantities, image
 * counts by type, a sheet count and the style number of its group product.
 */
using System.Linq;
using Migrator;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Views {
    [Migration(2017, 11, 2, 9, 7, 0)]
	public class viewProductStatus : Migration
	{
		public override void Up()
		{
			// Quantities add on-hand and reserved with nulls as 0, so a product with no summary
			// row shows 0 for both. Image counts are per productImage type 1, 3 and 5. The
			// self-join on groupId leaves grpStyleNumber null when the product has no group.
			string sql = @"
IF OBJECT_ID('viewProductStatus', 'V') IS NOT NULL
    DROP VIEW viewProductStatus;

GO


CREATE view viewProductStatus as 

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
	 p.groupValue as grpValue,
	 p.ExternalItemNumber as externalItemNumber

from product p
left outer join viewCurrentProductInventorySummary vcpi on vcpi.id = p.id
left outer join product grp on grp.id = p.groupId

 


 GO";

			ScriptHelper.RunScript(Database, sql);


		}

		/// <summary>
		/// Down is empty; the view stays on rollback.
		/// </summary>
		public override void Down()
		{
		}


	}

}
