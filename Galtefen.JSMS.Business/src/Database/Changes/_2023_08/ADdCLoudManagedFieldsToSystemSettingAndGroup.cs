/*
 * Adds the same two columns to both Group and SystemSetting: an IsCloudManaged boolean with false
 * passed as its default, and a CloudRevTime date-time with no default.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_08
{
    [Migration(2023, 9, 15, 1, 2, 2)]
    public class ADdCLoudManagedFieldsToSystemSettingAndGroup : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Group", "IsCloudManaged", DbType.Boolean, false);
            Database.AddColumn("Group", "CloudRevTime", DbType.DateTime);

            Database.AddColumn("SystemSetting", "IsCloudManaged", DbType.Boolean, false);
            Database.AddColumn("SystemSetting", "CloudRevTime", DbType.DateTime);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
