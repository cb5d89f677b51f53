/*
 * Creates RepCloudView_Invoice, which labels a fulfilled invoice 'I' when it has no RepCloudStatus
 * row and 'U' when it was modified at or after its replication time. It labels itemType 2 status
 * rows 'D' when their gid no longer belongs to a fulfilled invoice.
 */
using System.Linq;

using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_11
{
    [Migration (2014, 11, 3, 16, 25, 13)]
    public class NewInvoiceReplicationViewMigrationA : Migration
    {
        public override void Up()
        {
			Database.ExecuteNonQuery(@" 
create view RepCloudView_Invoice
 as 
select invoice.gid, 'U' as [status]
from invoice
join RepCloudStatus on RepCloudStatus.itemGid = invoice.gid
where isnull(invoice.modifiedTime,'2012-01-01') >= RepCloudStatus.TimeReplicated and invoice.fulfilledDate is not null
union
select invoice.gid, 'I' as [status]
from invoice
where invoice.gid not in (select itemgid from RepCLoudStatus)  and invoice.fulfilledDate is not null
union
select repCloudStatus.itemGid, 'D' as [status]
from repCloudStatus
where repCloudStatus.itemGid not in (select gid from invoice  where invoice.fulfilledDate is not null)
and repCloudStatus.itemType = 2

");


            // The gid index serves the view's matching of invoice gids against RepCloudStatus; the
            // fulfilledDate index includes gid, so the fulfilled filter and the gid output need no
            // table lookup.
            Database.ExecuteNonQuery("create nonclustered index IX_Invoice_Gid on dbo.invoice(gid) ");
            Database.ExecuteNonQuery(" create nonclustered index IX_Invoice_Fulfileed on dbo.Invoice(fulfilledDate) include (gid) ");
        }

        public override void Down()
        {

        }


    }
}
