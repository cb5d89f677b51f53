/*
 * Adds installment columns to TenderType: installmentMonths, financeFeeProductId and
 * financeCoefficient.
 */
using System;
using System.Data;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migration(2020, 9, 22, 10, 50, 1)]
    public class TenderTypeChangesForInstallments : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddColumn("TenderType", "installmentMonths", DbType.Int32);
            Database.AddColumn("TenderType", "financeFeeProductId", DbType.Int32);
            // Plain SQL sets an exact DECIMAL(18,6) type, which holds up to 12 whole digits and 6
            // decimal places.
            Database.ExecuteNonQuery("ALTER TABLE TenderType ADD financeCoefficient DECIMAL(18,6)");
        }
    }
}
