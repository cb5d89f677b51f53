using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    /// <summary>
    /// Adds invoice number prefix/base/suffix and control number fields to the Invoice table.
    /// </summary>
    [Migration(2020, 6, 2, 11, 12)]
    public class AddFieldsToInvoiceForBoliviaAndNumbering : Migration
    {
        /// <summary>
        /// Add the fields to the Invoice table.
        /// </summary>
        public override void Up()
        {
            // These columns are added without existence checks, so running this again on a schema
            // that already has them fails. They are nullable, so existing invoices get NULL.
            Database.AddColumn("Invoice", "invoiceNumberPrefix", DbType.String, 100);
            Database.AddColumn("Invoice", "invoiceNumberBase", DbType.String, 100);
            Database.AddColumn("Invoice", "invoiceNumberSuffix", DbType.String, 100);
            Database.AddColumn("Invoice", "controlNumberLimitDate", DbType.DateTime);
            Database.AddColumn("Invoice", "controlNumberNitEmisor", DbType.String, 100);
        }

        /// <summary>
        /// Down does not remove the added columns, so reapplying Up after a rollback hits existing
        /// columns.
        /// </summary>
        public override void Down()
        {
        }
    }
}
