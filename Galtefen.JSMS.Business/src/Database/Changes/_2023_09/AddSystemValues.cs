/*
 * Creates the SystemValue key/value table, with keys of up to 600 characters and values of up to
 * Int32.MaxValue in length. The key is not unique here; MakeSystemValuesRepV3 adds that constraint
 * later.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2023_09
{
    [Migration(2023, 9, 18, 15, 30, 10)]
    public class AddSystemValues : Migration
    {
        public override void Up()
        {
            Database.AddTable("SystemValue",                
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("key", DbType.String, 600),
                new Column("value", DbType.String, Int32.MaxValue),
                new Column("version", DbType.Int32));
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }        
    }
}
