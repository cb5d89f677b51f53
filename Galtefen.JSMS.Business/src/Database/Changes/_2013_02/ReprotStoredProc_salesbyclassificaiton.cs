namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    using Migrator.Framework;

    [Migration(0x7dd, 2, 9, 12, 0x3b, 0)]
    public class ReprotStoredProc_salesbyclassificaiton : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // The full outer join keeps options with no sales, shown as zeros. It also keeps sales
            // of products with no option, shown as option 0 with an empty value. Revenue
            // multiplies quantity by the detail total. ASP is revenue over quantity. For example,
            // 10 units with revenue 200 gives 20. Each percentage is this row's share of the sum
            // over all rows, and 0 when that sum is 0.
            base.Database.ExecuteNonQuery("\r\nCREATE proc spGetSalesByClassification (\r\n\t@startDate\tdate,\r\n\t@endDate\tdate,\r\n\t@classificationId\tint,\r\n\t@vendorId\t\t\tint\r\n)\r\nAS\r\n\r\nselect \r\n\tisnull(pco.id,0) as productClassificationOptionId,\r\n\tisnull(pco.value,'') as optionValue,\r\n\tISNULL(T.totalQty,0) as totalQty,\r\n\tISNULL(T.totalRevenue,0) as totalRevenue,\r\n\tISNULL(T.totalCost,0) as totalCost,\r\n\tISNULL(T.totalProfit,0) as totalProfit,\r\n\tCASE WHEN ISNULL(T.totalQty,0) > 0\r\n\t\tTHEN T.TotalRevenue/T.TotalQty\r\n\t\tELSE 0\r\n\tEND  ASP,\r\n\tisnull(CAST(T.totalRevenue as DECIMAL(18,4)) / NULLIF(SUM(T.totalRevenue) OVER(),0),0) as pct_revenue,\r\n\tisnull(CAST(T.totalProfit AS DECIMAL(18,4)) / NULLIF(SUM(T.totalProfit) OVER(),0),0)\tas pct_profit,\r\n\tISNULL(CAST(T.totalQty as DECIMAL(18,4)) / NULLIF(SUM(T.totalQty) OVER(),0),0)\t\tas pct_qty\r\nfrom \r\n ( select * from PRoductClassificationOption where productClassificationId = @classificationId) pco \r\nfull outer join \r\n(\r\n\tselect  pc.id as productClassificationId,\r\n\t\t\tpcv.productClassificationOptionId, \r\n\t\t\tsum(qty) as totalQty, \r\n\t\t\tsum(qty * id.total) as totalRevenue,\r\n\t\t\tsum(qty * id.cost) as totalCost,\r\n\t\t\t(sum(qty * id.total) - sum(qty * id.cost) )as totalProfit\r\n\tfrom\t\tInvoiceDetail id\r\n\tjoin\t\tInvoice i on id.invoiceId = i.id\r\n\tjoin\t\tproduct p on p.id = id.productId\r\n\tcross join  productclassification pc\r\n\tleft outer join    productClassificationValue pcv on pcv.productClassificationId = pc.id and pcv.productId = p.id\r\n\twhere   id.widgetType = 1\r\n\tand\t\ti.state = 30\r\n\tand\t\tcast(i.fulfilledDate as date) <= @endDate\r\n\tand\t\tcast(i.fulfilledDate as date) >= @startDate\r\n\tand\t\t((@vendorId = 0) or (p.vendor = @vendorId))\r\n\tand\t\tpc.id = @classificationId\r\n\tgroup by pc.id,pcv.productClassificationOptionId\r\n) AS T  ON pco.id = t.productClassificationOptionId    \r\n  \r\n\r\n");
        }
    }
}
