/*
 * Adds a boolean SendToShopify column to ProductVendor and passes false as its default value.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2023_03
{
    [Migration(2023, 8, 16, 1, 2, 2)]
    public class AddShopifyFlagToVendor : Migration
    {
        public override void Up()
        {
            Database.AddColumn("ProductVendor", "SendToShopify", DbType.Boolean, false);
        }

        public override void Down()
        {
            throw new NotImplementedException();

        }
    }
}
