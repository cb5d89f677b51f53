/*
 * Adds group name, top and bottom image URL and custom HTML columns to WEBCATEGORY through one raw
 * ALTER TABLE statement, so the four columns are added together or not at all.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects;

namespace Galtefen.JSMS.Business.Database.Changes._2013_11
{
    [Migration(2013, 11, 5, 20, 55, 0)]
    public class WebCategoryChanges : Migration
    {
        public override void Up()
        {
            this.Database.ExecuteNonQuery(@"

ALTER TABLE WEBCATEGORY
ADD GROUPNAME NVARCHAR(1000),
    TOPIMAGEURL NVARCHAR(1000),
	BOTTOMIMAGEURL NVARCHAR(1000),
	CUSTOMHTML NVARCHAR(MAX)


");
        }

        public override void Down()
        {

        }

    }

}
