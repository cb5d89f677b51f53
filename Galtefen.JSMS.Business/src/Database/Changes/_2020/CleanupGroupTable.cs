/*
 * Strips the Group and Function tables down by dropping a set of columns from each and removing
 * the GroupFunction and GroupUser tables. Each drop is guarded by an existence check, so Up can
 * run against a database where some or all of these objects are already gone.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    [Migration(2020, 1, 31, 11, 12)]
	public class CleanupGroupTable : Migration
	{
		public override void Up()
		{
			// Every removal is guarded by ColumnExists, so RemoveColumn is never asked to drop an
			// absent column, for example on a second run or on a schema that never had it.
			if (Database.ColumnExists("Group", "read"))
			{
				Database.RemoveColumn("Group", "read");
			}
            
			if (Database.ColumnExists("Group", "write"))
			{
				Database.RemoveColumn("Group", "write");
			}
            
			if (Database.ColumnExists("Group", "create"))
			{
				Database.RemoveColumn("Group", "create");
			}
                        
			if (Database.ColumnExists("Group", "remove"))
			{
				Database.RemoveColumn("Group", "remove");
			}
			
			if (Database.ColumnExists("Group", "rev"))
			{
				Database.RemoveColumn("Group", "rev");
			}
			
			if (Database.ColumnExists("Group", "revTime"))
			{
				Database.RemoveColumn("Group", "revTime");
			}


			// Whole tables are dropped here, rows included, and a missing table is skipped the
			// same way as a missing column.
			if (Database.TableExists("GroupFunction"))
			{
				Database.RemoveTable("GroupFunction");
			}
			
			if (Database.TableExists("GroupUser"))
			{
				Database.RemoveTable("GroupUser");
			}
			
			// Function Field Cleanup

			
			if (Database.ColumnExists("Function", "read"))
			{
				Database.RemoveColumn("Function", "read");
			}
            
			if (Database.ColumnExists("Function", "write"))
			{
				Database.RemoveColumn("Function", "write");
			}
            
			if (Database.ColumnExists("Function", "create"))
			{
				Database.RemoveColumn("Function", "create");
			}
                        
			if (Database.ColumnExists("Function", "remove"))
			{
				Database.RemoveColumn("Function", "remove");
			}
			
			if (Database.ColumnExists("Function", "createdBy"))
			{
				Database.RemoveColumn("Function", "createdBy");
			}
			
			if (Database.ColumnExists("Function", "createdTime"))
			{
				Database.RemoveColumn("Function", "createdTime");
			}
			
			if (Database.ColumnExists("Function", "modifiedBy"))
			{
				Database.RemoveColumn("Function", "modifiedBy");
			}
			
			if (Database.ColumnExists("Function", "modifiedTime"))
			{
				Database.RemoveColumn("Function", "modifiedTime");
			}
			
			if (Database.ColumnExists("Function", "comments"))
			{
				Database.RemoveColumn("Function", "comments");
			}

		}
	
		/// <summary>
		/// Down makes no changes, so rolling this migration back leaves the dropped columns and
		/// tables gone.
		/// </summary>
		public override void Down()
		{
		}
	}
}
