/*
 * GetNextInvoiceNumber opens its own unit of work, takes a folio through GetNextInvoiceNumberFor
 * and commits. A caller that has a unit of work calls GetNextInvoiceNumberFor directly and commits
 * it itself. Peek reads in a unit of work it never commits, so it changes nothing.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.FiscalDocuments.Services
{
    /// <summary>
    /// Hands out the fiscal folios of a numbering series (CharmInvoiceFiscalDocumentNumbering, by
    /// code): Peek formats the next folio without taking it; GetNext takes it, advancing the
    /// series in the same unit of work.
    /// </summary>
    public class FiscalDocumentNumberingService : IFiscalDocumentNumberingService
    {
        private readonly IAppSession _appSession;

        public FiscalDocumentNumberingService(IAppSession appSession)
        {
            _appSession = appSession;
        }

        public string GetNextInvoiceNumber(string code)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var number = GetNextInvoiceNumberFor(code, uow);
                uow.CommitChanges();
                return number;
            }
        }

        public string GetNextInvoiceNumberFor(string code, UnitOfWork uow)
        {
            var numbering = Find(code, uow);
            // The number is read before the increment, so it is what Peek would show for the same
            // state. The series then moves on one step, for example from 41 to 42.
            var number = numbering.GetNextNumber();
            numbering.NextNumberToUse++;
            numbering.Save();
            return number;
        }

        public string PeekNextInvoiceNumber(string code)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                return Find(code, uow).GetNextNumber();
            }
        }

        private static CharmInvoiceFiscalDocumentNumbering Find(string code, Session session)
        {
            var numbering = session.Query<CharmInvoiceFiscalDocumentNumbering>().FirstOrDefault(n => n.Code == code);
            // An unknown code throws, so no folio is made up for a series that does not exist.
            if (numbering == null)
                throw new InvalidOperationException(string.Format("No fiscal document numbering with code {0}", code));
            return numbering;
        }
    }
}
