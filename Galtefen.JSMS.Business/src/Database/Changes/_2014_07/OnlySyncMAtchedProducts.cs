/*
 * Redefines RepCloudView_StockEntry so only products that last matched successfully and belong to
 * a vendor with a cloud vendor code are offered for sync. The lmd CTE gives each such product its
 * latest inventory log time, falling back to a fixed early date, and summed quantities; the outer
 * query keeps products never replicated or changed since their last replication.
 */
using System.Linq;
using Migrator.Framework;
using Galtefen.Charm.Objects;

namespace Galtefen.JSMS.Business.Database.Changes._2014_07 {
    [Migration(2014, 8, 12, 11, 11, 11)]
    public class OnlySyncMAtchedProducts : Migration {
        public override void Up() {

            // A product whose only log rows are unposted drops out, since the posted filter
            // removes all its joined rows. A change at exactly the replication time still counts.
            // Only status rows of item type 1 or none qualify, and the full outer join can add
            // such status rows with no product, returning NULL product fields.
            this.Database.ExecuteNonQuery(@"

ALTER view [dbo].[RepCloudView_StockEntry]
AS
 
-- products that have changed
with lmd(productId, modifiedTime, qtyOnHand, qtyOnHandReserved) as (
	select p.id, isnull(max(productInventoryLog.createdTime),'2012-01-01') , isnull(sum(qtyOnHand),0), isnull(sum(qtyOnHandReserved),0)
	from  product p 
	left outer join productInventoryLog  on p.id = productInventoryLog.productid
	left outer join productVendor pv on pv.id = p.vendor
	where( posted=1 or posted is null) and pv.charmsyscloudvendorcode is not null and p.LastMatchSuccess is not null and p.LastMatchSuccess = 1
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

        public override void Down() {

        }

    }


}
