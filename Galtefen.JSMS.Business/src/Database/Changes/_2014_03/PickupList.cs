/*
 * Three migrations build a pickup list: an index on InvoicePayment.invoiceId, a viewPickupList
 * view of invoices in state 22 with customer contact details and a card's last four digits, and a
 * later redefinition that also returns gid and state. The index covers the invoiceId lookup that
 * the view's subquery makes for each invoice.
 */
using System.Linq;
using Migrator.Framework;
using Galtefen.Charm.Objects;

namespace Galtefen.JSMS.Business.Database.Changes._2014_03
{
    [Migration(2014, 3, 17, 22, 0, 0)]
    public class PickupLIst : Migration
    {
        public override void Up()
        {

            this.Database.ExecuteNonQuery(@"

CREATE NONCLUSTERED INDEX [IX_InvoicePayment_InvoiceId]
ON [dbo].[InvoicePayment] ([invoiceId])
");



        }



        public override void Down()
        {

        }

    }
    [Migration(2014, 3, 17, 22, 0, 1)]
    public class PickupLIstB : Migration
    {
        public override void Up()
        {

            // last4 comes from one payment row of the invoice: the stored last-four value if
            // present, otherwise the rightmost four characters of the full card number, otherwise
            // NULL; with several payments, top 1 without an order by may pick any of them.
            this.Database.ExecuteNonQuery(@"
 
create view viewPickupList
as
select invoice.id,invoice.invoiceNumber, invoice.total, invoice.createdTime,
       CustomerList.fullname, customerLIst.email, customerLIst.phonenum1,
	   (select top 1  
				case when ccpCreditCardNumberOnlyLast4Digits is not null then ccpCreditCardNumberOnlyLast4digits
				  when ccpCreditCardNumber is not null then right(ccpCreditCardNumber,4)
				else null
				end  
				 from invoicePayment where invoicePayment.invoiceId = invoice.id) last4
from invoice 
left outer join CustomerList on CustomerList.id = invoice.customer
where invoice.state = 22 
");

        }



        public override void Down()
        {

        }

    }

    [Migration(2014, 8, 18, 10, 38, 0)]
    public class PickupListC : Migration
    {
        public override void Up()
        {

            // Keeps the same filter and subquery and adds gid and state; state is always 22 here
            // because of the where clause.
            this.Database.ExecuteNonQuery(@"
alter view viewPickupList
as
select invoice.id,invoice.invoiceNumber, invoice.total, invoice.createdTime,invoice.gid, invoice.state,
       CustomerList.fullname, customerLIst.email, customerLIst.phonenum1,
	   (select top 1  
				case when ccpCreditCardNumberOnlyLast4Digits is not null then ccpCreditCardNumberOnlyLast4digits
				  when ccpCreditCardNumber is not null then right(ccpCreditCardNumber,4)
				else null
				end  
				 from invoicePayment where invoicePayment.invoiceId = invoice.id) last4
from invoice 
left outer join CustomerList on CustomerList.id = invoice.customer
where invoice.state = 22 ");

        }



        public override void Down()
        {

        }

    }

}
