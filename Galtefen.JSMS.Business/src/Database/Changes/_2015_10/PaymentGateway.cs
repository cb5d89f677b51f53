/*
 * Schema migration that adds an integer gateway column to the invoicePayment table and makes no
 * other change to the schema.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_10
{
    [Migration(2015, 10, 14, 15, 44, 13)]
    public class PaymentGateway : Migration
    {
        public override void Up()
        {
            Database.AddColumn("invoicePayment", "gateway", DbType.Int32);
        }

        public override void Down()
        {
            
        }
    }
}
