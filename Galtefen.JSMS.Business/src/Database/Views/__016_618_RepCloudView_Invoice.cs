/*
 * Recreates a view that labels invoice replication entries (RepCloudStatus itemType 2) as inserts,
 * updates or deletes.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Views {

    [Migration(2017, 1, 30, 12, 13, 0)]
    public class RepCloudView_Invoice : Migration
    {
        public override void Up()
        {
            // An invoice is eligible when at least one of its lines has a product whose vendor has
            // a non-empty cloud vendor code. An eligible entry that was never replicated is 'I',
            // and one modified after its last replication is 'U'. An ineligible entry modified
            // after replication is 'D'. UNION removes duplicate gid and status pairs.
            string sql = @"


IF OBJECT_ID('RepCLoudView_Invoice','V') IS NOT NULL
	DROP VIEW RepCLoudView_Invoice;

GO


CREATE view RepCloudView_Invoice
as 
WITH EligibleInvoice(gid) as (

 select invoice.gid from invoice
			join invoiceDetail on invoiceDetail.invoiceid = invoice.id
			join product on product.id = invoiceDetail.productId  
			join productVendor on product.vendor = productVendor.Id
			where  isnull(productVendor.CharmSysCloudVendorCode,'') <> ''
)
select itemGid as [gid], 'U' as [status]
from RepCloudStatus
where itemType = 2 
and modifiedTime > timeReplicated
and itemGid in (select gid from EligibleInvoice)
and timeReplicated is not null
UNION
select itemGid as  [gid], 'I' as [status]
from RepCloudStatus
where timeReplicated is null 
and itemType = 2
and itemGid in (select gid from EligibleINvoice)
UNION
select itemGid as [gid], 'D' as [status]
from RepCloudStatus
where itemType =2 and modifiedTime > timeReplicated
and itemGid not in (select gid from EligibleInvoice)

GO
 ";

            ScriptHelper.RunScript(Database, sql);


        }

        /// <summary>
        /// Down is empty; the view stays on rollback.
        /// </summary>
        public override void Down()
        {

        }
    }
}
