/*
 * Up adds an integer printerDeviceType column to the CharmReceiptPrinter table; Down is empty, so
 * rolling back leaves the column in place.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_08
{
    [Migration(2016, 8, 19, 8, 45, 0)]
    public class AddDeviceTypeFieldToPrinterTable : Migration
    {
        public override void Up()
        {

            Database.AddColumn("CharmReceiptPrinter", "printerDeviceType", DbType.Int32);

        }

        public override void Down()
        {
        }
    }
}
