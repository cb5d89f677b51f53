/*
 * Up sets four exchange-rate columns in three tables to DECIMAL(19,11) with a single T-SQL batch
 * sent through one ExecuteNonQuery call.
 */
using System;


using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_10 {
    [Migration(2016, 10, 31, 16, 34, 0)]
    public class ExpandRatesMigrationPartDuo : Migration {
        public override void Up() {

            // DECIMAL(19,11) keeps 11 digits after the point and 8 before it, so the largest value
            // is 99999999.99999999999. The altered columns must already exist from the
            // earlier-stamped currency migrations.
            Database.ExecuteNonQuery(@"
ALTER TABLE ForeignCurrencyPaymentExchangeRate
ALTER COLUMN rate DECIMAL(19,11)

ALTER TABLE Invoice
ALTER COLUMN referenceCurrencyRate DECIMAL(19,11)

ALTER TABLE ForeignCurrencyPaymentExchangeRateHistory
ALTER COLUMN oldRate DECIMAL(19,11)

ALTER TABLE ForeignCurrencyPaymentExchangeRateHistory
ALTER COLUMN newRate DECIMAL(19,11)
");

        }

        public override void Down() {
            throw new NotImplementedException();
        }

    }
}
