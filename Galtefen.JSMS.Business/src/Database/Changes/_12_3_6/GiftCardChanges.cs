/*
 * Inserts the 'system.giftCardDUNSCheck' setting into SystemSetting with the value 'true'.
 */
using Galtefen.JSMS.Business.Database;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12_3_6 {
	[Migration(2012, 04, 02, 10, 32, 00)]
	public class GiftCardChanges : Migration {
		public override void Up() {
            Database.ExecuteNonQuery(@" INSERT INTO SystemSetting ( setting, value ) VALUES ( 'system.giftCardDUNSCheck', 'true') ");

		}
		public override void Down() {
		}
	}
}
