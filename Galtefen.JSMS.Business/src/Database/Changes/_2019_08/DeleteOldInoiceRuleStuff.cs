/*
 * Database migration that removes the invoice rule tables by running one SQL script through the
 * helper, and offers no rollback.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;
using System;

namespace Galtefen.JSMS.Business.Database.Changes._2019_08
{
    [Migration(2019, 09, 13, 9, 11)]
    public class DeleteOldInoiceRuleStuff:Migration
    {
        public override void Up()
        {
            // Each drop is guarded by an OBJECT_ID check for a user table, so the script still
            // succeeds where some or all of these tables are already gone.
            ScriptHelper.RunScript(Database, @"

IF OBJECT_ID('dbo.invoiceTriggeredRuleLog',  'U') IS NOT NULL
	drop table InvoiceTriggeredRuleLog
IF OBJECT_ID('dbo.invoiceTriggeredRule',  'U') IS NOT NULL
	drop table invoiceTriggeredRule
IF OBJECT_ID('dbo.invoiceRuleCondition',  'U') IS NOT NULL
	drop table invoiceRuleCondition
IF OBJECT_ID('dbo.invoiceRuleACtion',  'U') IS NOT NULL
	drop table invoiceRuleACtion
IF OBJECT_ID('dbo.invoiceRule',  'U') IS NOT NULL
	drop table invoiceRule

GO
");

        }

        public override void Down()
        {
            // Rolling back is not supported, and the dropped tables and their data are not
            // recreated.
            throw new NotImplementedException();
        }
    }
}
