/*
 * Schema migration whose Up adds a string column named bin to the Product table; Down makes no
 * change.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12_1_1
{
    [Migration(2012, 01, 04, 14, 14)]
    public class ProductBIN : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Product", "bin", DbType.String);
        }

        public override void Down()
        {

        }
    }
}
