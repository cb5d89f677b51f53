/*
 * Adds discountTable to Promotion, a string of up to 4000 characters.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2019_06 {
	[Migration(2019, 6, 25, 11, 15, 8)]
	public class DiscountTable : Migration {
		public override void Down() {
		}

		public override void Up() {
			Database.AddColumn("Promotion", new Column("discountTable", DbType.String, 4000));
		}
	}
}
