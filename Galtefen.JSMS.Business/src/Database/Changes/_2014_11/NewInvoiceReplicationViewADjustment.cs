/*
 * Narrows RepCloudView_Invoice to fulfilled invoices that hold at least one line whose product's
 * vendor has a non-empty CharmSysCloudVendorCode. It then adds indexes for those lookups and
 * creates RepCloudview_Invoice_Status over the same set of invoices.
 */
using System.Linq;

using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_11
{
    [Migration(2014, 11, 4, 08, 51, 00)]
    public class NewInvoiceReplicationViewADjustment : Migration
    {
        public override void Up()
        {


            // isnull(code,'') <> '' rejects both null and empty codes. An invoice with one line
            // from a coded vendor and one from an uncoded vendor qualifies. If none of its lines
            // has a coded vendor, the invoice is left out, and one that was replicated earlier
            // then shows up as 'D'.
            Database.ExecuteNonQuery(@"

alter view RepCloudView_Invoice
 as 
select invoice.gid, 'U' as [status]
from invoice
join RepCloudStatus on RepCloudStatus.itemGid = invoice.gid
where isnull(invoice.modifiedTime,'2012-01-01') >= RepCloudStatus.TimeReplicated 
and invoice.fulfilledDate is not null
and exists (select * from invoiceDetail 
			join product on product.id = invoiceDetail.productId  
			join productVendor on product.vendor = productVendor.Id
			where invoiceDetail.invoiceId = invoice.id and isnull(productVendor.CharmSysCloudVendorCode,'') <> '')
union
select invoice.gid, 'I' as [status]
from invoice
where invoice.gid not in (select itemgid from RepCLoudStatus)  
and invoice.fulfilledDate is not null
and exists (select * from invoiceDetail 
			join product on product.id = invoiceDetail.productId  
			join productVendor on product.vendor = productVendor.Id
			where invoiceDetail.invoiceId = invoice.id and isnull(productVendor.CharmSysCloudVendorCode,'') <> '')
union
select repCloudStatus.itemGid, 'D' as [status]
from repCloudStatus
where repCloudStatus.itemGid not in (
	select gid from invoice  
	where invoice.fulfilledDate is not null
	and exists (select * from invoiceDetail 
			join product on product.id = invoiceDetail.productId  
			join productVendor on product.vendor = productVendor.Id
			where invoiceDetail.invoiceId = invoice.id and isnull(productVendor.CharmSysCloudVendorCode,'') <> '')
	)

and repCloudStatus.itemType = 2
 
");

            // The fulfilledDate index includes id, modifiedTime, total and gid, so the views'
            // fulfilled filter and output columns can be read from the index. The two
            // invoiceDetail indexes serve the EXISTS subquery's match on invoiceId and its join to
            // product.
            Database.ExecuteNonQuery("CREATE INDEX IX_INVOICE_FULIFLLED2WI ON INVOICE(fulfilledDate) INCLUDE(id,modifiedTime,total,gid)");
            Database.ExecuteNonQuery("CREATE INDEX IX_INVOICEDETAIL_PID ON INVOICEDETAIL(productId) INCLUDE(invoiceId)");
            Database.ExecuteNonQuery("CREATE INDEX IX_INVOICEDETAIL_INVOICEID on INVOICEDETAIL(invoiceId)");
			// InvoiceREpViewFIxesToNotSendVoid later alters this view, so it depends on this
			// create having run.
			Database.ExecuteNonQuery(@"
                    create view RepCloudview_Invoice_Status
                    AS
                    select gid, modifiedTime,Total, fulfilledDate
                    from invoice  
	                    where invoice.fulfilledDate is not null
	                    and exists (select * from invoiceDetail 
			                    join product on product.id = invoiceDetail.productId  
			                    join productVendor on product.vendor = productVendor.Id
			                    where invoiceDetail.invoiceId = invoice.id and isnull(productVendor.CharmSysCloudVendorCode,'') <> '')");
        }

        public override void Down()
        {
        }


    }
}
