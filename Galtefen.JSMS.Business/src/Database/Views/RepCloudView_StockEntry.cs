/*
 * Recreates a view listing inventory totals for products that are due for cloud replication. A
 * product qualifies when its vendor has a cloud vendor code and its LastMatchSuccess is 1.
 */
using System.Linq;
using Migrator;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Views {
    [Migration(2017, 4, 28, 13, 32, 0)]
    public class RepCloudView_StockEntry : Migration
    {
        public override void Up()
        {
            // The lmd CTE gives each product its latest inventory log time, or a fixed early date
            // when it has no log rows, and null quantities become 0. A product with its last log
            // at 10:00 and replication at 09:00 is listed, while replication at 11:00 excludes it.
            // Never-replicated products are always listed. The full outer join keeps
            // RepCloudStatus rows, but only those with itemType 1 or null pass the filter.
            string sql = @"

IF OBJECT_ID('[RepCloudView_StockEntry]','V') IS NOT NULL
	DROP VIEW [RepCloudView_StockEntry];

GO

CREATE view [dbo].[RepCloudView_StockEntry]
AS
 
-- products that have changed
with lmd(productId, modifiedTime, qtyOnHand, qtyOnHandReserved, qtyOnOrder) as (
	select p.id, isnull(max(productInventoryLog.createdTime),'2012-01-01') , isnull(sum(qtyOnHand),0), isnull(sum(qtyOnHandReserved),0), isnull(sum(qtyOnOrder),0)
	from  product p 
	left outer join productInventoryLog  on p.id = productInventoryLog.productid
	left outer join productVendor pv on pv.id = p.vendor
	where( posted=1 or posted is null) and pv.charmsyscloudvendorcode is not null and p.LastMatchSuccess is not null and p.LastMatchSuccess = 1
	group by p.id
) 
SELECT product.gid as productGid, lmd.modifiedTime, qtyOnHand, qtyOnHandReserved,qtyOnOrder, 1 as AppActive, timeReplicated,
RepCloudStatus.id as repCloudStatusId
from lmd
join product
 on product.id = lmd.productId 
join productvendor on productvendor.id = product.vendor and productvendor.charmsyscloudvendorcode is not null
full outer join RepCloudStatus on RepCloudStatus.itemGid = product.gid
where (  ( (lmd.modifiedTime >= RepCloudStatus.timeReplicated) or (RepCloudStatus.timeReplicated is null) ) OR (lmd.modifiedTime is null))
   and( ( RepCloudStatus.itemType = 1) or (RepCloudStatus.itemType is null))
 
GO

";

            ScriptHelper.RunScript(Database, sql);


        }

        /// <summary>
        /// Down is empty, so the view stays after a rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}
