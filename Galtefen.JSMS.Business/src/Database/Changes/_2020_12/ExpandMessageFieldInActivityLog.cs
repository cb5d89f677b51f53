/*
 * Changes the message column of CharmSysCloudExtSiteApiJobRunDetails from its 4000-character cap
 * to nvarchar(max), so longer messages fit.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2020_12
{
    [Migrator.Framework.Migration(2021, 2, 2, 0,0,0)]
    public class ExpandMessageFieldInActivityLog : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.ExecuteNonQuery("alter table CharmSysCloudExtSiteApiJobRunDetails alter column message nvarchar(max)");
        }
    }
}
