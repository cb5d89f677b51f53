/*
 * Adds four WEBCATEGORY columns: an Int32 template, a string text1 of length 8000, an imageUrl of
 * length 200 and a SubCatGroupToShow of length 400.
 */
using Migrator;
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2013_11
{
    [Migration(2013, 11, 22, 11, 31)]
    public class MoreStuffHaha : Migration
    {
        public override void Up()
        {
            Database.AddColumn("WEBCATEGORY", "template", DbType.Int32, 1);
            Database.AddColumn("WEBCATEGORY", "text1", DbType.String, 8000);
            Database.AddColumn("WEBCATEGORY", "imageUrl", DbType.String, 200);
            Database.AddColumn("WEBCATEGORY", "SubCatGroupToShow", DbType.String, 400);
        }

        public override void Down()
        {
        }
    }
}
