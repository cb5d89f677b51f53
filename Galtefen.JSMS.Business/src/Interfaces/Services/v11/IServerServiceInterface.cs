/*
 * WCF service contract, extending IHostedServiceInterface, for a liveness check, reading server
 * log messages, and reading or replacing two separate cloud configuration DTOs.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;

namespace Galtefen.JSMS.Business.Interfaces.Services.v11
{
    [ServiceContract]
    public interface IServerServiceInterface : IHostedServiceInterface
    {
        [OperationContract]
        Boolean Ping();

        [OperationContract]
        IEnumerable<ServerLogMessageDTO> GetLogMessagesSince(int i);

        [OperationContract]
        ServerCloudConfigDTO GetCloudConfig();

        /// <summary>
        /// Each setter takes the same DTO type its getter returns, so a client can read, edit and
        /// send back a configuration.
        /// </summary>
        [OperationContract]
        void SetCloudConfig(ServerCloudConfigDTO dto);

        [OperationContract]
        ServerCharmSysCloudConfigDTO GetCharmSysCloudConfig();

        [OperationContract]
        void SetCharmSysCloudConfig(ServerCharmSysCloudConfigDTO dto);
    }
}
