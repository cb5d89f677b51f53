using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.StoredProcedures
{
    /// <summary>
    /// Replaces spSalesByClassification. WITH RECOMPILE makes each call get a plan for its own date
    /// range and classification.
    /// </summary>
    [Migration(2016, 6, 29, 14, 26, 0)]
    public class SalesByClassification:Migrator.Framework.Migration
    {
        /// <summary>
        /// Products with no value for the chosen classification fall into bucket 0, named
        /// 'Unknown'. The daily average stock adds each day's running quantity times the days it
        /// holds, then divides by the days in the range, inclusive. For example, 10 units held for
        /// 3 days over a 5-day range gives 30 / 5 = 6. Turn is cost divided by average cost, and 0
        /// when average cost is not positive. Margin is 0 when sales are 0 or less. Only buckets
        /// present in both temp tables are returned, because of the inner join.
        /// A bucket's share of sales or units is 0 when the period's total is 0.
        /// </summary>
        private string createScript = @"

IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'spSalesByClassification')
DROP PROCEDURE spSalesByClassification

GO

CREATE PROC spSalesByClassification (
	@STARTDate  Date,
	@endDate	date,
	@classificationId int
) WITH RECOMPILE
AS

CREATE TABLE #TEMP (
  pcoId int,
  optName nvarchar(100),
  cost money,
  sales money,
  pctSales money,
  units int,
  pctUnits money,
  margin money
  );


with SALES(pco_id, sales, cost,units) AS
(
select isnull(pcv.productClassificationOptionId,0), sum(viewRasInvoiceDetail.total) as sales, sum(viewRasInvoiceDetail.cost*qty) as cost, sum(qty) as units
from  viewRASInvoiceDetail
join  viewRAsInvoice on viewRasinvoice.id = viewRASInvoiceDEtail.invoiceId
left outer join ProductClassificationValue pcv on pcv.productId = viewRASInvoiceDetail.productId and pcv.productClassificationId = @classificationId
where viewRasINvoice.reportDate >= @startDAte and viewRasInvoice.reportDate <= @endDate
group by pcv.productClassificationOptionId
)
insert into #TEMP(pcoId, optName, cost, sales, pctSales, units, pctUNits, margin)

SELECT pco_id, isnull((select value from productCLassificationOption where id = pco_id),'Unknown') as optname,cost,
 sales, CAST ( isnull(sales /NULLIF(SUM(sales) OVER(),0),0) as DECIMAL(10,2)) pctSales,
 units, CAST( isnull(units * 1.0 / NULLIF(SUM(units) OVER(),0),0) as DECIMAL(10,2))  pctUnits, 
  case when sales > 0 then (sales-cost)/sales else 0 end as margin
from  SALES
order by iif(pco_id is null,999,0), optName;

CREATE table #TEMP2	(pco_id int, avgUnits int, avgCost money );

with startFill(reportDate,productId,delta_qty) as (
  select @startDate, id,0 
  from product 
  union 
  select @endDate, id,0
  from product
 ),
 realfill(reportDate,productId,delta_qty) as (
	select cast(CreatedTime as date), productId, isnull(qtyonhand,0)+isnull(qtyonhandreserved,0) from productInventoryLog where posted=1 
 ),
 unionFill(reportDate,productId,delta_qty) AS (
	 select reportDate, productId, delta_qty from startfill
	 union all
	 select reportDate, productId, delta_qty from realfill
	),
x(reportDate,productId,delta_qty) as (
	select cast(reportDate as date), productId, sum(delta_qty) from unionFill group by cast(reportDate as date), productId
)
, y(reportDate,productId,delta_qty,total_qty) as (
	select reportDate,productId,delta_qty,
	sum (isnull(delta_qty,0))  over (PARTITION BY productId  order by reportDate  RANGE unbounded preceding)   as total_qty
	from x
	),
daily(reportDate,productId,delta_qty,total_qty,productClassificationOPtionId,n) AS (
select y.*, pcv.productClassificationOptionId, isnull(Datediff(day,reportDate,lead(reportDate) OVER( partition by y.productId ORDER BY y.reportDate) ),1) as n
from y
left outer join productclassificationvalue pcv on pcv.productId = y.productId and pcv.productClassificationId = @classificationId
where reportDate >= @startDate and reportDate <= @endDate
)

insert into #TEMP2
select isnull(productClassificationOptionId,0), 
	sum(total_qty * n) / (datediff(day,@startDate,@endDate)+1)   as avgUnits, 
	sum(product.cost * n * total_qty) / (datediff(day,@startDate,@endDate)+1) as avgCost 
	
from daily
join product on product.id = daily.productId
group by productClassificationOptionId

select pcoId as productClassificationOptionId, 
	 optName as productClassificationOptionName, 
	 cost as CostOfGoodsSold, 
	 sales as TotalSales,
	  pctSales, 
	  units as TotalUnits, 
	  pctUnits, 
	  margin, 
	  avgUnits, 
	  avgCost, case when (avgCost > 0) then  cost/avgCost else 0 end as turn

from #temp t1 join #temp2 t2 on t1.pcoId = t2.pco_id
drop table #temp
drop table #temp2

GO
 
 ";
        /// <summary>
        /// Executes the script through ScriptHelper so that its GO separators are honored.
        /// </summary>
        public override void Up()
        {
            ScriptHelper.RunScript(Database, createScript);
        }

        /// <summary>
        /// This migration has no rollback; moving below this version throws.
        /// </summary>
        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
