/*
 * Adds two columns to Invoice: a 400-character reference to another store's invoice number, and an
 * isOtherStoreReturn flag whose default is false.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2019_06 {
	[Migration(2019, 6, 24, 11, 15, 8)]
	public class OtherStoreInvoiceNumber : Migration {
		public override void Down() {
		}

		public override void Up() {
			Database.AddColumn("Invoice", new Column("refOtherStoreInvoiceNumber", DbType.String, 400));
			Database.AddColumn("Invoice", new Column("isOtherStoreReturn", DbType.Boolean, false));
		}
	}
}
