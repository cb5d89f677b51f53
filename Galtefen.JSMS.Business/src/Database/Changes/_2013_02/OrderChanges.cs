/*
 * Adds a currency total and an integer totalItems column to Order. Nothing here fills them for
 * existing rows.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(0x7dd, 2, 2, 11, 0x35, 0)]
    public class OrderChanges : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.AddColumn("Order", "total", DbType.Currency);
            base.Database.AddColumn("Order", "totalItems", DbType.Int32);
        }
    }
}
