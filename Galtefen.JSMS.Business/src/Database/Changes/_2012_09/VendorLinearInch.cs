/*
 * Adds a decimal linearInch column to ProductVendor; no size, precision or nullability is given,
 * so those come from the library's defaults.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2012_09
{
    [Migration(2012, 9, 20, 9, 23, 0)]
    public class VendorLinearInch : Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("ProductVendor", "linearInch", DbType.Decimal);
        }

        public override void Down()
        {
        }
    }
}
