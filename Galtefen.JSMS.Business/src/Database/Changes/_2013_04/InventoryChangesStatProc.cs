/*
 * Creates spGetLastInventoryTaskStats, which reports for each location how many products have log
 * activity since its last completed inventory task.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_04
{
    using Migrator.Framework;

    [Migration(0x7dd, 4, 30, 14, 12, 0)]
    public class InventoryChangesStatProc : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // lastTask takes each location's latest completedDate. invStat keeps the distinct
            // products logged there after that date, and count(*) turns them into toInventory. The
            // joins are inner, so a location with no later activity is left out. Results are
            // sorted newest completion first.
            base.Database.ExecuteNonQuery("\r\n   \r\ncreate proc spGetLastInventoryTaskStats\r\nAS\r\nwith lastTask(location,completedDate)\r\nas (\r\nselect location, max(completedDate)\r\nfrom   inventoryTask\r\ngroup by location\r\n),\r\ninvStat(location,productId)\r\nas (\r\nselect distinct location, productId\r\nfrom lastTask\r\njoin productInventoryLog pil on pil.productLocationId = location\r\nwhere pil.productlocationId = lastTask.location and pil.createdTime > lastTask.completedDate\r\ngroup by location, productId\r\n)\r\nselect invStat.location as locationId,pl.description as locationName, count(*) toInventory, max(lastTask.completedDate) lastCompletionDate\r\nfrom invStat\r\njoin lastTask on lastTask.location = invStat.location\r\njoin ProductLocation pl on pl.id = invStat.location\r\ngroup by invStat.location,pl.description\r\norder by lastCompletionDate desc\r\n          \r\n");
        }
    }
}
