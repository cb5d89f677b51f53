/*
 * Adds a nullable integer rtvType column to ReceivedOrder; existing rows hold null in it until a
 * value is written.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_09
{
    [Migration(2023, 10, 21, 0, 1, 1)]
    public class StoreTransferChangesv2 : Migration
    {
        public override void Up()
        {
            Database.AddColumn("ReceivedOrder", "rtvType", DbType.Int32, ColumnProperty.Null);

        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
