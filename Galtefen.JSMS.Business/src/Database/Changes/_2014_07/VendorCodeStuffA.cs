/*
 * Adds the CharmSysCloudVendorCode column to ProductVendor and rewrites RepCloudView_StockEntry to
 * list only products whose vendor has that code set. The column is added before the view runs
 * because the view text refers to it.
 */
using System;
using System.Linq;
using System.Data;

using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_07
{
    [Migration(2014, 7, 22, 10, 27, 01)]
    public class VendorCodeStuffA : Migration
    {
        public override void Up()
        {

            Database.AddColumn("ProductVendor", "CharmSysCloudVendorCode", DbType.String,200);
            // lmd now starts from product with left joins, so a product without log rows still
            // appears: "posted is null" lets it through, modifiedTime falls back to '2012-01-01'
            // and the quantities fall back to 0. The added "lmd.modifiedTime is null" test keeps
            // status rows that match no product.
            Database.ExecuteNonQuery(@"alter view RepCloudView_StockEntry
AS
 
-- products that have changed
with lmd(productId, modifiedTime, qtyOnHand, qtyOnHandReserved) as (
	select p.id, isnull(max(productInventoryLog.createdTime),'2012-01-01') , isnull(sum(qtyOnHand),0), isnull(sum(qtyOnHandReserved),0)
	from  product p 
	left outer join productInventoryLog  on p.id = productInventoryLog.productid
	left outer join productVendor pv on pv.id = p.vendor
	where( posted=1 or posted is null) and pv.charmsyscloudvendorcode is not null
	group by p.id
) 
SELECT product.gid as productGid, lmd.modifiedTime, qtyOnHand, qtyOnHandReserved, 1 as AppActive, timeReplicated,
RepCloudStatus.id as repCloudStatusId
from lmd
join product on product.id = lmd.productId 
join productvendor on productvendor.id = product.vendor and productvendor.charmsyscloudvendorcode is not null
full outer join RepCloudStatus on RepCloudStatus.itemGid = product.gid
where (  ( (lmd.modifiedTime >= RepCloudStatus.timeReplicated) or (RepCloudStatus.timeReplicated is null) ) OR (lmd.modifiedTime is null))
   and( ( RepCloudStatus.itemType = 1) or (RepCloudStatus.itemType is null))
   
   ");
        }

        public override void Down()
        {
            
        }


    }
}
