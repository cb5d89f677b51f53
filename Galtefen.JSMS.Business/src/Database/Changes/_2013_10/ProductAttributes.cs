/*
 * Builds product attributes. ProductAttribute names an attribute, ProductAttributeOption holds its
 * options through productAttributeId, and ProductProductAttributeOption links products to options
 * many-to-many. Later migrations add the three foreign keys, replication and audit columns on
 * ProductAttribute, and three views that count or list the links. The keys and views read these
 * tables, so they can only run after this migration.
 */
using Migrator;
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2013_10
{

    [Migration(2013, 10, 31, 10, 14)]
    public class ProductAttributes : Migration
    {
        public override void Up()
        {
            Database.AddTable("ProductAttribute",
                                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                                new Column("version", DbType.Int32),
                                new Column("gid", DbType.Guid),
                                new Column("name", DbType.String, 320)
                             );

            Database.AddTable("ProductAttributeOption",
                                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                                new Column("version", DbType.Int32),
                                new Column("gid", DbType.Guid),
                                new Column("productAttributeId", DbType.Int32),
                                new Column("name", DbType.String, 320)
                             );




            // Each row pairs one product with one option, and the views below count these rows.
            Database.AddTable("ProductProductAttributeOption",
                                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                                new Column("version", DbType.Int32),
                                new Column("productId", DbType.Int32),
                                new Column("productAttributeOptionId", DbType.Int32)
                             );
        }

        public override void Down()
        {

        }
    }






    [Migration(2013, 12, 2, 13, 14)]
    public class ProductAttributesFK : Migration
    {
        public override void Up()
        {
            // Ties each link row to its option and product and each option to its attribute;
            // existing rows must already satisfy the keys.
            Database.AddForeignKey("FK_PPAO_PAO", "ProductProductAttributeOption", "productAttributeOptionId", "ProductAttributeOption", "Id");
            Database.AddForeignKey("FK_PPAO_P", "ProductProductAttributeOption", "productId", "product", "Id");
            Database.AddForeignKey("FK_PAO_PA", "ProductAttributeOption", "ProductAttributeId", "productAttribute", "id");


        }

        public override void Down()
        {

        }
    }

    [Migration(2013, 12, 2, 13, 15)]
    public class RepTime : Migration
    {
        public override void Up()
        {
            Database.AddColumn("ProductAttribute", "ReplicatedTime", DbType.DateTime);
        }

        public override void Down()
        {

        }
    }

    [Migration(2013, 12, 2, 13, 16)]
    public class RepMore : Migration
    {
        public override void Up()
        {
            // Adds creator, modifier, timestamp and free-text Comments columns to
            // ProductAttribute, next to the ReplicatedTime column from the previous migration.
            Database.AddColumn("ProductAttribute", "CreatedBy", DbType.Int32);
            Database.AddColumn("ProductAttribute", "ModifiedBy", DbType.Int32);
            Database.AddColumn("ProductAttribute", "CreatedTime", DbType.DateTime);
            Database.AddColumn("ProductAttribute", "ModifiedTime", DbType.DateTime);
            Database.AddColumn("ProductAttribute", "Comments", DbType.String);
        }

        public override void Down()
        {

        }
    }





    [Migration(2013, 11, 01, 07, 57)]
    public class ProductAttributesViews : Migration
    {
        public override void Up()
        {



            // Counts link rows per option, then sums those counts per attribute; attributes with
            // no linked products show 0 through the outer join. If Red is on 3 products and Blue
            // on 2, their attribute shows 5, and a product holding both options is counted once
            // for each.
            Database.ExecuteNonQuery(@"

CREATE VIEW viewProductAttributesWithCount
AS
with attr_opt_count(PAO_ID,CNT) AS (
	SELECT ppao.productAttributeOptionId AS PAO_ID,COUNT(*) AS CNT
	FROM   PRODUCTPRODUCTATTRIBUTEOPTION ppao
	GROUP BY(ppao.productAttributeOptionId)
),
 attr_count(ATT_ID,CNT) AS (
	SELECT PAO.productAttributeId, SUM(C.CNT) AS CNT
	FROM attr_opt_count C
	JOIN ProductAttributeOption PAO ON PAO.id = C.PAO_ID
	GROUP BY PAO.productAttributeId
)
SELECT PA.ID, PA.NAME, ISNULL(ATTR_COUNT.CNT,0) AS CNT
FROM   PRODUCTATTRIBUTE PA
LEFT OUTER JOIN ATTR_COUNT ON ATTR_COUNT.ATT_ID = PA.ID
            ");

            // Gives each option the number of products linked to it, with 0 for options nobody
            // uses.
            Database.ExecuteNonQuery(@"

CREATE VIEW viewProductAttributeOptionsWithCount
AS
with attr_opt_count(PAO_ID,CNT) AS (
	SELECT ppao.productAttributeOptionId AS PAO_ID,COUNT(*) AS CNT
	FROM   PRODUCTPRODUCTATTRIBUTEOPTION ppao
	GROUP BY(ppao.productAttributeOptionId)
)
 SELECT PA.ID, PA.productAttributeId, PA.NAME, ISNULL(attr_opt_count.CNT,0) AS CNT
FROM   ProductAttributeOption PA
LEFT OUTER JOIN attr_opt_count ON attr_opt_count.PAO_ID =PA.ID

");

            // One row per product-option link, with the product's style number, title and price
            // and the option's name. The inner joins drop links whose product or option row is
            // missing.
            Database.ExecuteNonQuery(@"

CREATE VIEW viewProductAttributesWithProducts
AS
SELECT p.id as productId, p.styleNUmber , p.title, p.price, ppao.productAttributeOptionId, pao.name, pao.productattributeid
FROM productProductAttributeOption ppao
join product p on p.id = ppao.productId
join ProductAttributeOption pao on pao.id = ppao.productAttributeOptionId 

");


        }

        public override void Down()
        {
        }

    }
}
