using Migrator;
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2013_07
{

    [Migration(2013, 7, 23, 10, 19)]
    public class ProductKitChanges : Migration
    {
        public override void Up()
        {
            Database.AddColumn("ProductKitMember", "price", DbType.Decimal);
            // The new price column is filled from the value column before that column is removed.
            Database.ExecuteNonQuery("UPDATE ProductKitMember SET price = value");
            Database.RemoveColumn("ProductKitMember", "value");
        }

        public override void Down()
        {

        }
    }
}
