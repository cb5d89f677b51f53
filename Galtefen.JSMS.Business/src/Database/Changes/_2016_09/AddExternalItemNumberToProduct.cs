/*
 * Up adds an ExternalItemNumber string column, 50 characters long, to the Product table.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_09
{
    [Migration(2016, 9, 25, 15, 34, 0)]
    public class AddExternalItemNumberToProduct : Migration
    {
        public override void Up()
        {


            Database.AddColumn("Product", "ExternalItemNumber", DbType.String, 50);
        }

        public override void Down()
        {
            // Down throws, so the migrator cannot roll this migration back.
            throw new NotImplementedException();
        }

    }
}
