/*
 * Adds a SubmittedDate date-time column to ReceivedOrder. Rows that already exist are given no
 * value in it.
 */
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_02
{
    [Migration( 2018, 02, 02, 10, 49, 03)]
    public class AddSubmittedTimeToReceiveOrders : Migration
    {
        public override void Up()
        {
            Database.AddColumn("ReceivedOrder","SubmittedDate",DbType.DateTime);
        }

        public override void Down()
        {
        }
    }
}
