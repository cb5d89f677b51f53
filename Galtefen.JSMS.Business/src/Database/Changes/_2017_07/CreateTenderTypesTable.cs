/*
 * Creates TenderType with flags, card and system payment type codes, a title and audit columns. A
 * foreign key added after the table exists links each row to an optional parent row in the same
 * table.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_07
{
    /// <summary>
    /// This stamp is earlier than AddTenderTypeLinkToInvoicePayment's, so this table exists before
    /// InvoicePayment gets its foreign key to it.
    /// </summary>
    [Migration(2017, 7, 30, 10, 49, 03)]
    public class CreateTenderTypesTable : Migration
    {
        public override void Up()
        {
            // Unlike Promotion, this table gets no unique constraint on gid.
            Database.AddTable("TenderType",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("version", DbType.Int32),
                new Column("rev", DbType.Int32),
                new Column("RevTime", DbType.String, 100),
                new Column("parentId", DbType.Int32),
                new Column("systemPaymentType", DbType.Int32),
                new Column("cardType", DbType.Int32),
                new Column("active", DbType.Boolean),
                new Column("Reconcile", DbType.Boolean),
                new Column("gid", DbType.Guid),
                new Column("title", DbType.String, 400),
                new Column("modifiedBy", DbType.Int32),
                new Column("modifiedTime", DbType.DateTime),
                new Column("createdBy", DbType.Int32),
                new Column("createdTime", DbType.DateTime),
                new Column("comments", DbType.String)
            );

            // parentId points back into TenderType, so a tender type can nest under another; a
            // null parent is allowed.
            Database.AddForeignKey("FK_TenderTypeDefault_TenderType", "TenderType", "ParentId","TenderType","id");
        }

        /// <summary>
        /// Down is empty, so the table and its self-referencing key stay after a rollback.
        /// </summary>
        public override void Down()
        {
            
        }
    }
}
