/*
 * Drops the viewSummaryByDamaged view if it exists and creates it again, so the script runs
 * whether or not the view is already there.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2023_11
{ 
    [Migration(2023, 11, 21, 11, 0, 2)]
    public class viewSummaryByDamagedChanges : Migration
    {
        public override void Up()
        {
            // Rows are grouped by product, location, display flag and cost, limited to locations
            // that have a default of DefaultLocationType 7. For a cost of 2.50 and a summed
            // qtyOnHand of 4, totalCost is 10.00. Groups whose summed qtyOnHand is zero or less
            // are dropped.
            string script = @"IF OBJECT_ID('dbo.[viewSummaryByDamaged]', 'V') IS NOT NULL
    DROP VIEW dbo.[viewSummaryByDamaged]
GO
create  VIEW [dbo].[viewSummaryByDamaged]  
AS  
SELECT  pih.productId  
   ,p.styleNumber  
      ,max(pih.createdTime) as createdTime  
      ,pih.productLocationId  
      ,sum(pih.qtyOnHand) as qtyOnHand  
   ,pl.isDisplay  
   ,p.cost  
   ,(p.cost * sum(pih.qtyOnHand)) as totalCost
   --,lf.id as ProductLocationDefaultId
  FROM viewProductInventoryHistory pih  
  inner join ProductLocation pl on pl.id = pih.productLocationId  
  inner join Product p on p.id = pih.productId 
  INNER join ProductLocationDefault lf on lf.ProductLocationId = pl.id and lf.DefaultLocationType = 7  
  --where qtyOnHand>0
  group by pih.[productId],p.styleNumber,pih.[productLocationId],pl.isDisplay, p.cost --,lf.id 
  having (sum(pih.qtyOnHand)>0)";
            ScriptHelper.RunScript(Database, script);
        }
        public override void Down()
        {

        }
    }
}
