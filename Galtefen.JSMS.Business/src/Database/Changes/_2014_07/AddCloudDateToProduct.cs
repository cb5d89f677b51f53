/*
 * Adds a CloudModifiedTime date-time column to Product with no backfill, so existing products
 * start without a value.
 */
using System;
using Migrator.Framework;
using Galtefen.Charm.Objects;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2014_07
{
    [Migration(2014, 8, 15, 22, 22, 22)]
    public class AddCloudDateToProduct : Migration
    {
        public override void Up()
        {

            this.Database.AddColumn("Product", "CloudModifiedTime", DbType.DateTime);

        }

        public override void Down()
        {
        }

    }


}
