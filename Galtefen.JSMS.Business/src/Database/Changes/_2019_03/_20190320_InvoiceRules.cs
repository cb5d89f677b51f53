/*
 * Creates the invoice rule tables: rules, their ordered conditions and actions, records of rules
 * triggered on invoices, and log lines for each triggered record. A second migration then adds rev
 * and revTime columns to InvoiceRule. Tables are created before the foreign keys that point at
 * them.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_03
{
    /// <summary>
    /// Its timestamp is a day after InvoiceRules_CreateTables, which creates the InvoiceRule table
    /// that this class alters, even though it appears first here.
    /// </summary>
    [Migration(2019, 3, 21, 12, 51, 0)]
    public class InvoiceRules_01_ForgotToAddRevAndRevTime : Migration
    {
        public override void Up()
        {
            Database.AddColumn("InvoiceRule","rev",DbType.Int32);
            // revTime is stored as a string column, not a date-time.
            Database.AddColumn("InvoiceRule","revTime",DbType.String);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
    [Migration( 2019, 3, 20, 11, 31, 00)]
    public class InvoiceRules_CreateTables : Migration
    {
        public override void Up()
        {
            // Parent table for the tables below. gid, triggerTypeId and the user id columns carry
            // no constraints here.
            Database.AddTable("InvoiceRule",
                              new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                              new Column("gid", DbType.Guid),
                              new Column("name", DbType.String,600),
                              new Column("isActive",DbType.Boolean),
                              new Column("triggerTypeId", DbType.Int32),
                              new Column("version",DbType.Int32),
                              new Column("modifiedBy",DbType.Int32),
                              new Column("modifiedTime",DbType.DateTime),
                              new Column("createdBy",DbType.Int32),
                              new Column("createdTime",DbType.DateTime),
                              new Column("comments",DbType.String));

            // One row per action of a rule. parameters is limited to 2000 characters.
            Database.AddTable("InvoiceRuleAction",
                              new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                              new Column("invoiceRuleId",DbType.Int32),
                              new Column("sequence",DbType.Int32),
                              new Column("actionTypeId",DbType.Int32),
                              new Column("parameters",DbType.String,2000),
                              new Column("version",DbType.Int32));

            // The arguments are the key name, the child table and column, then the parent table
            // and column. InvoiceRule must already exist when this runs.
            Database.AddForeignKey("FK_InvoiceRuleActionInvoiceRule","invoiceRuleAction","invoiceRuleId","invoiceRule","id");

            // Same layout as InvoiceRuleAction, holding conditions instead of actions.
            Database.AddTable("InvoiceRuleCondition",
                              new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                              new Column("invoiceRuleId",DbType.Int32),
                              new Column("sequence",DbType.Int32),
                              new Column("conditionTypeId",DbType.Int32),
                              new Column("parameters",DbType.String,2000),
                              new Column("version",DbType.Int32));

            Database.AddForeignKey("FK_InvoiceRuleConditionInvoiceRule","invoiceRuleCondition","invoiceRuleId","invoiceRule","id");

#region InvoiceTriggeredRule

            // One row per time a rule is evaluated against an invoice. Its flags record whether
            // the conditions held, whether the actions ran, and whether it failed.
            Database.AddTable("InvoiceTriggeredRule",
                              new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                              new Column("invoiceId",DbType.Int32),
                              new Column("invoiceRuleId",DbType.Int32),
                              new Column("dateTriggered",DbType.DateTime),
                              new Column("triggeredById",DbType.Int32),
                              new Column("triggeredByUser",DbType.Int32),
                              new Column("conditionsMet",DbType.Boolean),
                              new Column("actionsRan",DbType.Boolean),
                              new Column("dateCompleted",DbType.DateTime),
                              new Column("failed",DbType.Boolean),
                              new Column("version",DbType.Int32));



            // The Invoice table is not created in this migration and must exist before it runs.
            Database.AddForeignKey("FK_InvoiceTriggeredRuleInvoice","InvoiceTriggeredRule","invoiceId","Invoice","id");
            // triggeredById and triggeredByUser get no foreign key; only invoiceId and
            // invoiceRuleId are constrained.
            Database.AddForeignKey("FK_InvoiceTriggeredRuleInvoiceRule","InvoiceTriggeredRule","invoiceRuleId","InvoiceRule","id");
            #endregion
            
            #region InvoiceTriggeredRuleLog

            // Free-text log lines, up to 2000 characters each, attached to one triggered-rule row.
            Database.AddTable("InvoiceTriggeredRuleLog",
                              new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                              new Column("invoiceTriggeredRuleId",DbType.Int32),
                              new Column("timeStamp",DbType.DateTime),
                              new Column("logMessage",DbType.String,2000),
                              new Column("version",DbType.Int32)
                              );

            Database.AddForeignKey("FK_InvoiceTriggerRuleLogInvoiceTriggerRule","invoiceTriggeredRuleLog","invoiceTriggeredRuleId","invoiceTriggeredRule","id");

            #endregion
        }

        public override void Down()
        {
        }
    }
}
