/*
 * Creates a ProfitPointLog table holding a version number, a timestamp and a message of up to 2000
 * characters per entry.
 */
using System;
using Migrator.Framework;
using Galtefen.Charm.Objects;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2014_01
{
    [Migration(2014, 1, 30, 9, 6, 0)]
    public class GiftCertificatePaymentChanges4 : Migration
    {
        public override void Up()
        {
            // The id column is an identity primary key filled by the database on insert, so
            // writers supply only version, timestamp and message.
            this.Database.AddTable("ProfitPointLog",
                                              new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                                              new Column("version", DbType.Int32),
                                              new Column("timestamp", DbType.DateTime),
                                              new Column("message", DbType.String, 2000));
        }

        public override void Down()
        {
        }

    }

}
