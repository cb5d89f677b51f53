/*
 * Creates the ProductProductClassificationOption link table with an identity id, a version, and
 * option and product ids. It then adds a productClassificationId column and ties it by foreign key
 * to productClassification.Id. Down is empty.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(0x7dd, 2, 4, 0x10, 0x2b, 0)]
    public class AddProductClassificationLink : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            base.Database.AddTable("ProductProductClassificationOption", new IDbField[] { new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity), new Column("version", DbType.Int32), new Column("productClassificationOptionId", DbType.Int32), new Column("productId", DbType.Int32) });
            base.Database.AddColumn("ProductProductClassificationOption", "productClassificationId", DbType.Int32);
            base.Database.AddForeignKey("FK_ProductProductClassificationOption_ProductClassification", "ProductProductClassificationOption", "productClassificationId", "productClassification", "Id");
        }
    }
}
