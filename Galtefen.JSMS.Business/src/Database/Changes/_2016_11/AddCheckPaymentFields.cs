/*
 * Up adds two string columns to InvoicePayment, checkNumber (80 characters) and bankName (200
 * characters); Down throws, so there is no rollback.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;


namespace Galtefen.JSMS.Business.Database.Changes._2016_11 {
    [Migration(2016, 11, 21, 16, 34, 0)]
    public class AddCheckPaymentFields : Migration {
        public override void Up() {
            Database.AddColumn("InvoicePayment", "checkNumber", DbType.String, 80);
            Database.AddColumn("InvoicePayment", "bankName", DbType.String, 200);
        }

        public override void Down() {
            throw new NotImplementedException();
        }

    }
}
