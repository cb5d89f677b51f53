/*
 * Creates the tables for logging job runs and their detail messages, plus a status table, as two
 * migrations in one file. Each run row gets an identity id. Detail rows point at their run through
 * FK_JobRunDetails, so one run can have many details. The status table holds two last-activity
 * times and a sequence number and has no links to the other tables.
 */
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020_12
{
    [Migrator.Framework.Migration(2020, 12, 3, 10, 50, 1)]
    public class AddJonTablesForCSCInterface : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddTable("CharmSysCloudExtSiteApiJobRun", 
                new Migrator.Framework.Column("id", DbType.Int32, Migrator.Framework.ColumnProperty.PrimaryKeyWithIdentity),
                new Migrator.Framework.Column("startTime", DbType.DateTime),
                new Migrator.Framework.Column("endTime", DbType.DateTime),
                new Migrator.Framework.Column("result", DbType.Int32),
                new Migrator.Framework.Column("jobType", DbType.Int32),
                new Migrator.Framework.Column("version", DbType.Int32));

            // Here message is capped at 4000 characters; ExpandMessageFieldInActivityLog later
            // widens it to nvarchar(max).
            Database.AddTable("CharmSysCloudExtSiteApiJobRunDetails",
                new Migrator.Framework.Column("id", DbType.Int32, Migrator.Framework.ColumnProperty.PrimaryKeyWithIdentity),
                new Migrator.Framework.Column("charmSysCloudExtSiteApiJobRunId", DbType.Int32),
                new Migrator.Framework.Column("timeStamp", DbType.DateTime),
                new Migrator.Framework.Column("type", DbType.Int32),
                new Migrator.Framework.Column("message", DbType.String, 4000),
                new Migrator.Framework.Column("version", DbType.Int32));

            // The key is added only after both tables exist. From then on, a details row whose run
            // id matches no run row is rejected.
            Database.AddForeignKey("FK_JobRunDetails", "CharmSysCloudExtSiteApiJobRunDetails", "charmSysCloudExtSiteApiJobRunId", "CharmSysCloudExtSiteApiJobRun", "id");
        }
    }

    [Migrator.Framework.Migration(2020, 12, 4, 8, 56, 0)]
    public class AddCSCStatusTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddTable("CharmSysCloudExtSiteApiStatus",
                new Migrator.Framework.Column("id", DbType.Int32, Migrator.Framework.ColumnProperty.PrimaryKeyWithIdentity),
                new Migrator.Framework.Column("LastInventoryMergeTime", DbType.DateTime),
                new Migrator.Framework.Column("LastSalesDownloadTime", DbType.DateTime),
                new Migrator.Framework.Column("LastSalesDownloadSequence", DbType.Int32),
                new Migrator.Framework.Column("version", DbType.Int32));
        }
    }
}
