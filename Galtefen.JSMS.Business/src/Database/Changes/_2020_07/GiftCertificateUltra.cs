/*
 * Creates the GiftCertificateUltra table.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migration(2020, 8, 19, 9, 31, 0)]
    public class GiftCertificateUltra : Migration
    {
        public override void Up()
        {
            // id is the primary key, and prefix holds up to 10 characters. createdTime, isActive
            // and activationDate are set with no other column properties.
            Database.AddTable("GiftCertificateUltra",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKey ),
                new Column("prefix", DbType.String , 10 ),
                new Column("createdTime", DbType.DateTime ),
                new Column("isActive", DbType.Boolean ),
                new Column("activationDate", DbType.DateTime )
                );
        }

        public override void Down()
        {
        }
    }
}
