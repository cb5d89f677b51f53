/*
 * Adds a webVisible flag and a 400-character catView text column to WEBCATEGORY through the
 * migrator's column helper rather than raw SQL.
 */
using System;
using Migrator.Framework;
using Galtefen.Charm.Objects;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2013_11
{
    [Migration(2013, 11, 14, 11, 31, 0)]
    public class WebCategoryMore : Migration
    {
        public override void Up()
        {
            // Neither column gets properties or a backfill, so existing categories start with no
            // value in either.
            this.Database.AddColumn("WEBCATEGORY", "webVisible", DbType.Boolean);
            this.Database.AddColumn("WEBCATEGORY", "catView", DbType.String, 400);

        }

        public override void Down()
        {
  
        }

    }

}
