/*
 * Adds GROUPSORTORDER and SORTORDER integer columns and a MAINMENU flag to WEBCATEGORY, with no
 * backfill, so existing categories start with empty sort values and code ordering by them must
 * handle that.
 */
using System;
using Migrator.Framework;
using Galtefen.Charm.Objects;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2013_11
{
    [Migration(2013, 11, 6, 11, 31, 0)]
    public class WebCategroySortMain : Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("WEBCATEGORY", "GROUPSORTORDER", DbType.Int32);
            this.Database.AddColumn("WEBCATEGORY", "SORTORDER", DbType.Int32);
            this.Database.AddColumn("WEBCATEGORY", "MAINMENU", DbType.Boolean);

        }

        public override void Down()
        {
  
        }

    }

}
