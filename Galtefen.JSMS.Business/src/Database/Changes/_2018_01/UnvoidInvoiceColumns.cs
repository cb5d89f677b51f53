using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_01
{

    /// <summary>
    /// Adds the voided flag to payments and invoices (symmetrical to payments)
    /// </summary>
    [Migration(2018, 01, 2, 10, 49, 03)]
    public class UnvoidInvoiceColumns : Migration
	{
		/// <summary>
		/// Adds void flags to payments and invoices, plus the invoice's previous state. All columns
		/// start as NULL on existing rows.
		/// </summary>
		public override void Up()
		{
            Database.AddColumn("InvoicePayment", "isVoided", DbType.Boolean);
            Database.AddColumn("Invoice", "IsVoided", DbType.Boolean);
            Database.AddColumn("Invoice", "previousState", DbType.Int32);

        }

		public override void Down()
        {

        }
	}
}
