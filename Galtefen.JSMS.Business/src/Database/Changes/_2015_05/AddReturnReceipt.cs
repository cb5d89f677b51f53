/*
 * Duplicates every ReceiptReportTemplate row of type 1 as a new row of type 5 with the same
 * reportTemplateId, version and modified fields. Each run inserts the copies again.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_05
{
    [Migration(2015, 05, 10, 9, 0, 0)]
    public class AddReturnReceipt : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery(@"
 



insert into ReceiptReportTemplate(type,reportTemplateId,version,modifiedBy,modifiedTime)
select 5, reportTemplateid, version,modifiedBy,modifiedTime from ReceiptReportTemplate where type=1


");
        }

        public override void Down()
        {
        }
    }
}
