/*
 * Creates the ProductProductClassificationOption link table, which pairs a product with a
 * classification option, with foreign keys to both tables.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(0x7dd, 2, 4, 11, 0x21, 0)]
    public class ProductProductClasssificationOption : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.AddTable("ProductProductClassificationOption", new IDbField[] { new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity), new Column("version", DbType.Int32), new Column("productClassificationOptionId", DbType.Int32), new Column("productId", DbType.Int32) });
            // ProductClassificationOption must already exist. ProdutClassification creates it.
            base.Database.AddForeignKey("FK_ProductProductClassificationOption_ProductClassification", "ProductProductClassificationOption", "productClassificationOptionId", "ProductClassificationOption", "Id");
            // A second key ties productId to Product.Id, so each link row refers to a real
            // product.
            base.Database.AddForeignKey("FK_ProductProductClassificationOption_Product", "ProductProductClassificationOption", "ProductId", "Product", "Id");
        }
    }
}
