/*
 * Reports invoice numbering sequences that are close to running out, giving for each its invoice
 * type and class names, the next and last numbers as formatted strings, and how many numbers
 * remain.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Collections.Generic;
using System.Linq;
using static Galtefen.JSMS.Business.Model.Invoice;

namespace Galtefen.JSMS.Business.Services.Store.InvoiceNumbering
{
    public class InvoiceNumberAvailabilityChecker
    {
        private IAppSession _appSession;
        public InvoiceNumberAvailabilityChecker(IAppSession appSession)
        {
            _appSession = appSession;
        }

        /// <summary>
        /// Because this is an iterator, the unit of work opens on first enumeration and is disposed
        /// when enumeration ends or the enumerator is disposed, so results must be consumed while
        /// it is open.
        /// </summary>
        public IEnumerable<InvoiceNumberAvailablility> CheckNumbers()
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Selects enabled sequences with a nonzero MaxNumber whose remaining count is at
                // most WarnThreshold; with MaxNumber 1000 and NextNumberToUse 995, 6 numbers
                // remain.
                var invoiceNumbers = uow.Query<InvoiceNumber>().Where(x => x.UseNumbering).Where(x => x.MaxNumber != 0).Where(x => x.MaxNumber - (x.NextNumberToUse - 1) <= x.WarnThreshold);
                foreach (var ivn in invoiceNumbers)
                {
                    var ret = new InvoiceNumberAvailablility();

                    if (ivn.InvoiceType.HasValue)
                    {
                        // InvoiceType stays null when the type is unset or missing from the lookup
                        // table.
                        if (invoiceTypeLookupTable.ContainsKey((int)ivn.InvoiceType.Value))
                        {
                            ret.InvoiceType = invoiceTypeLookupTable[(int)ivn.InvoiceType.Value];
                        }
                    }
                    ret.InvoiceClass = ivn.InvoiceClass?.Name ?? "";

                    ret.NextNumberWillBe = ivn.GenerateNumberWith(ivn.NextNumberToUse);
                    ret.MaxNumberIs = ivn.GenerateNumberWith(ivn.MaxNumber);
                    ret.NumbersLeft = ivn.MaxNumber - (ivn.NextNumberToUse - 1);

                    yield return ret;
                }
            }
        }

    }

    public class InvoiceNumberAvailablility
    {
        public string InvoiceType { get; set; }
        public string InvoiceClass { get; set; }
        public string NextNumberWillBe { get; set; }
        public string MaxNumberIs { get; set; }
        public int NumbersLeft { get; set; }
    }
}
