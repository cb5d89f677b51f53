/*
 * Adds two DateTime columns to StoreDailyTrafficEntry. That table name exists only after
 * MOreShopperTrakAgain renames StoreDayTrafficEntry, so that migration must run first.
 */
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_12 {
    [Migration(2016, 1, 26,8,51)]
    public class ADdSomeFieldsToShopperTrakEntities : Migration {
        public override void Up() {
            Database.AddColumn("StoreDailyTrafficEntry", "lastTimeDataChanged", DbType.DateTime);
            Database.AddColumn("StoreDailyTrafficEntry", "lastReplicatedTime", DbType.DateTime);
        }

        public override void Down() {
        }
    }
}
