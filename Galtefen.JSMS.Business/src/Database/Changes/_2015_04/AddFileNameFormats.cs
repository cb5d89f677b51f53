/*
 * Adds SaleFileNameFormat and ReturnFileNameFormat string columns of size 100 to
 * PanamaPrinterSettings. Up issues no update, so existing settings rows keep these unset.
 */
using Migrator.Framework;
using System;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2015_04
{
    [Migration(2015, 05, 5, 15, 45, 0)]
    public class AddFileNameFormats : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            Database.AddColumn("PanamaPrinterSettings","SaleFileNameFormat",DbType.String,100);
            Database.AddColumn("PanamaPrinterSettings", "ReturnFileNameFormat", DbType.String, 100);
        }

        #endregion
    }
}
