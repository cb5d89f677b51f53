/*
 * Declares the XPO queries behind the mall interface: invoices by id or date range, their
 * payments, fiscal document and customer phone number, each read through a caller's Session.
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
    /// <summary>
    /// The data the Punta Carretas mall interface sends.
    /// </summary>
    public interface IPuntaCarrestasInterfaceRepository
    {
        Invoice GetInvoiceById(Session session, int id);
        IEnumerable<Invoice> GetInvoicesByDate(Session session, DateTime timeini, DateTime timefin);
        IEnumerable<InvoicePayment> GetInvoicePayments(Session session, int id);
        CharmInvoiceFiscalDocument GetFiscalDocument(Session session, int invoiceid);
        CustomerPhoneNumber PhoneNumber(Session session, int customerid);
        /// <summary>
        /// Saving takes a UnitOfWork rather than a plain Session, the XPO type that holds changes
        /// until they are committed.
        /// </summary>
        void SaveSalesResponse(UnitOfWork uow, IEnumerable<InvoiceMallReportingLog> responses);
    }
}
