/*
 * Adds a taxable2 flag to both InvoiceDetail and Product, then backfills the flag for invoice
 * lines only.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{


    /// <summary>
    /// 2018_07_23_AddTaxable2ToProductAndInvoiceDetail.cs
    /// </summary>
    [Migration(2018, 07, 23, 11, 57, 00)]
    public class AddTaxable2ToProductAndInvoiceDetail : Migration
	{
		public override void Up()
        {
            Database.AddColumn("InvoiceDetail", "taxable2", DbType.Boolean);
            Database.AddColumn("Product", "taxable2", DbType.Boolean);
            // Sets the flag only on lines with a nonzero secondary tax. IsNull turns a missing
            // amount into 0, so those lines, like zero-amount lines, keep taxable2 empty.
            Database.ExecuteNonQuery(@"update invoiceDetail 
set taxable2 = 1 
where IsNull(SecondaryTaxAmount,0) <> 0");
        }

        public override void Down()
        {

        }
    }



}
