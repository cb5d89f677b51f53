/*
 * Adds audit columns to productInventoryLog: creator and modifier ids, created and modified times,
 * and a comments field of up to 3000 characters.
 */
using System;
using Migrator.Framework;
using Galtefen.Charm.Objects;
 

namespace Galtefen.JSMS.Business.Database.Changes._2014_04
{
    [Migration(2014, 4, 1, 14, 34, 0)]
    public class MakeProductInventoryLogABO : Migration
    {
        public override void Up()
        {
            // The history view reads the log's createdTime in most branches and its createdBy and
            // comments for invoice rows.
            this.Database.AddColumn("productInventoryLog", new Column("modifiedBy", System.Data.DbType.Int32));
            this.Database.AddColumn("productInventoryLog", new Column("createdBy", System.Data.DbType.Int32));
            this.Database.AddColumn("productInventoryLog", new Column("modifiedTime", System.Data.DbType.DateTime));
            this.Database.AddColumn("productInventoryLog", new Column("createdTime", System.Data.DbType.DateTime));
            this.Database.AddColumn("productInventoryLog", new Column("comments", System.Data.DbType.String,3000));
        }

        public override void Down()
        {

        }

    }


}
