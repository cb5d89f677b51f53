/*
 * Adds an integer SortOrder column to TenderType. Existing tender types get no value in it.
 */
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_07
{
    [Migration(2019, 7, 24, 11, 2, 8)]
    public class TenderTypeSortOrder : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddColumn("TenderType", new Column("SortOrder",DbType.Int32));
        }
    }
}
