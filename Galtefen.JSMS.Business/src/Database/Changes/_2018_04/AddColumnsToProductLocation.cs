/*
 * Adds isDisplay and isDiscrepancies boolean columns to ProductLocation with no NotNull property
 * or default, so rows already present read null rather than false.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    [Migration(2018, 4, 17, 9, 11, 00)]
    public class AddColumnsToProductLocation: Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("ProductLocation","isDisplay", DbType.Boolean);
            this.Database.AddColumn("ProductLocation","isDiscrepancies", DbType.Boolean);
        }

        public override void Down()
        {
        }
    }
}
