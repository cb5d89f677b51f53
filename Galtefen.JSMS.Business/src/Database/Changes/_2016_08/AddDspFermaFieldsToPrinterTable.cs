/*
 * Up adds three integer columns to CharmReceiptPrinter: printerPort, printerLocationNumber and
 * printerBranchOfficeNumber. Its stamp is one minute below AddDeviceTypeFieldToPrinterTable's,
 * which changes the same table.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_08
{
    [Migration(2016, 8, 19, 8, 44, 0)]
    public class AddDspFermaFieldsToPrinterTable : Migration
    {
        public override void Up()
        {

            Database.AddColumn("CharmReceiptPrinter", "printerPort", DbType.Int32);
            Database.AddColumn("CharmReceiptPrinter", "printerLocationNumber", DbType.Int32);
            Database.AddColumn("CharmReceiptPrinter", "printerBranchOfficeNumber", DbType.Int32);

        }

        /// <summary>
        /// Down is empty, so a rollback keeps all three columns.
        /// </summary>
        public override void Down()
        {
        }
    }
}
