/*
 * Two migrations, a day apart: the first adds a nullable isVoided flag to ReceivedOrder, and the
 * second sets it to 0 wherever it is still null.
 */
using System.Data;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2019_07
{
    [Migration(2019, 7, 31, 11, 2, 8)]
    public class ReceivedOrderVoidedColumn : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddColumn("ReceivedOrder", "isVoided", DbType.Boolean);
        }
    }

    [Migration(2019, 8, 1, 11, 2, 8)]
    public class ReceivedOrderVoidedColumnDefaults : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // The column must already exist, which the earlier timestamp of
            // ReceivedOrderVoidedColumn provides. Rows already set to 1 are untouched.
            Database.ExecuteNonQuery("UPDATE ReceivedOrder set isVoided = 0 where isVoided is NULL");
        }
    }
}
