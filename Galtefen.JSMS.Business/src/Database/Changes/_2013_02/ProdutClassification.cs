/*
 * Creates the ProductClassification table and its ProductClassificationOption child table. Each
 * option holds one value string and the id of the classification it belongs to.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    using Migrator.Framework;
    using System;
    using System.Data;

    [Migration(0x7dd, 2, 4, 11, 1, 0)]
    public class ProdutClassification : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // The title is a string of up to 320 characters. The gid is a Guid kept alongside the
            // identity id.
            base.Database.AddTable("ProductClassification", new IDbField[] { new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity), new Column("version", DbType.Int32), new Column("gid", DbType.Guid), new Column("title", DbType.String, 0x140) });
            // The option value is capped at 320 characters, the same as the classification title.
            base.Database.AddTable("ProductClassificationOption", new IDbField[] { new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity), new Column("version", DbType.Int32), new Column("gid", DbType.Guid), new Column("productClassificationId", DbType.Int32), new Column("value", DbType.String, 320) });
            // The child key is added after both tables exist, so each option must refer to an
            // existing classification.
            base.Database.AddForeignKey("FK_ProductClassificationOption_ProductClassification", "ProductClassificationOption", "productClassificationId", "ProductClassification", "Id");
        }
    }
}
