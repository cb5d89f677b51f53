/*
 * Adds a LastMatchAttempt date/time column and a LastMatchSuccess boolean column to Product; the
 * product list and status views and the IX_Product_LastMatchSuccess index read them.
 */
using System;
using System.Data;

using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_07
{
    [Migration (2014, 7, 22, 13, 41, 04)]
    public class MOooooooore: Migration
    {
        public override void Up()
        {
            Database.AddColumn("Product", "LastMatchAttempt", DbType.DateTime);
            Database.AddColumn("Product", "LastMatchSuccess", DbType.Boolean);
        }

        public override void Down()
        {
            
        }


    }
}
