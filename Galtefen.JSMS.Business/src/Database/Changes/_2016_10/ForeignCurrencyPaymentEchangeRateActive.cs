/*
 * Up adds a boolean active column to ForeignCurrencyPaymentExchangeRate, a table created by
 * CreateForeginCurrencyExchangeRateTable, which has an earlier stamp.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_10 {
    [Migration(2016, 10, 20, 15, 34, 0)]
    public class ForeignCurrencyPaymentEchangeRateActive : Migration {
        public override void Up() {
            Database.AddColumn("ForeignCurrencyPaymentExchangeRate", "active", DbType.Boolean);
        }

        public override void Down() {
            // Down throws, so this migration has no rollback.
            throw new NotImplementedException();
        }
    }
}
