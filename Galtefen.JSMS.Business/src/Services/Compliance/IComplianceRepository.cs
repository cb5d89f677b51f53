using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Compliance.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.Charm.Configuration;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.Compliance
{
    /// <summary>
    /// The compliance triggers, events and their logs in the database.
    /// </summary>
    public interface IComplianceRepository
    {
        Task<ComplianceCheckInvoiceState> GetInvoiceCheckState(int invoiceId);
    }
}
