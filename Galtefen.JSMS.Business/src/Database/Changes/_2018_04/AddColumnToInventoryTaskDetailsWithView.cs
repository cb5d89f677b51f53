/*
 * Adds a non-null IsRecent flag to InventoryTaskDetail. The default of 0 gives existing rows
 * false, so the NotNull rule holds.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    [Migration(2018, 4, 23, 9, 00, 1)]
    public class AddColumnToInventoryTaskDetailsWithView: Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("InventoryTaskDetail","IsRecent", DbType.Boolean, 1, ColumnProperty.NotNull, 0);
        }

        public override void Down()
        {
        }
    }
}
