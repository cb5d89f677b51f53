/*
 * Up adds an integer ExternalQuantity column and a DateTime ExternalQuantityDate column to the
 * Product table.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_09
{
    [Migration(2016, 10, 3, 9, 33, 0)]
    public class AddExternalQuantityToProduct : Migration
    {
        public override void Up()
        {


            Database.AddColumn("Product", "ExternalQuantity", DbType.Int32);
            Database.AddColumn("Product", "ExternalQuantityDate", DbType.DateTime);

        }

        public override void Down()
        {
            // Down throws, so no rollback drops the two columns.
            throw new NotImplementedException();
        }

    }
}
