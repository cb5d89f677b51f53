/*
 * Changes Product.Title to a string column of up to 240 characters.
 */
using System;
using System.Data;

using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_09
{
    [Migration(2014, 9, 10, 9, 0, 0)]
    public class ExpandTitleField : Migration
    {
        public override void Up()
        {
            Database.ChangeColumn("Product", new Column("Title", DbType.String, 240));
        }

        public override void Down()
        {
        }

    
    }
}
