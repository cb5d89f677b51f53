/*
 * Schema migration that adds two nullable integer columns to InvoicePayment, LinkedPaymentMasterId
 * and LinkedPaymentRefType. ColumnProperty.Null leaves them NULL on every payment that already
 * exists.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2023_01
{
    [Migration(2023, 2, 24, 1, 2, 2)]
    public class InvoicePaymentLayaway : Migration
    {
        public override void Up()
        {
            Database.AddColumn("InvoicePayment", "LinkedPaymentMasterId", DbType.Int32, ColumnProperty.Null);
            Database.AddColumn("InvoicePayment", "LinkedPaymentRefType", DbType.Int32, ColumnProperty.Null);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
