/*
 * Adds an isPickup flag to Invoice with no backfill, so existing invoices start without a value.
 */
using System;
using Migrator.Framework;
using Galtefen.Charm.Objects;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2014_03
{
    [Migration(2014, 3, 10, 15, 50, 0)]
    public class PreSelectSupport : Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("Invoice", "isPickup", DbType.Boolean);
         
        }

 
        public override void Down()
        {
        }

    }

}
