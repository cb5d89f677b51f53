/*
 * Creates the InvoiceMallReportingLog table. Each row points at an invoice through invoiceid and
 * keeps a message, the data sent, a state and audit columns.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2022
{
    [Migration(2022, 3, 14, 7, 5, 5)]
    public class InvoiceMallReportingLogTable : Migrator.Framework.Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
           

            // message is capped at 1024 characters and dataSent at 2048, while comments is given
            // no length.
            Database.AddTable(
            "InvoiceMallReportingLog",
            new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
            new Column("invoiceid", DbType.Int32),
            new Column("identifier", DbType.Int32),
            new Column("message", DbType.String, 1024),
            new Column("dataSent", DbType.String, 2048),
            new Column("state", DbType.Int32),
            new Column("modifiedBy",DbType.Int32),
            new Column("modifiedTime", DbType.DateTime),
            new Column("createdBy",DbType.Int32),
            new Column("createdTime", DbType.DateTime),
            new Column("comments", DbType.String),
            new Column("version", DbType.Int32)
            );

            // The foreign key makes the database reject an invoiceid that has no matching invoice
            // id.
            this.Database.AddForeignKey("FK_InvoiceMallReportingLog", "InvoiceMallReportingLog", "invoiceid", "invoice", "id");
        }
    }
}
