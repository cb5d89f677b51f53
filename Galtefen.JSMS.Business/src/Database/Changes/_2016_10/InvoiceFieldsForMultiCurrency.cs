/*
 * Up adds multi-currency fields. Invoice gets a reference currency code and rate; InvoicePayment
 * gets a flag, a currency code, a Currency-typed amount and an exchange rate.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_10 {
    /// <summary>
    /// This stamp differs from ForeignCurrencyPaymentEchangeRateActive's only in the last value, 1
    /// against 0, which orders the two migrations.
    /// </summary>
    [Migration(2016, 10, 20, 15, 34, 1)]
    public class InvoiceFieldsForMultiCurrency : Migration {
        public override void Up() {
            Database.AddColumn("Invoice", "referenceCurrency", DbType.String, 16);
            // ExpandRatesMigrationPartDuo later changes this column to DECIMAL(19,11).
            Database.AddColumn("Invoice", "referenceCurrencyRate", DbType.Decimal);

            Database.AddColumn("InvoicePayment", "foreignCurrency", DbType.Boolean);
            Database.AddColumn("InvoicePayment", "foreignCurrencyCode", DbType.String, 20);
            Database.AddColumn("InvoicePayment", "foreignCurrencyAmount", DbType.Currency);
            Database.AddColumn("InvoicePayment", "foreignCurrencyExchangeRate", DbType.Decimal);


        }

        public override void Down() {
            throw new NotImplementedException();
        }

    }
}
