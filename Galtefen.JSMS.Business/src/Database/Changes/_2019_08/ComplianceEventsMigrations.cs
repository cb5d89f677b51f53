/*
 * Creates the ComplianceEvent table and its ComplianceEventLog child, each with an identity
 * primary key, and ties them to invoice, customer and user rows through foreign keys.
 * ComplianceEvent is created and keyed first because the log table's complianceEventId key points
 * at it, and a key cannot reference a table that does not exist yet.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_08
{
    [Migration(2019, 9, 5, 19, 15, 3)]
    public class ComplianceEventsMigrations : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // Three of these columns point at user: resolvedBy_userId, modifiedBy and createdBy.
            // Each gets its own foreign key below, while invoiceId and customerId link the event
            // to a single invoice and customer.
            Database.AddTable("ComplianceEvent", 
  new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
  new Column("gid", DbType.Guid),
  new Column("rev", DbType.Int32), new Column("revTime", DbType.String),
  new Column("invoiceId", DbType.Int32),
  new Column("customerId", DbType.Int32),
  new Column("triggeredDate", DbType.DateTime),
  new Column("sourceTriggerCode", DbType.String, 100),
  new Column("triggerReason", DbType.String, 900),
  new Column("actionType", DbType.Int32),
  new Column("actionSummaryText", DbType.String, 500),
  new Column("actionDetailHtml", DbType.String, int.MaxValue), 
  new Column("isResolved", DbType.Boolean), 
  new Column("resolutionNotes", DbType.String, int.MaxValue),
  new Column("resolvedBy_userId", DbType.Int32), 
  new Column("isPosted", DbType.Boolean), 
  new Column("isActive", DbType.Boolean), 
  new Column("version", DbType.Int32), 
  new Column("modifiedBy", DbType.Int32), 
  new Column("modifiedTime", DbType.DateTime), 
  new Column("createdBy", DbType.Int32),
  new Column("createdTime", DbType.DateTime), 
  new Column("comments", DbType.String)
  );


            // Each key is added only after its table exists, and the referenced invoice, customer
            // and user tables must already be there or these calls fail.
            Database.AddForeignKey("FK_ComplianceEvent_Invoice", "ComplianceEvent", "invoiceId", "invoice", "id");
            Database.AddForeignKey("FK_ComplianceEvent_Customer", "ComplianceEvent", "customerId", "customer", "id");
            Database.AddForeignKey("FK_ComplianceEvent_User", "ComplianceEvent", "resolvedBy_userId", "user", "id");
            Database.AddForeignKey("FK_ComplianceEvent_modifiedBy", "ComplianceEvent", "modifiedBy", "user", "id");
            Database.AddForeignKey("FK_ComplianceEvent_createdBy", "ComplianceEvent", "createdBy", "user", "id");



            // Each log row belongs to one ComplianceEvent through complianceEventId and records a
            // user, a time stamp, and long message and trace text.
            Database.AddTable("ComplianceEventLog",
 new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
 new Column("complianceEventId", DbType.Int32), 
 new Column("timeStamp", DbType.DateTime),
 new Column("userId", DbType.Int32),
 new Column("message", DbType.String, int.MaxValue), 
 new Column("trace", DbType.String, int.MaxValue),
 new Column("version", DbType.Int32)
 );

            Database.AddForeignKey("FK_ComplianceEventLogComplianceEvent", "ComplianceEventLog", "complianceEventId", "ComplianceEvent", "id");
            Database.AddForeignKey("FK_ComplianceEventLog_User", "ComplianceEventLog", "userId", "user", "id");

        }
    }
}
