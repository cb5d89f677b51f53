/*
 * Schema migration whose Up adds an Int32 column named type to the PurchaseOrder table; Down
 * leaves it in place.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12_1_1
{
    [Migration(2012, 01, 07, 13, 07)]
    public class PurchaseOrderType : Migration
    {
        public override void Up()
        {
            Database.AddColumn("PurchaseOrder", "type", DbType.Int32);
        }

        public override void Down()
        {
            
        }
    }
}
