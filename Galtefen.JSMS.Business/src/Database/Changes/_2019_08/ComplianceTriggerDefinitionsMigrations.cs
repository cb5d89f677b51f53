/*
 * Creates the ComplianceTriggerDefinition table, which holds per-code trigger settings such as an
 * amount, a USD flag, a count of customer-history days and action text. Its modifiedBy and
 * createdBy columns are linked to user rows.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_08
{
    [Migration(2019, 9, 5, 19, 15, 1)]
    public class ComplianceTriggerDefinitionsMigrations : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // triggerAmount uses DbType.Currency, while every other numeric column is Int32. code
            // is capped at 100 characters and title at 1000.
            Database.AddTable("ComplianceTriggerDefinition",
                        new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                        new Column("gid", DbType.Guid),
                        new Column("rev", DbType.Int32), 
                        new Column("revTime", DbType.String),
                        new Column("active", DbType.Boolean),
                        new Column("code", DbType.String, 100),
                        new Column("title", DbType.String, 1000),
                        new Column("triggerAmount", DbType.Currency), 
                        new Column("triggerAmountIsUSD", DbType.Boolean), 
                        new Column("triggerAppliesTo", DbType.Int32),
                        new Column("includeCustomerHistory", DbType.Boolean), 
                        new Column("includeCustomerHistoryDays", DbType.Int32), 
                        new Column("actionType", DbType.Int32), 
                        new Column("actionSummaryText", DbType.String, 500), 
                        new Column("actionDetailHtml", DbType.String, int.MaxValue),                 
                        new Column("version", DbType.Int32), 
                        new Column("modifiedBy", DbType.Int32), 
                        new Column("modifiedTime", DbType.DateTime),                         
                        new Column("createdBy", DbType.Int32), 
                        new Column("createdTime", DbType.DateTime), 
                        new Column("comments", DbType.String)
                );

            // Both audit columns reference user.id, so once these keys exist, any non-null value
            // in them must be an existing user id.
            Database.AddForeignKey("FK_ComplianceTriggerDefinition_modifiedBy", "ComplianceTriggerDefinition", "modifiedBy", "user", "id");
            Database.AddForeignKey("FK_ComplianceTriggerDefinition_createdBy", "ComplianceTriggerDefinition", "createdBy", "user", "id");
 

        }
    }
}
