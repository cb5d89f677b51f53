/*
 * Schema migration that extends the invoicePayment table with two columns: a payment category
 * string of up to 180 characters and an integer gateway column.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_10
{
    [Migration(2015, 10, 14, 15, 44, 12)]
    public class PaymentCategories : Migration
    {
        public override void Up()
        {
            Database.AddColumn("invoicePayment", "paymentCategory", DbType.String, 180);
            Database.AddColumn("invoicePayment", "gateway", DbType.Int32);
        }

        public override void Down()
        {
            
        }
    }
}
