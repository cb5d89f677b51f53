/*
 * Server WCF contract that extends the card terminal contract with message polling, status and
 * health checks, connection settings, and service start and stop.
 */
using Galtefen.JSMS.Business.CreditCardProcessing;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using System.Collections.Generic;
using System.ServiceModel;

namespace Galtefen.JSMS.Business.Database
{
    [ServiceContract]
    public interface IJSMSServerContract : ICreditCardTerminalServerContract
    {
        /// <summary>
        /// Returns the messages after the given id as plain objects, so each caller must cast them.
        /// </summary>
        [OperationContract]
        List<object> getMessages(int afterId);

        [OperationContract]
        string test();

        [OperationContract]
        string getStatus();

        [OperationContract]
        List<CreditCardTerminalDTO> getTerminalStatus();

        [OperationContract]
        ServerConnectionDataDTO getConnectionData();

        /// <summary>
        /// Paired with getConnectionData through the same ServerConnectionDataDTO type.
        /// </summary>
        [OperationContract]
        void setConnectionData(ServerConnectionDataDTO dto);

        [OperationContract]
        bool isAppUp();

        [OperationContract]
        bool isTerminalsUp();

        [OperationContract]
        bool isIntegrationUp();

        [OperationContract]
        void stopService();

        [OperationContract]
        void startService();
    }
}
