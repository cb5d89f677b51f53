/*
 * Lets each purchase order point at one ProductVendorShippingAddress row through a new column with
 * a foreign key.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_05
{
    [Migration(2017, 5, 16, 16, 46, 00)]
    public class LinkAPurchaseOrderToAProductVendorShippingAddress: Migration
    {
        public override void Up()
        {
            // Nullable, so existing purchase orders keep no shipping address.
            Database.AddColumn("PurchaseOrder", "shippingAddress_id", DbType.Int32);
            // The referenced table comes from the earlier-dated
            // CreateProductVendorShippingAddressTAble migration. Null values pass the constraint.
            Database.AddForeignKey("FK_PO_ShippingAddress", "PurchaseOrder", "ShippingAddress_Id", "ProductVendorShippingAddress", "id");
        }

        public override void Down()
        {
        }
    }
}
