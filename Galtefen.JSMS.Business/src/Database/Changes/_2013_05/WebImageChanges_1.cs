/*
 * Three migrations build web image storage. The first creates SharedImage, holding image bytes,
 * size, dimensions, hashes and cloud sync fields. The second creates ProductWebImage, which ties a
 * product and image number to a thumbnail and a main SharedImage row, and makes the MD5 and SHA1
 * hashes unique so identical image content is stored once. The third adds cloud verification and
 * last-action columns. The second relies on the table made by the first.
 */
using Migrator;
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2013_05
{
    [Migration(2013, 05, 16, 16, 35)]
    public class WebImageChanges_1 : Migration
    {
        public override void Up()
        {
            Database.AddTable("SharedImage",
                                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                                new Column("version", DbType.Int32),
                                new Column("imageType", DbType.String, 10),
                                new Column("imageWidth", DbType.Int32),
                                new Column("imageHeight", DbType.Int32),
                                new Column("imageSize", DbType.Int32),
                                new Column("imageMD5", DbType.String, 100),
                                new Column("imageSHA1", DbType.String, 500),
                                new Column("cloudPath", DbType.String, 500),
                                new Column("cloudMD5", DbType.String, 500),
                                new Column("cloudSyncDate", DbType.DateTime)
                             );

            Database.ExecuteNonQuery("ALTER TABLE SharedImage add imageData VARBINARY(MAX)");
        }

        public override void Down()
        {
        }
    }




    [Migration(2013, 05, 16, 16, 45)]
    public class WebImageChanges_2 : Migration
    {
        public override void Up()
        {

            Database.AddTable("ProductWebImage",
                                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                                new Column("version", DbType.Int32),
                                new Column("thumbnailImageId", DbType.Int32),
                                new Column("mainImageId", DbType.Int32),
                                new Column("productId", DbType.Int32),
                                new Column("imageNumber", DbType.Int32)
                             );
            // These keys require every non-null thumbnail, main image and product id to match an
            // existing row in the referenced table.
            Database.AddForeignKey("FK_ProductWebImage_thumbnail", "ProductWebImage", "thumbnailImageId", "SharedImage", "id");

            Database.AddForeignKey("FK_ProductWebImage_main", "ProductWebImage", "mainImageid", "SharedImage", "id");

            Database.AddForeignKey("FK_ProductWebImage_Product", "ProductWebImage", "productId", "product", "id");

            // imageSHA1 is narrowed to NVARCHAR(400) before indexing; at 800 bytes it fits SQL
            // Server's 900-byte index key limit. Each unique index also allows just one row with a
            // NULL hash.
            Database.ExecuteNonQuery(" alter table sharedimage alter column imageSha1 NVARCHAR(400)");
            Database.ExecuteNonQuery("create unique index ix_sharedimage_sha1 on SharedImage(imageSHA1)");
            Database.ExecuteNonQuery("create unique index ix_sharedimage_md5 on SharedImage(imageMD5)");
        }

        public override void Down()
        {
        }
    }

    [Migration(2013, 05, 19, 13, 27, 99)]
    public class WebImageChanges_3 : Migration
    {
        public override void Up()
        {
            Database.AddColumn("SharedImage", "CloudVerifiedDate", DbType.DateTime);
            Database.AddColumn("SharedImage", "LastAction", DbType.String, 500);
        }

        public override void Down()
        {
        }
    }

}
