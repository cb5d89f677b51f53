/*
 * Adds a nullable type column to ReceivedOrder, so it needs the table from ReceiveOrderChanges and
 * must run after that migration; existing rows get NULL.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12_7_0
{
    [Migration(2012, 7, 13, 10, 58, 0)]
    public class ReceiveOrderChangesAddType : Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("ReceivedOrder", new Column("type", DbType.Int32, ColumnProperty.Null));
        }

        public override void Down()
        {
        }
    }
}
