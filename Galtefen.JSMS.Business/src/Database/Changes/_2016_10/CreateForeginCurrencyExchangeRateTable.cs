/*
 * Up creates two tables: ForeignCurrencyPaymentExchangeRate, holding a rate and its last
 * modification, and a history table whose rows hold an old and a new rate for one rate row. It
 * then ties the history to the rate table with a foreign key. ExpandRatesMigrationPartDuo later
 * changes the precision of the rate columns.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_10 {
    [Migration(2016, 10, 12, 15, 45, 0)]
    public class CreateForeginCurrencyExchangeRateTable : Migration {
        public override void Up() {
            Database.AddTable("ForeignCurrencyPaymentExchangeRate",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("rate", DbType.Decimal),
                new Column("foreignCurrencyId", DbType.Int32),
                new Column("lastModifiedDate", DbType.DateTime),
                new Column("lastModifiedByUserId", DbType.Int32),
                new Column("version", DbType.Int32)
                );

            Database.AddTable("ForeignCurrencyPaymentExchangeRateHistory",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("foreignCurrencyPaymentExchangeRateId", DbType.Int32),
                new Column("modifiedDate", DbType.DateTime),
                new Column("modifiedBy", DbType.Int32), //who modified?
                new Column("oldRate", DbType.Decimal),
                new Column("newRate", DbType.Decimal),
                new Column("version", DbType.Int32)
                );

            // This must come after both AddTable calls because it names a column in each table.
            // Afterwards every non-null foreignCurrencyPaymentExchangeRateId must match an id in
            // the rate table, and a rate row cannot be deleted while a history row points at it.
            Database.AddForeignKey("FK_ForeignCurrencYExchangeRateHistory", "ForeignCurrencyPaymentExchangeRateHistory", "foreignCurrencyPaymentExchangeRateId", "ForeignCUrrencyPaymentExchangeRate", "id");

        }

        /// <summary>
        /// Down is empty, so a rollback drops neither the two tables nor the key.
        /// </summary>
        public override void Down() {
        }

    }
}
