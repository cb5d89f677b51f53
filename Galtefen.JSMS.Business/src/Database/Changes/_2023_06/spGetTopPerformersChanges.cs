/*
 * Replaces the stored procedure spGetTopPerformers, which lists products sold within a date range,
 * most units first, with their stock levels and turnover rates. Three CTEs feed the final select:
 * stock sums up to the start date and up to the end date from posted inventory log rows, and sales
 * totals from invoice lines in the range, optionally limited to one vendor.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_06
{
    [Migration(2023, 6, 13, 01, 00, 0)]
    public class spGetTopPerformersChanges : Migration
    {
        public override void Up()
        {
            // A @vendorId of 0 keeps all vendors. Log rows with a NULL createdTime count as
            // 2000-01-01, so they enter both stock sums. Only products with qualifying sales
            // appear because GSALES drives the joins, and missing stock sums become 0. Example:
            // qty 30, QtyBP 10 and QtyEP 20 give AvgQty 15 and TurnB 2; over a range whose
            // DATEDIFF is 30 days, Turn = 2 × 365 / 30 ≈ 24.33. A zero average, or a range of zero
            // or fewer days, yields 0.
            Database.ExecuteNonQuery(@"
alter proc [dbo].spGetTopPerformers (    
 @startDate date,    
 @endDate date,    
 @vendorId   int   -- 0 to ignore    
)    
AS   
declare @ddif int = 0   
  
  
set @ddif = DATEDIFF(DAY,@startDate,@endDate);  
  
WITH QTYBP(productId,QTY_BP)    
AS     
(    
SELECT  PRODUCTID, (SUM(QTYONHAND) + SUM(QTYONHANDRESERVED)) AS QTY_BP    
  FROM PRODUCTINVENTORYLOG     
  WHERE CAST(ISNULL(CREATEDTIME,'2000-01-01')  AS DATE) <= @startDATE    
  AND POSTED=1    
  GROUP BY PRODUCTID    
),    
QTYEP(productId,QTY_EP)    
AS     
(    
SELECT  PRODUCTID, (SUM(QTYONHAND) + SUM(QTYONHANDRESERVED)) AS QTY_EP    
  FROM PRODUCTINVENTORYLOG     
  WHERE CAST(ISNULL(CREATEDTIME,'2000-01-01') AS DATE) <= @endDate    
  AND POSTED=1    
  GROUP BY PRODUCTID    
)    
,    
GSALES(productId,qty,total)    
AS    
(    
select p.id, sum(id.qty) as qty,sum(id.total) as total    
from   InvoiceDetail id    
 join  Invoice i on id.invoiceId = i.id    
 join  product p on p.id = id.productId    
where id.widgetType = 1    
 and  i.state = 30    
 and  cast(i.fulfilledDate as date) <= @endDate    
 and  cast(i.fulfilledDate as date) >= @startDate    
 and  ((@vendorId = 0) or (p.vendor = @vendorId))    
group by p.id    
)    
SELECT GSALES.productId,p.styleNumber,p.title,p.vendor as vendorId,GSALES.qty,GSALES.total,ISNULL(QTYBP.QTY_BP,0) as QtyBP,ISNULL(QTYEP.QTY_EP,0) as QtyEP,    
 (ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0))/2.0 AS AvgQty,    
 CASE     
  WHEN (ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0))/2.0 =0 THEN 0      
  ELSE CAST(qty as decimal(12,6)) / ((ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0))/2.0)    
 END  AS TurnB,  
  --Turn/Rotacion = (Sold Ítems/Average Inventory)*(365)/(Dias en el Rango de Fechas)  
 case    
    when (ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0))/2.0 =0 or @ddif <= 0 then 0  
  else  
 ((GSALES.qty/((ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0))/2.0))*365.0)/@ddif  
 end as Turn    
FROM GSALES    
JOIN PRODUCT P on P.ID = GSALES.productId    
LEFT OUTER JOIN QTYBP ON QTYBP.productId = GSALES.productId    
LEFT OUTER JOIN QTYEP ON QTYEP.productId = GSALES.productId    
ORDER BY QTY DESC  
");

        }

        public override void Down() { }
    }
}
