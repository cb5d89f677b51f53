/*
 * Adds a foreign key from ClockEntry.employeeId to [user].id. The two statements must run in this
 * order.
 */
using System.Linq;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    [Migration(2020, 2, 10, 3, 23, 0)]
    public class AddFKConstraintToClockEntry : Migration
    {
        public override void Up()
        {
            // Adding the constraint fails while any row points at a missing user, so those rows
            // are deleted first. Rows with a NULL employeeId are kept.
            Database.ExecuteNonQuery(@"delete from ClockEntry where employeeId not in (select id from [user])");
            Database.ExecuteNonQuery(@"ALTER TABLE ClockEntry ADD CONSTRAINT FK_ClockEntry_User  FOREIGN KEY (employeeId) references [user](id)");

        }

        public override void Down()
        {
            
        }
    }
}
