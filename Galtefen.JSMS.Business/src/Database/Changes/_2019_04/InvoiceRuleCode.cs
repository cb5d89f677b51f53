/*
 * Adds a code column to InvoiceRule, a string of up to 300 characters. Existing rules get no code.
 */
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_04
{
    [Migration(2019, 5, 4, 14, 47, 0)]
    public class InvoiceRuleCode : Migration
    {
        public override void Down()
        {
            throw new System.NotImplementedException();
        }

        public override void Up()
        {
            Database.AddColumn("InvoiceRule", "code", DbType.String, 300);
        }
    }
}
