/*
 * Creates the ViewProductClassificationAssignment view and the spAssignProductClassifications
 * procedure. The view lists assignments, and the procedure writes them to
 * ProductClassificationValue from an XML batch.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    using Migrator.Framework;

    [Migration(0x7dd, 2, 5, 11, 1, 0)]
    public class ChangeViewToIncludeVendorId : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // The cross join yields one row per product per classification, so 3 products and 2
            // classifications give 6 rows. The left joins leave productClassificationOptionId null
            // when nothing is assigned, and VendorId null when no ProductVendor row matches.
            base.Database.ExecuteNonQuery("\r\nCREATE VIEW ViewProductClassificationAssignment\r\nAS\r\n\r\nselect  p.id as productId, pc.id as productClassificationId, \r\n\tP.StyleNumber, P.Title, pv.productClassificationOptionId,\r\n\tpve.id as VendorId\r\n\r\nfrom   Product p\r\ncross join ProductClassification pc\r\nleft outer join ProductClassificationValue pv on pv.productId = p.Id and pv.productClassificationId = pc.id\r\nleft outer join ProductVendor pve on p.vendor = pve.id");
            // Each /C/P node gives a pid and an oid into #tt. The update runs first. The insert
            // then skips pairs that already have a row, and the delete runs last. For pid 5 with
            // oid 0, the update sets option 0, no insert happens, and the delete removes the row.
            // Every step is limited to @classificationId.
            base.Database.ExecuteNonQuery("\r\nCREATE PROC spAssignProductClassifications (\r\n\t @classificationId\tas int,\r\n\t @userId\t\t\tas int,\r\n\t @classifications\tas xml\r\n)\r\nAS\r\n\t \r\n\t\r\n\tSELECT test.P.value('pid[1]','int') as Pid, test.P.value('oid[1]','int') as Oid \r\n\tinto #tt\r\n\tFROM @classifications.nodes('/C/P') as test(P);\r\n\t\r\n\t-- figure out updates\r\n\tupdate productClassificationValue \r\n\t\tset productClassificationOptionId = #tt.oid\t\r\n\tfrom productClassificationValue pcv\r\n\tjoin #tt on pcv.productId = #tt.pid and pcv.productClassificationId = @classificationId\r\n\r\n\t-- do the inserts\r\n\tinsert into productClassificationValue(productId,productClassificationOptionId,productClassificationId)\r\n\tselect pid,oid,@classificationId\r\n\tfrom #tt\r\n\twhere oid <> 0 and oid is not null and not exists\r\n\t\t (select * from ProductClassificationValue where productId = pid and productclassificationId = @classificationId)\r\n\t\r\n\t-- do the deletes\r\n\tdelete from productClassificationValue  \r\n\twhere exists(select * from #tt where pid = productId and (oid is null or oid =0) and productClassificationId = @classificationId)\r\n\t \r\n\t\r\n");
        }
    }
}
