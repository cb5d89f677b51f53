/*
 * Redefines RptWebOrderListView for invoices whose source is 1, adding readyForShipPickup, charged
 * and isPickup per invoice, and creates two indexes for the view's filters.
 */
using System.Linq;
using Migrator.Framework;
using Galtefen.Charm.Objects;

namespace Galtefen.JSMS.Business.Database.Changes._2014_03
{
    [Migration(2014, 3, 14, 23, 0, 0)]
    public class WebOrderFixaage : Migration
    {
        public override void Up()
        {

            // readyForShipPickup is 1 for states 21, 22 and 30. charged is 1 only when the total
            // minus the posted payments is exactly 0: a total of 50 with 30 posted leaves 20, so
            // charged is 0, and an overpayment also gives 0.
            this.Database.ExecuteNonQuery(@"
            ALTER VIEW dbo.RptWebOrderListView

AS
SELECT I.id, I.invoiceNumber, C.FULLNAME AS customerName, I.createdTime, I.INVOICETYPE, 
U.NAME AS modifiedBy, ST.description as shippingMethod, I.hasShipped, I.trackingNumber, I.fulfilledDate,
I.shippingAmount, 
I.Total as total, I.tax, I.billingAddress, I.shippingAddress, I.state, I.importerrorlock, 
case when ( I.state = 21 or I.state = 22 or I.state=30) then 1 else 0 end as readyForShipPickup,
case when  0 = (select I.total - isnull(sum(amount),0) from invoicepayment where invoicepayment.posted =1 and invoicepayment.invoiceId = I.id) then 1 else 0 end as charged,
i.isPickup
FROM INVOICE I
LEFT OUTER JOIN CUSTOMER C ON C.ID = I.CUSTOMER
JOIN [USER] U ON I.MODIFIEDBY = U.ID
LEFT OUTER JOIN ShippingMethodType ST ON ST.id = I.shippingMethod
WHERE source = 1
 ");
            // Keys on source, which the view filters by, and carries invoice columns the view
            // reads, such as totals, addresses and state, alongside the key.
            this.Database.ExecuteNonQuery(@"
 CREATE NONCLUSTERED INDEX [IX_INVOICE_SOURCE]
ON [dbo].[Invoice] ([source])
INCLUDE ([id],[modifiedBy],[createdTime],[invoiceType],[Total],[Tax],[customer],[state],[shippingAmount],[invoiceNumber],[fulfilledDate],[billingAddress],[shippingAddress],[shippingMethod],[hasShipped],[trackingNumber],[importerrorlock])
");
            // Keys on posted and carries amount and invoiceId, the columns the charged subquery
            // reads.
            this.Database.ExecuteNonQuery(@"CREATE NONCLUSTERED INDEX [IX_INVOIECPAYMENT_POSTED]
ON [dbo].[InvoicePayment] ([posted])
INCLUDE ([amount],[invoiceId])");



        }

        public override void Down()
        {

        }

    }

}
