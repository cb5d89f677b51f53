/*
 * Adds a tenderTypeId column to InvoicePayment and ties it to TenderType.id with a foreign key.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_07
{
    [Migration(2017, 8, 7, 9, 48, 00)]
    public class AddTenderTypeLinkToInvoicePayment: Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("InvoicePayment","tenderTypeId", DbType.Int32);
            // The column must exist before the key can be added. Existing rows keep null, which
            // the key accepts.
            this.Database.AddForeignKey("FK_InvoicePayment_TenderType", "InvoicePayment", "tenderTypeId", "TenderType", "id");
        }

        public override void Down()
        {
           
        }
    }
}
