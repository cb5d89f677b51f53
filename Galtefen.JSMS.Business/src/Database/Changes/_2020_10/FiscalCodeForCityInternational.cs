/*
 * Adds a string column, fiscalCode, to CityInternational. AllowedInternationalAddressCombinations
 * later carries its own FiscalCode capped at 20 characters.
 */
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020_10
{
    [Migrator.Framework.Migration(2020, 12, 9, 10, 50, 1)]
    public class FiscalCodeForCityInternational : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {            
            Database.AddColumn("CityInternational", "fiscalCode", DbType.String);
        }
    }
}
