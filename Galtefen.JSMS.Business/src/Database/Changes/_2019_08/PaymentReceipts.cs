/*
 * Adds two columns to tenderType: a Boolean producesPaymentReceipt flag and a
 * producesPaymentReceiptCurrencyFilter string of up to 500 characters. No existing data is
 * changed.
 */
using System;
using System.Runtime;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2019_08
{
    [Migration(2019, 9, 9, 12, 46, 0)]
    public class PaymentReceipts : Migration
    {
        public override void Up()
        {

            Database.AddColumn("tenderType", "producesPaymentReceipt", DbType.Boolean);
            Database.AddColumn("tenderType", "producesPaymentReceiptCurrencyFilter", DbType.String, 500);
            




        }
        public override void Down()
        {
        }
    }
}
