/*
 * Alters both invoice replication views so every invoice filter also requires state = 30. That is
 * on top of the invoice being fulfilled and having a line from a vendor with a non-empty
 * CharmSysCloudVendorCode. Both views must already exist; NewInvoiceReplicationViewMigrationA and
 * NewInvoiceReplicationViewADjustment create them.
 */
using System.Linq;

using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_11
{
    [Migration(2014, 11, 6, 08, 03, 00)]
    public class InvoiceREpViewFIxesToNotSendVoid : Migration
    {
        public override void Up()
        {

            // 'U' rows are tracked invoices modified at or after their replication time, with a
            // null modifiedTime read as '2012-01-01'. 'I' rows are qualifying invoices that have
            // no status row. 'D' rows are itemType 2 status rows whose gid no longer matches a
            // qualifying invoice, so an invoice that leaves state 30 after replication shows up as
            // 'D'. UNION also removes duplicate rows.
            Database.ExecuteNonQuery(@"
ALTER view RepCloudView_Invoice
 as 
select invoice.gid, 'U' as [status]
from invoice
join RepCloudStatus on RepCloudStatus.itemGid = invoice.gid
where isnull(invoice.modifiedTime,'2012-01-01') >= RepCloudStatus.TimeReplicated 
and invoice.fulfilledDate is not null and state=30
and exists (select * from invoiceDetail 
			join product on product.id = invoiceDetail.productId  
			join productVendor on product.vendor = productVendor.Id
			where invoiceDetail.invoiceId = invoice.id and isnull(productVendor.CharmSysCloudVendorCode,'') <> '')
union
select invoice.gid, 'I' as [status]
from invoice
where invoice.gid not in (select itemgid from RepCLoudStatus)  
and invoice.fulfilledDate is not null and state=30
and exists (select * from invoiceDetail 
			join product on product.id = invoiceDetail.productId  
			join productVendor on product.vendor = productVendor.Id
			where invoiceDetail.invoiceId = invoice.id and isnull(productVendor.CharmSysCloudVendorCode,'') <> '')
union
select repCloudStatus.itemGid, 'D' as [status]
from repCloudStatus
where repCloudStatus.itemGid not in (
	select gid from invoice  
	where invoice.fulfilledDate is not null and state=30
	and exists (select * from invoiceDetail 
			join product on product.id = invoiceDetail.productId  
			join productVendor on product.vendor = productVendor.Id
			where invoiceDetail.invoiceId = invoice.id and isnull(productVendor.CharmSysCloudVendorCode,'') <> '')
	)

and repCloudStatus.itemType = 2
");


  // The status view applies the same qualifying filter and returns each invoice's gid, modified
  // time, total and fulfilled date.
  Database.ExecuteNonQuery(@"
  alter view RepCloudview_Invoice_Status
                  AS
                    select gid, modifiedTime,Total, fulfilledDate
                    from invoice  
	                    where invoice.fulfilledDate is not null and state = 30
	                    and exists (select * from invoiceDetail 
			                    join product on product.id = invoiceDetail.productId  
			                    join productVendor on product.vendor = productVendor.Id
			                    where invoiceDetail.invoiceId = invoice.id and isnull(productVendor.CharmSysCloudVendorCode,'') <> '')

");

       }

        public override void Down()
        {

        }


    }
}
