/*
 * Widens address1, address2 and address3 to NVARCHAR(600) in the customer, invoice billing and
 * invoice shipping address tables, with one ALTER per column.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2020_12
{
    [Migrator.Framework.Migration(2020, 12, 10, 2, 22, 24)]
    public class ExpandCustomerAddressFields : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        /// <summary>
        /// No NULL or NOT NULL is written, so SQL Server sets each column's nullability from the
        /// session default rather than keeping the old setting. If any stored value is longer than
        /// 600 characters, that ALTER fails rather than cutting the value.
        /// </summary>
        public override void Up()
        {
            // ALTER COLUMN customeraddress
            Database.ExecuteNonQuery("ALTER TABLE customeraddress ALTER COLUMN address1 NVARCHAR(600)");
            Database.ExecuteNonQuery("ALTER TABLE customeraddress ALTER COLUMN address2 NVARCHAR(600)");
            Database.ExecuteNonQuery("ALTER TABLE customeraddress ALTER COLUMN address3 NVARCHAR(600)");


            // ALTER COLUMN invoiceBillingAddress
            Database.ExecuteNonQuery("ALTER TABLE invoiceBillingAddress ALTER COLUMN address1 NVARCHAR(600)");
            Database.ExecuteNonQuery("ALTER TABLE invoiceBillingAddress ALTER COLUMN address2 NVARCHAR(600)");
            Database.ExecuteNonQuery("ALTER TABLE invoiceBillingAddress ALTER COLUMN address3 NVARCHAR(600)");


            // ALTER COLUMN InvoiceShippingAddress
            Database.ExecuteNonQuery("ALTER TABLE InvoiceShippingAddress ALTER COLUMN address1 NVARCHAR(600)");
            Database.ExecuteNonQuery("ALTER TABLE InvoiceShippingAddress ALTER COLUMN address2 NVARCHAR(600)");
            Database.ExecuteNonQuery("ALTER TABLE InvoiceShippingAddress ALTER COLUMN address3 NVARCHAR(600)");

        }
    }
}
