/*
 * The file holds two separate migrations. Each adds one integer column to a table created by
 * AddUltraDatabaseFields, which has an earlier stamp, so each depends on that table already
 * existing.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_09
{
    [Migration(2016, 10, 2, 16, 23, 0)]
    public class AddUltraForgotVesion : Migration
    {
        public override void Up()
        {

            Database.AddColumn("UltraImportFileInfo", "version", DbType.Int32);


         
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
    /// <summary>
    /// This is a distinct class with a stamp one day later, so it is applied as its own version,
    /// after AddUltraForgotVesion.
    /// </summary>
    [Migration(2016, 10, 3, 16, 23, 0)]
    public class AddQUantityCharm : Migration
    {
        public override void Up()
        {

            Database.AddColumn("UltraImportFileDetail", "charmQuantity", DbType.Int32);



        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }

}
