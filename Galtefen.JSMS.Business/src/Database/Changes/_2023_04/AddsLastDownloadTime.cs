/*
 * Adds a LastSyncCheckTime date-time column to the order stats table, which CreateEcomOrdersTables
 * creates, so that migration must run first.
 */
using Migrator.Framework;
namespace Galtefen.JSMS.Business.Database.Changes._2023_04
{
    [Migration(2023, 3, 29, 2, 0, 0)]
    public class AddsLastDownloadTime : Migration
    {
        public override void Up()
        {
            Database.AddColumn("EcomOrderStats", new Column("LastSyncCheckTime", System.Data.DbType.DateTime));

        }
        public override void Down()
        {

        }
    }
}
