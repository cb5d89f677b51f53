/*
 * Creates FiscalPaymentType, a table of payment types, each with a name, a fiscal code, a guid, a
 * status flag and created/modified audit columns; Down does nothing.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_09
{
    [Migration(2022, 9, 28, 2, 0, 0)]
    public class CreateMetodosPagoTable : Migration
    {
        public override void Up()
        {
            // name is unique, so inserting a second row with the same name fails; id is an
            // identity primary key.
            Database.AddTable(
                "FiscalPaymentType"
                , new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity)
                , new Column("name", DbType.String, ColumnProperty.Unique)
                , new Column("fiscalCode", DbType.String)
                , new Column("gid", DbType.Guid)
                , new Column("status", DbType.Boolean)
                , new Column("version", DbType.Int32)
                , new Column("modifiedBy", DbType.Int32)
                , new Column("modifiedTime", DbType.DateTime)
                , new Column("createdBy", DbType.Int32)
                , new Column("createdTime", DbType.DateTime)
                , new Column("comments", DbType.String)
                );
        }

        public override void Down()
        {
        }
    }
}
