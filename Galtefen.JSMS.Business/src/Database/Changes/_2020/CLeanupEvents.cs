/*
 * Drops the event-related schema: the type and eventCustomer columns of CustomerMilestone, then
 * the EventType and EventCustomer tables. Each step is guarded by an existence check, so a
 * database that lacks an item, or already dropped it, skips that step.
 */
using DevExpress.Xpo;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 2, 4, 12, 15, 7)]
	public class CLeanupEvents : Migration {

		public override void Up() {
			if (Database.ColumnExists("CustomerMilestone", "type")) {
				Database.RemoveColumn("CustomerMilestone", "type");
			}
			if (Database.ColumnExists("CustomerMilestone", "eventCustomer")) {
				Database.RemoveColumn("CustomerMilestone", "eventCustomer");
			}
			if (Database.TableExists("EventType")) {
				Database.RemoveTable("EventType");
			}
			if (Database.TableExists("EventCustomer")) {
				Database.RemoveTable("EventCustomer");
			}
		}

		public override void Down() {

		}

	}
}
