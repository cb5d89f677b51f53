/*
 * Reads invoices, payments, fiscal documents and phone numbers through an XPO session for the mall
 * sales interface, and records the mall's replies. Every query runs on the session the caller
 * passes in, so the objects returned belong to that caller's unit of work. SaveSalesResponse must
 * get the same UnitOfWork it loads invoices through, because it flags them and then commits both
 * the flags and the log rows in one CommitChanges.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.PuntaCarretas
{
    public class PuntaCarrestasInterfaceRepository : IPuntaCarrestasInterfaceRepository
    {
       public virtual Invoice GetInvoiceById(Session session, int id)
        {
            // Returns null when no invoice has that id.
            return session.Query<Invoice>()
                .Where(i => i.id == id)               
                .FirstOrDefault();
        }
        
        /// <summary>
        /// Obtiene las facturas por rango de fechas.
        /// </summary>
        /// <param name="timeini"></param>
        /// <param name="timefin"></param>
        /// <returns></returns>
        public virtual IEnumerable<Invoice> GetInvoicesByDate(Session session, DateTime timeini, DateTime timefin)
        {
            List<Invoice> items = new List<Invoice>();
            // A fulfilled invoice qualifies only once its fiscal document has been generated,
            // while a voided one only needs to fall in the fulfilled-date range; both date bounds
            // are inclusive.
            List<Invoice> validInvoices = session.Query<Invoice>()
                .Where(i => i.fulfilledDate >= timeini && i.fulfilledDate <= timefin && i.FiscalDocumentGenerated == true && i.state == Invoice.InvoiceState.Fulfilled).ToList();
            List<Invoice> voidInvoices = session.Query<Invoice>()
                .Where(i => i.fulfilledDate >= timeini && i.fulfilledDate <= timefin && i.state == Invoice.InvoiceState.Voided).ToList();

            // The reported flag is filtered in memory after both lists load, so invoices already
            // sent to the mall drop out; the result lists fulfilled invoices first, then voided
            // ones.
            IEnumerable<Invoice> filterValidInvoices = validInvoices.Where(x => x.IsReportedToMall == false);
            IEnumerable<Invoice> filterVoidInvoices = voidInvoices.Where(x => x.IsReportedToMall == false);
            if (filterValidInvoices != null && filterValidInvoices.Count() > 0)
            {
                filterValidInvoices.ToList().ForEach(x => { items.Add(x); });
            }
            if (filterVoidInvoices != null && filterVoidInvoices.Count() > 0)
            {
                filterVoidInvoices.ToList().ForEach(x => { items.Add(x); });
            }
            return items;
        }

        /// <summary>
        /// Obtener los pagos segun codigo de la factura
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual IEnumerable<InvoicePayment> GetInvoicePayments(Session session, int id)
        {
            return session.Query<InvoicePayment>()
                .Where(i => i.Invoice.id == id)
                .ToList();
        }       

        /// <summary>
        /// Obtener el ultimo documento fiscal generado para la documentacion
        /// </summary>
        /// <param name="invoiceid"></param>
        /// <returns></returns>
        public virtual CharmInvoiceFiscalDocument GetFiscalDocument(Session session, int invoiceid)
        {            
            // Skips documents that carry an error message and takes the one with the highest id,
            // or null if there is none.
            return session.Query<CharmInvoiceFiscalDocument>()
                .Where(i => i.Invoice.id == invoiceid && string.IsNullOrEmpty(i.ErrorMessage))
                .OrderByDescending(i => i.id)
                .FirstOrDefault();
        }

        /// <summary>
        /// Obtener el numero telefonico del cliente
        /// </summary>
        /// <param name="customerid"></param>
        /// <returns></returns>
        public virtual CustomerPhoneNumber PhoneNumber(Session session, int customerid)
        {
            // Only phone type id 1 is considered; the newest such number by id is returned, or
            // null when the customer has none.
            var items = session.Query<CustomerPhoneNumber>()
                .Where(c => c.customer.id == customerid && c.phoneType.id == 1);            
            if (items !=null && items.Count() > 0)
            {
                return items.OrderByDescending(p => p.id).FirstOrDefault();
            }
            return null;      
        }

        /// <summary>
        /// Guarda la respuesta devuelta por la mall
        /// </summary>
        /// <param name="uow"></param>
        /// <param name="responses"></param>
        public virtual void SaveSalesResponse(UnitOfWork uow, IEnumerable<InvoiceMallReportingLog> responses)
        {
            // A null or empty batch returns without committing anything.
            if (responses == null || responses.Count() <= 0)
            {
                return;
            }
            foreach (InvoiceMallReportingLog response in responses)
            {
                // Loading through the same uow ties the flag change to the commit below. Every
                // invoice that is found is flagged, whatever state the mall returned for it.
                Invoice invoice =  GetInvoiceById(uow, response.invoiceid);
                if (invoice != null && invoice.id > 0)
                {
                    invoice.IsReportedToMall = true;
                }
                response.Save();
            }
            uow.CommitChanges();
        }
    }
}
