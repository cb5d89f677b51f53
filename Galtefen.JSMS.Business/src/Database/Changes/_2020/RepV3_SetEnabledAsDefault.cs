/*
 * Inserts the system.repv3.enabled setting with value true only when no row has that key, so an
 * existing value, including false, is kept.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 5, 21, 9, 45, 0)]
	public class RepV3_SetEnabledAsDefault : Migration {
		public override void Up() {
			Database.ExecuteNonQuery(@"
IF NOT EXISTS (SELECT * FROM dbo.SystemSetting WHERE setting='system.repv3.enabled')
    INSERT INTO dbo.SystemSetting(setting, value, createdTime, comments)
    VALUES('system.repv3.enabled', 'true', GETDATE(), 'Migration');
");
		}

		public override void Down() {
		}
	}
}
