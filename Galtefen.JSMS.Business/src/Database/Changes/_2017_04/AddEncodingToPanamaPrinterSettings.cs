/*
 * Up adds an integer fileEncoding column to PanamaPrinterSettings; Down throws, so the migration
 * cannot be rolled back.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2017_04
{
    [Migration(2017, 4, 19, 10, 30, 2)]
    public class AddEncodingToPanamaPrinterSettings : Migration
    {
        public override void Up()
        {

            Database.AddColumn("PanamaPrinterSettings", "fileEncoding", DbType.Int32);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
