/*
 * Adds two text columns, code and fiscalCode, to TenderType. No length is passed, so the migration
 * provider's default string length applies, and existing tender types get no values.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{
    [Migration(2018, 7, 30, 16, 00, 00)]
    public class AddCodeAndFiscalCodeToTenderTypes : Migration
    {
        public override void Up()
        {
            Database.AddColumn("TenderType", "code", DbType.String);
            Database.AddColumn("TenderType", "fiscalCode", DbType.String);
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
