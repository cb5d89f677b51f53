/*
 * Gives the internal payment processor its data access through one UnitOfWork, opened when the
 * repository is constructed. Every query and CommitChanges share that unit of work, so objects
 * returned by separate calls belong to one session, and a single commit saves all their changes.
 * Single lookups return null when nothing matches, except the two GetInvoicePayment overloads,
 * which throw. CreateNewPaymentForInvoice also throws when the invoice is missing.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.Processors
{
    public class InvoiceRepositoryForProcessor: IInvoiceRepositoryForProcessor
    {
        private IAppSession _appSession;
        private UnitOfWork _uow;

        public InvoiceRepositoryForProcessor(IAppSession appSession)
        {
            _appSession = appSession;
            // Opened here and used for the repository's whole lifetime. Each new repository starts
            // a separate unit of work.
            _uow = _appSession.BeginUnitOfWork();
        }

        public InvoicePayment CreateNewPaymentForInvoice(int invoiceId)
        {
            var invoice = _uow.Query<Invoice>().FirstOrDefault(i => i.id == invoiceId);
            if(invoice == null)
            {
                throw new InvalidOperationException(string.Format("Invoice not found with id {0}", invoiceId));
            }
            // The new payment belongs to this unit of work and is saved only when CommitChanges
            // runs.
            return invoice.AddPayment();
        }

        public Invoice GetInvoiceWithId(int id)
        {
            return _uow.Query<Invoice>().FirstOrDefault(i => i.id == id);
        }

        public InvoicePayment GetInvoicePayment(int id)
        {
            // First throws InvalidOperationException when no payment has this id, unlike the null
            // result of the other lookups.
            return _uow.Query<InvoicePayment>().First(p => p.id == id);
        }

        public InvoicePayment GetInvoicePayment(Guid gid)
        {
            return _uow.Query<InvoicePayment>().First(p => p.gid == gid);
        }

        public OtherPaymentType GetOtherPaymentTypeById(int id)
        {
            return _uow.Query<OtherPaymentType>().FirstOrDefault(pt => pt.id == id);
        }

        public GiftCertificate GetCharmGiftCertificateWithSerialNumber(string serialNumber)
        {
            // Matches on serialNumber alone, and no gift card service type is checked here.
            return _uow.Query<GiftCertificate>().FirstOrDefault(gc => gc.serialNumber == serialNumber);
        }

        public TenderType GetTenderTypeByGuid(Guid gid)
        {
            return _uow.Query<TenderType>().FirstOrDefault(tt => tt.Gid == gid);
        }

        public void CommitChanges()
        {
            _uow.CommitChanges();
        }
    }

    /// <summary>
    /// InternalPaymentProcessor depends only on this interface, so any implementation can supply
    /// its data and its commit.
    /// </summary>
    public interface IInvoiceRepositoryForProcessor
    {
        InvoicePayment CreateNewPaymentForInvoice(int invoiceId);
        Invoice GetInvoiceWithId(int id);
        InvoicePayment GetInvoicePayment(int id);
        InvoicePayment GetInvoicePayment(Guid gid);
        OtherPaymentType GetOtherPaymentTypeById(int id);
        GiftCertificate GetCharmGiftCertificateWithSerialNumber(string serialNumber);
        TenderType GetTenderTypeByGuid(Guid gid);
        void CommitChanges();
    }
}
