/*
 * Drops the rev and revTime columns from User when they are present. Down is empty, so nothing is
 * restored.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    [Migration(2020, 1, 30, 11, 13)]
	public class UserNolongerRevs : Migration
	{
		public override void Up()
		{
			if (Database.ColumnExists("User", "rev"))
			{
				Database.RemoveColumn("User", "rev");
			}
			
			if (Database.ColumnExists("User", "revTime"))
			{
				Database.RemoveColumn("User", "revTime");
			}
		}

		public override void Down()
		{
		}
	}
}
