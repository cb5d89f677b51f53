/*
 * Moves inventory settings into a new InventoryTaskSettings table. It creates the table, copies
 * every row from InventoryRunSettings and then drops the old table, in that order.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_04
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(0x7dd, 4, 10, 14, 30, 0)]
    public class InventoryChanges_1 : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            ITransformationProvider database = base.Database;
            string name = "InventoryTaskSettings";
            // Only includeOldestOnEmptyDaily and numOldestToInclude are declared nullable. The id
            // is an identity, so copied rows get new ids, not the old ones.
            IDbField[] columns = new IDbField[] { new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity), new Column("includeOldestOnEmptyDaily", DbType.Boolean, ColumnProperty.Null), new Column("numOldestToInclude", DbType.Int32, ColumnProperty.Null), new Column("version", DbType.Int32), new Column("modifiedBy", DbType.Int32), new Column("modifiedTime", DbType.DateTime), new Column("createdBy", DbType.Int32), new Column("createdTime", DbType.DateTime), new Column("comments", DbType.String) };
            database.AddTable(name, columns);
            // The insert lists every column except id, so the database assigns the ids. This must
            // run before the drop below, or there is nothing left to copy from.
            base.Database.ExecuteNonQuery("\r\n\r\n            \r\n            Insert INTO InventoryTaskSettings ( includeOldestOnEmptyDaily, numOldestToInclude, version, modifiedBy, modifiedTime, createdBy, createdTime, comments )\r\n                Select IRS.includeOldestOnEmptyDaily, IRS.numOldestToInclude, IRS.version, IRS.modifiedBy, IRS.modifiedTime, IRS.createdBy, IRS.createdTime, IRS.comments\r\n                FROM InventoryRunSettings as IRS\r\n\r\n\r\n");
            // The old table is dropped only after its rows are in the new one.
            base.Database.ExecuteNonQuery("\r\n\r\n            Drop Table InventoryRunSettings\r\n\r\n");
        }
    }
}
