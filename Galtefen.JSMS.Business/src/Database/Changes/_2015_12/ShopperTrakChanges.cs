/*
 * Creates the two day traffic tables: a parent with one row per report date and a child with one
 * row per hour of a parent. It then links the tables with a foreign key and adds unique
 * constraints. Both tables must exist before the foreign key is added, which is why the key comes
 * after both AddTable calls.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2015_12 {
    [Migration(2015, 12, 21,12,34)]
    public class ShopperTrakChanges : Migration {
        public override void Up() {
            Database.AddTable("StoreDayTrafficEntry",
               new Column("id", DbType.Int32, (ColumnProperty.PrimaryKey | ColumnProperty.Identity)) ,
                                 new Column("reportDate", DbType.Date),
                                 new Column("totalTraffic", DbType.Int32),
                              new Column("totalEnters", DbType.Int32),
                              new Column("totalExits", DbType.Int32),
                                 new Column("version", DbType.Int32)
                                 );
            Database.AddTable("StoreDayTrafficDetailEntry",
                  new Column("id", DbType.Int32, (ColumnProperty.PrimaryKey | ColumnProperty.Identity)),
                  new Column("storeDayTrafficEntryId", DbType.Int32),
                  new Column("hour", DbType.Int32),
                  new Column("totalTraffic", DbType.Int32),
                  new Column("totalEnters", DbType.Int32),
                  new Column("totalExits", DbType.Int32),
                  new Column("version", DbType.Int32));
            // Each detail row's storeDayTrafficEntryId must match an existing id in
            // StoreDayTrafficEntry.
            Database.AddForeignKey("FK_StoreDayTED_StoreDayTE", "StoreDayTrafficDetailEntry", "storeDayTrafficEntryId",
                "StoreDayTrafficEntry", "id");

            // Allows one detail row per hour for each parent entry; for example, a second row with
            // hour 9 under the same parent is rejected.
            Database.AddUniqueConstraint("UQ_StoreTfxDateHour", "StoreDayTrafficDetailEntry", "storeDayTrafficEntryId", "hour");

            // The parent table has no store column, so this constraint limits the table to one row
            // per date overall.
            Database.AddUniqueConstraint("UQ_StoreTfxReportDate", "StoreDayTrafficEntry", "reportDate");
        }

        public override void Down() {
        }
    }
}
