/*
 * Reshapes the day traffic tables that ShopperTrakChanges creates. It adds audit, source and
 * import-time columns, drops totalTraffic from both tables, renames both tables and creates a
 * separate ShopperTrakInterfaceStatus table. Every column change uses the old StoreDay table
 * names, so these changes have to run before the two renames near the end. If a rename moved
 * earlier, the later calls would target a table that no longer exists.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_12 {
    [Migration(2015, 12, 22, 14, 19)]
    public class MOreShopperTrakAgain : Migration {
        public override void Up() {
            Database.AddColumn("StoreDayTrafficEntry", "dataSource", DbType.Int32);
            Database.AddColumn("StoreDayTrafficEntry", "lastImportFromDevice", DbType.DateTime);
            Database.AddColumn("StoreDayTrafficEntry", "lastImportFromService", DbType.DateTime);
            Database.AddColumn("StoreDayTrafficEntry", "modifiedBy", DbType.Int32);
            Database.AddColumn("StoreDayTrafficEntry", "modifiedTime", DbType.DateTime);
            Database.AddColumn("StoreDayTrafficEntry", "createdBy", DbType.Int32);
            Database.AddColumn("StoreDayTrafficEntry", "createdTime", DbType.DateTime);
            Database.AddColumn("StoreDayTrafficEntry", "comments", DbType.String);
            // Only totalTraffic is removed; the totalEnters and totalExits columns that
            // ShopperTrakChanges created stay on the table.
            Database.RemoveColumn("StoreDayTrafficEntry", "totalTraffic");
            Database.AddColumn("StoreDayTrafficDetailEntry", "dataSource", DbType.Int32);
            // Each detail row gets separate enter and exit counts from the device and from the
            // service, alongside the totalEnters and totalExits columns it already has.
            Database.AddColumn("StoreDayTrafficDetailEntry", "deviceEnters", DbType.Int32);
            Database.AddColumn("StoreDayTrafficDetailEntry", "deviceExits", DbType.Int32);
            Database.AddColumn("StoreDayTrafficDetailEntry", "serviceEnters", DbType.Int32);
            Database.AddColumn("StoreDayTrafficDetailEntry", "serviceExits", DbType.Int32);
            Database.AddColumn("StoreDayTrafficDetailEntry", "serviceImputation", DbType.String);
            Database.AddColumn("StoreDayTrafficDetailEntry", "lastImportFromDevice", DbType.DateTime);
            Database.AddColumn("StoreDayTrafficDetailEntry", "lastImportFromService", DbType.DateTime);
            Database.RemoveColumn("StoreDayTrafficDetailEntry", "totalTraffic");
            // Later migrations, such as ADdSomeFieldsToShopperTrakEntities, refer to these tables
            // by the new StoreDaily names.
            Database.RenameTable("StoreDayTrafficEntry", "StoreDailyTrafficEntry");
            Database.RenameTable("StoreDayTrafficDetailEntry", "StoreDailyTrafficDetailEntry");
            Database.AddTable("ShopperTrakInterfaceStatus",
                                 new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                                 new Column("lastDeviceImport", DbType.DateTime),
                                 new Column("lastServiceImport",DbType.DateTime),
                                 new Column("version", DbType.Int32)
                                 );

        }

        public override void Down() {
        }
    }
}
