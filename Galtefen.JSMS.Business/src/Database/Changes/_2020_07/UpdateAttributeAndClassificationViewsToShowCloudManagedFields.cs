/*
 * Redefines viewProductAttributesWithCount so it also shows each attribute's cloud-management
 * fields.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migration(2020, 7, 30, 17, 1, 1)]
    public class UpdateAttributeAndClassificationViewsToShowCloudManagedFields : Migration
    {
        public override void Down()
        {
            
        }

        public override void Up()
        {
            // attr_opt_count counts product links for each option, and attr_count adds these up
            // for each attribute. With options linked to 3 and 2 products, CNT is 5, and a product
            // linked to both options counts twice. Attributes with no links show 0, and a NULL
            // IsCloudManaged shows as 0.
            Database.ExecuteNonQuery(@"
ALTER VIEW viewProductAttributesWithCount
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
SELECT PA.ID, PA.NAME, ISNULL(PA.IsCloudManaged,0) AS IsCloudManaged,
PA.CloudRevTime, ISNULL(ATTR_COUNT.CNT,0) AS CNT
FROM   PRODUCTATTRIBUTE PA
LEFT OUTER JOIN ATTR_COUNT ON ATTR_COUNT.ATT_ID = PA.ID
 ");
        }
    }
}
