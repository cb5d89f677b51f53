/*
 * Creates RepCloudView_StockEntry, which lists products whose posted inventory has changed since
 * they were last replicated, together with their summed on-hand and reserved quantities.
 */
using System.Linq;
using Migrator;

using Migrator.Framework;
namespace Galtefen.JSMS.Business.Database.Changes._2014_07
{
    [Migration(2014, 7, 16, 10, 16,00)]
    public class ReplicationCharmsyscloudViewforStockEntry: Migration
    {
        public override void Up()
        {
            // lmd takes the newest posted log time and the summed quantities for each product. The
            // full outer join plus WHERE keeps a row when modifiedTime >= timeReplicated or when
            // no replication time exists. A log row at 10:00 with replication at 09:00 is listed;
            // with replication at 11:00 it is not. Status rows whose itemType is not 1 are
            // dropped.
            Database.ExecuteNonQuery(@"
                Create view RepCloudView_StockEntry
                AS
 
                -- products that have changed
                with lmd(productId, modifiedTime, qtyOnHand, qtyOnHandReserved) as (
	                select productId, max(createdTime) , sum(qtyOnHand), sum(qtyOnHandReserved)
	                from productInventoryLog 
	                where posted=1
	                group by productId
                ) 
                SELECT product.gid as productGid, lmd.modifiedTime, qtyOnHand, qtyOnHandReserved, 1 as AppActive, timeReplicated,
                RepCloudStatus.itemGid as itemGid
                from lmd
                join product on product.id = lmd.productId
                full outer join RepCloudStatus on RepCloudStatus.itemGid = product.gid
                where ( (lmd.modifiedTime >= RepCloudStatus.timeReplicated) or (RepCloudStatus.timeReplicated is null) )
                   and( ( RepCloudStatus.itemType = 1) or (RepCloudStatus.itemType is null))
                   ");
        }

        public override void Down()
        {

        }

    }
}
