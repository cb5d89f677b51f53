/*
 * Removes four columns from the User table and drops the UserSettings, UserObjective, Objective
 * and UserFormSettings tables, checking each column or table first so that ones already missing
 * are skipped.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    [Migration(2020, 1, 30, 11, 12)]
	public class CleanupUserTable : Migration
	{
		/// <summary>
		/// Each step stands alone, so one absent object does not stop the rest.
		/// </summary>
		public override void Up()
		{
            
			if (Database.ColumnExists("User", "active"))
			{
				Database.RemoveColumn("User", "active");
			}
			
			if (Database.ColumnExists("User", "optimisticLockField"))
			{
				Database.RemoveColumn("User", "optimisticLockField");
			}

			if (Database.ColumnExists("User", "objectType"))
			{
				Database.RemoveColumn("User", "objectType");
			}
                        
			if (Database.ColumnExists("User", "transactionDetail"))
			{
				Database.RemoveColumn("User", "transactionDetail");
			}

			
			// Dropping a table deletes its rows too, and Down restores nothing.
			if (Database.TableExists("UserSettings"))
			{
				Database.RemoveTable("UserSettings");
			}

			
			if (Database.TableExists("UserObjective"))
			{
				Database.RemoveTable("UserObjective");
			}

			
			if (Database.TableExists("Objective"))
			{
				Database.RemoveTable("Objective");
			}

			
			if (Database.TableExists("UserFormSettings"))
			{
				Database.RemoveTable("UserFormSettings");
			}
		}
		
		public override void Down()
		{
		}
	}
}
