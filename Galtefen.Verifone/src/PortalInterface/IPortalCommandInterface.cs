/*
 * Portal operations: each sends a command built from the shared Settings and returns a typed
 * portal response. Packet registration accepts the bare PortalCommand base type.
 */
using System.Threading.Tasks;
using Galtefen.Verifone.PortalInterface.Commands;
using Galtefen.Verifone.PortalInterface.Commands.Transactions;
using Galtefen.Verifone.PortalInterface.Responses;

namespace Galtefen.Verifone.PortalInterface
{
    public interface IPortalCommandInterface
    {
        IPortalInterfaceSettings Settings { get; set; }

        Task<AdminPacketRegistrationResponse> AdminPackegRegistartion(PortalCommand command);
        Task<PortalResponse> DailySummary(DailySummaryReportCommand command);
        Task<TransactionSearchResponse> TransactionSearch(TransactionSearchReportCommand command);
        Task<PortalResponse> TransactionAuth(PortalTransactionAuthRequestCommand command);
    }
}
