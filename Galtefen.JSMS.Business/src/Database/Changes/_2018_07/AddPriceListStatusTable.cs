/*
 * Creates the PriceListStatus table, which holds the identity of the active price list along with
 * its revision, an error count and a last update time.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{
    /// <summary>
    /// Recreate price list status table
    /// </summary>
    [Migration(2018, 7, 25, 16, 00, 00)]
    public class AddPriceListStatusTable : Migration
    {
        public override void Up()
        {


            // Up only calls AddTable, so it fails if PriceListStatus already exists.
            // ActivePriceListRevTime is stored as a string with the default length, not as a date.
            Database.AddTable("PriceListStatus",
                 new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                 new Column("version", DbType.Int32),
                 new Column("ActivePriceListGid", DbType.Guid),
                 new Column("ActivePriceListRev", DbType.Int32),
                 new Column("ActivePriceListRevTime", DbType.String),
                 new Column("Errors", DbType.Int32),
                 new Column("LastUpdateTime", DbType.DateTime)
                );
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
