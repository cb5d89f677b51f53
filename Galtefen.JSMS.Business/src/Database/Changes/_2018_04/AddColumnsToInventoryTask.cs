/*
 * Adds three integer columns to InventoryTask. No NotNull property or default is given, so
 * existing rows hold null in each until the application writes them.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    [Migration(2018, 4, 18, 9, 11, 00)]
    public class AddColumnsToInventoryTask: Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("InventoryTask", "modelVersion", DbType.Int32);
            this.Database.AddColumn("InventoryTask", "totalStyles", DbType.Int32);
            this.Database.AddColumn("InventoryTask", "totalQtyCounted", DbType.Int32);
        }

        public override void Down()
        {
        }
    }
}
