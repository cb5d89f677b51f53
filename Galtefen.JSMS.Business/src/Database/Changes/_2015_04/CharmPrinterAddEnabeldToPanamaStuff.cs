/*
 * Adds a Boolean isEnabled column to PanamaPrinterSettings. It relies on the table that
 * PanamaPrinterSettingsMigrations creates, and it leaves existing rows unset.
 */
using Migrator.Framework;
using System;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2015_04
{
    [Migration(2015, 04, 30, 15, 45, 0)]
    public class CharmPrinterAddEnabeldToPanamaStuff : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            Database.AddColumn("PanamaPrinterSettings","isEnabled",DbType.Boolean);
        }

        #endregion
    }
}
