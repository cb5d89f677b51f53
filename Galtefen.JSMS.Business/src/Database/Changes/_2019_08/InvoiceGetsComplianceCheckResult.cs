/*
 * Adds an integer complianceCheckResult column to Invoice, then in a later migration removes the
 * five invoice rule tables with ScriptHelper.RemoveTableAndConstraints.
 */
using System;
using System.Data;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2019_08
{
    [Migration(2019, 9, 6, 19, 15, 3)]
    public class InvoiceGetsComplianceCheckResult : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Invoice", "complianceCheckResult", DbType.Int32);
        }

        public override void Down()
        {
        }
    }

    [Migration(2019, 9, 13, 9, 11, 0)]
    public class DeleteOldInvoiceRuleStuff : Migration
    {
        public override void Up()
        {
            // invoiceRule is removed last, after the four tables named after it. Each call handles
            // one table by name.
            ScriptHelper.RemoveTableAndConstraints(Database, "invoiceTriggeredRuleLog");
            ScriptHelper.RemoveTableAndConstraints(Database, "invoiceTriggeredRule");
            ScriptHelper.RemoveTableAndConstraints(Database, "invoiceRuleCondition");
            ScriptHelper.RemoveTableAndConstraints(Database, "invoiceRuleAction");
            ScriptHelper.RemoveTableAndConstraints(Database, "invoiceRule");
        }
        public override void Down()
        {
        }
    }
}
