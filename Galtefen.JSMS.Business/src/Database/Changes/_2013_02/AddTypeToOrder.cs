/*
 * Adds an integer type column to Order and sets it to 10 on every existing row.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(0x7dd, 1, 2, 1, 0x11, 0x30)]
    public class AddTypeToOrder : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.AddColumn("Order", "type", DbType.Int32);
            ITransformationProvider database = base.Database;
            string str = "Order";
            string[] columns = new string[] { "type" };
            object[] values = new string[] { "10" };
            // Update is given no where clause, so it writes every row in Order. The value is
            // passed as the string "10" for the Int32 column.
            database.Update(str, columns, values);
        }
    }
}
