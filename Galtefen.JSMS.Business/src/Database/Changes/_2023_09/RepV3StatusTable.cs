/*
 * Creates RepV3CloudStatus, which holds a cloud sequence and a timestamp. Its id is a plain
 * primary key, not an identity, so every insert must supply the id itself.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_09
{
    [Migration(2023, 10, 20, 0, 1, 5)]
    public class RepV3StatusTable : Migration
    {
        public override void Up()
        {
            Database.AddTable("RepV3CloudStatus",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKey),
                new Column("cloudSequence", DbType.Int32),
                new Column("timeStamp", DbType.DateTime)
            );
        }

        public override void Down()
        {

        }
    }
}
