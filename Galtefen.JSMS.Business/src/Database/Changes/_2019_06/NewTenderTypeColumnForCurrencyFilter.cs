/*
 * Adds AcceptedCurrency to TenderType, a string of up to 1024 characters.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2019_06 {
	[Migration(2019, 6, 26, 11, 15, 8)]
	public class NewTenderTypeColumnForCurrencyFilter : Migration {
		public override void Down() {
		}

		public override void Up() {
			Database.AddColumn("TenderType", new Column("AcceptedCurrency", DbType.String, 1024));
		}
	}
}
