/*
 * Schema migration that redefines the title column of the PurchaseOrderDetail table as a string of
 * up to 500 characters, without adding a new column.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_02
{
    [Migration(2015, 2, 10, 11, 11, 0)]
    public class ExpandPurchaseOrderDetailTitle : Migration
    {
        public override void Up()
        {
            Database.ChangeColumn("PurchaseOrderDetail", new Column("title", DbType.String, 500));
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }

}
