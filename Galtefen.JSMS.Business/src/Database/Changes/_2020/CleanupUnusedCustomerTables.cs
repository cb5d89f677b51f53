/*
 * Removes four customer-side tables one at a time. Each removal is guarded by TableExists, so a
 * database that never had a table, or already dropped it, passes without error.
 */
using DevExpress.Xpo;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	/// <summary>
	/// These attribute values fall about an hour before CLeanupEvents, the other cleanup dated the
	/// same day.
	/// </summary>
	[Migration(2020, 2, 4, 11, 14, 5)]
	public class CleanupUnusedCustomerTables : Migration{

		public override void Up() {
			if (Database.TableExists("CustomerPayment")) {
				Database.RemoveTable("CustomerPayment");
			}
			if (Database.TableExists("CustomerRelation")) {
				Database.RemoveTable("CustomerRelation");
			}
			if (Database.TableExists("PersonOfInterest")) {
				Database.RemoveTable("PersonOfInterest");
			}
			if (Database.TableExists("PersonOfInterestType")) {
				Database.RemoveTable("PersonOfInterestType");
			}
		}

		public override void Down() {
			
		}

	}
}
