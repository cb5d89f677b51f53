/*
 * Adds a single DateTime column to the detail table that ShopperTrakChanges creates, so it can
 * only run after that migration.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_12 {
    [Migration(2015, 12, 21, 14, 18)]
    public class MoreShopperTrak : Migration {
        public override void Up() {
            Database.AddColumn("StoreDayTrafficDetailEntry", "lastTimeImportedInternalDevice", DbType.DateTime);
            
        }

        public override void Down() {
        }
    }
}
