/*
 * Creates the SAP1InterfaceInvoice table with an identity primary key id and columns for version,
 * dateSent, invoiceId, fileName and invoiceLastModifiedTime.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_06
{
    [Migration(2018, 6, 6, 19, 14, 00)]
    public class CreateSAP1InterfaceInvoiceTable : Migration
    {
        public override void Up()
        {
            // No foreign key is declared, so the database does not tie invoiceId to Invoice.
            // fileName holds up to 600 characters.
            Database.AddTable("SAP1InterfaceInvoice",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("version", DbType.Int32),
                new Column("dateSent", DbType.DateTime),
                new Column("invoiceId", DbType.Int32),
                new Column("fileName", DbType.String, 600),
                new Column("invoiceLastModifiedTime", DbType.DateTime)
            );
        }

        public override void Down()
        {
        }
    }
}
