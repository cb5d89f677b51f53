/*
 * Adds a Money column vendorCost to Product and to PurchaseOrderDetail, plus totalVendorCost on
 * PurchaseOrderDetail, each through its own ALTER TABLE statement.
 */
using Migrator;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2013_04
{
    [Migration(2013, 04, 03, 13, 34)]
    public class ProductVendorChanges : Migration
    {
        public override void Up()
        {
            // Declaring the columns NULL lets existing product and order rows take the change
            // without supplying a value.
            Database.ExecuteNonQuery(
            @"     ALTER TABLE Product
                                            ADD vendorCost Money NULL 
                                            "
                );

            Database.ExecuteNonQuery(
            @"     ALTER TABLE PurchaseOrderDetail
                                            ADD vendorCost Money NULL 
                                            "
                );
            Database.ExecuteNonQuery(
            @"     ALTER TABLE PurchaseOrderDetail
                                            ADD totalVendorCost Money NULL 
                                            "
                );
        }

        public override void Down()
        {
        }
    }
}
