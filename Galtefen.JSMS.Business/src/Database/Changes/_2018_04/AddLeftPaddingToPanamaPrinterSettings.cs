/*
 * Adds a non-null integer column leftPaddingWithZerosLength to PanamaPrinterSettings. The default
 * of 0 fills existing rows so the NotNull rule holds.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    [Migration(2018, 4, 19, 13, 22, 00)]
    public class AddLeftPaddingToPanamaPrinterSettings: Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("PanamaPrinterSettings","leftPaddingWithZerosLength", DbType.Int32, 4, ColumnProperty.NotNull, 0);
        }

        public override void Down()
        {
        }
    }
}
