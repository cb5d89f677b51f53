/*
 * Creates the ProductVendorShippingAddress table with an identity key, version and gid columns, a
 * vendor reference, and two address text columns of up to 500 characters.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_05
{
    /// <summary>
    /// This timestamp must stay earlier than LinkAPurchaseOrderToAProductVendorShippingAddress,
    /// whose foreign key points at this table.
    /// </summary>
    [Migration(2017, 5, 15, 9, 49, 00)]
    public class CreateProductVendorShippingAddressTAble: Migration
    {
        public override void Up()
        {
            // Each row links to a vendor via vendor_id, which has no foreign key here.
            Database.AddTable("ProductVendorShippingAddress"
                   , new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity)
                   , new Column("version", DbType.Int32)
                   , new Column("vendor_id", DbType.Int32)
                   , new Column("gid", DbType.Guid)
                   , new Column("ediAddressCode", DbType.String, 500)
                   , new Column("addressName", DbType.String, 500)
                   );
        }

        /// <summary>
        /// This is empty, so a rollback keeps the table and its rows.
        /// </summary>
        public override void Down()
        {
            
        }
    }
}
