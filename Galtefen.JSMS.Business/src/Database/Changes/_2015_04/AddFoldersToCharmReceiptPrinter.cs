/*
 * Adds outputFolder and inputFolder string columns, each of size 600, to CharmReceiptPrinter, so
 * that table must already exist when this runs. No rows are updated.
 */
using Migrator.Framework;
using System;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2015_04
{
    [Migration(2015, 05, 5, 15, 47, 0)]
    public class AddFoldersToCharmReceiptPrinter : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            Database.AddColumn("CharmReceiptPrinter","outputFolder",DbType.String,600);
            Database.AddColumn("CharmReceiptPrinter","inputFolder",DbType.String,600);
            

        }

        #endregion
    }
}
