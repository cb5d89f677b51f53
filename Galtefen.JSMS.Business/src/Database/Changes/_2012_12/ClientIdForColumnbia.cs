/*
 * Adds a nullable ClientId string column of size 300 to Customer; existing customers get NULL.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2012_12
{
    [Migration(2012, 12, 11, 7, 38,1)]
    public class ClientIdForColumnbia : Migration
    {
        public override void Up()
        {

            this.Database.AddColumn("Customer", "ClientId", DbType.String,300, ColumnProperty.Null);


        }

        public override void Down()
        {
        }

    }
}
