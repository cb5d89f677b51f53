/*
 * Adds an integer logType column to CustomerCreditLog through the migrator's AddColumn, with no
 * column property or default given.
 */
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12_5_0
{
    [Migration(2012, 4, 3, 3, 34, 0)]
    public class CustomerCreditLogChanges : Migration
    {
        public override void Up()
        {
            Database.AddColumn("CustomerCreditLog", "logType", DbType.Int32);
        }

        public override void Down()
        {
        }
    }
}
