/*
 * Up creates the Currency table with four columns: an identity primary key id, a required code of
 * up to 10 characters, a 200-character descrip and an integer version.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_10 {
    [Migration(2016, 10, 12, 15, 34, 0)]
    public class CreateCurrencyTable : Migration {
        public override void Up() {
            Database.AddTable("Currency",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("code", DbType.String, 10, ColumnProperty.NotNull),
                new Column("descrip", DbType.String, 200),
                new Column("version", DbType.Int32)
                );

        }

        public override void Down() {
            // Down throws rather than dropping the Currency table.
            throw new NotImplementedException();
        }

    }
}
