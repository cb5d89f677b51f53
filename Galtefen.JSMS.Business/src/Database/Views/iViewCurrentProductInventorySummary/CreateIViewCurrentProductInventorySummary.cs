/*
 * Creates an indexed view holding per-product sums of posted inventory log quantities, with nulls
 * counted as 0.
 */
using System.Linq;
using Migrator;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Views.iViewCurrentProductInventorySummary {
    [Migration(2018, 5, 10, 21, 9, 0)]
    public class CreateIViewCurrentProductInventorySummary : Migration
    {
        public override void Up()
        {
            // SQL Server only allows the unique clustered index when the view has SCHEMABINDING, a
            // two-part table name and COUNT_BIG(*) alongside GROUP BY. Removing any of them makes
            // index creation fail.
            string sql = @"
IF OBJECT_ID('iviewCurrentProductInventorySummary','V') IS NOT NULL
	DROP VIEW iviewCurrentProductInventorySummary;

 
GO
CREATE VIEW iviewCurrentProductInventorySummary WITH SCHEMABINDING AS
select productId, 
	   sum(isnull(qtyOnHand,0)) as qtyOnHand, sum(isnull(qtyOnHandReserved,0))  as qtyOnHandReserved,
	   sum(isnull(qtyOnOrder,0)) as qtyOnOrder, sum(isnull(qtyOnOrderReserved,0))  as qtyOnOrderReserved,
	   COUNT_BIG(*) Rows
from dbo.productinventorylog
where posted = 1
group by productId
GO
CREATE UNIQUE CLUSTERED INDEX ix_iviewCurrentProductInventorySummary_productid on iviewCurrentProductInventorySummary(productId)
 GO
";

            ScriptHelper.RunScript(Database, sql);


        }

        /// <summary>
        /// Down is empty, so the indexed view remains after rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}
