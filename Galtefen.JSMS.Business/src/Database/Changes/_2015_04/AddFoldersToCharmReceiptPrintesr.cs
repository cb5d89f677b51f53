/*
 * Adds a Boolean isDefault column to CharmReceiptPrinter and writes no values to it, so existing
 * printer rows are left without one.
 */
using Migrator.Framework;
using System;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2015_04
{
    [Migration(2015, 05, 5, 15, 48, 0)]
    public class AddFoldersToCharmReceiptPrintesr : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            Database.AddColumn("CharmReceiptPrinter", "isDefault", DbType.Boolean);


        }

        #endregion
    }
}
