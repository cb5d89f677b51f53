/*
 * Adds freight (decimal), invoiceNumber (string) and billDate (date-time) columns to
 * PurchaseOrder. Existing orders get no values in them from this step.
 */
using System;
using System.Data;
using Galtefen.JSMS.Business.Database;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12_3_6 {
	[Migration(2012, 04, 02, 08, 59, 00)]
	public class PurchaseOrderUpdate : Migration {
		public override void Up() {
			Database.AddColumn("PurchaseOrder", "freight",			DbType.Decimal);
			Database.AddColumn("PurchaseOrder", "invoiceNumber",	DbType.String);
			Database.AddColumn("PurchaseOrder", "billDate",			DbType.DateTime);
		}

		public override void Down() {
		}
	}
}
