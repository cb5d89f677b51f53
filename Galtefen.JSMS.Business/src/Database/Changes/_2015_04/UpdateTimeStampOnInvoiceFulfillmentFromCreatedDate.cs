/*
 * Copies createdTime into timeStamp for every invoiceFulfillment row. There is no WHERE clause, so
 * any existing timeStamp value is overwritten.
 */
using Migrator.Framework;


namespace Galtefen.JSMS.Business.Database.Changes._2015_04
{
    [Migration(2015, 04, 17, 14, 0, 0)]
    public class UpdateTimeStampOnInvoiceFulfillmentFromCreatedDate : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery(@"update invoiceFulfillment set timeStamp = createdTime");
        }

        public override void Down()
        {
        }
    }
}
