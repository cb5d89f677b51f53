/*
 * Adds ean and release text columns, 300 characters each, to Product; the product list view
 * redefined in this set reads both.
 */
using System;
using Migrator.Framework;
using Galtefen.Charm.Objects;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2014_03
{
    [Migration(2014, 3, 5, 13, 38, 0)]
    public class EanAndRelease : Migration
    {
        public override void Up()
        {

            this.Database.AddColumn("Product", "ean", DbType.String, 300);
            this.Database.AddColumn("Product", "release", DbType.String, 300);


        }

        public override void Down()
        {

        }

    }

}
