/*
 * Up adds an integer taxTableId column to invoiceClass and a foreign key from it to taxTable.id,
 * so any stored value must name an existing tax table row.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2017_01
{
    [Migration(2017, 2, 2, 20, 48, 0)]
    public class AddTaxTableToInvoiceClass : Migration
    {
        public override void Up()
        {


            Database.AddColumn("invoiceClass", "taxTableId", DbType.Int32);

            // This must follow the AddColumn call, because the key is built on the new column.
            Database.AddForeignKey("fk_InvoiceCLassTaxTable", "invoiceClass", "taxTableId", "taxTable", "id");
            
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
