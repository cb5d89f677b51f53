using Galtefen.CharmSysCloud.Client;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using NLog;
using Galtefen.JSMS.Business.Model.Interface.Big;
using Renci.SshNet;
using System;
using System.IO;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Big
{
    /// <summary>
    /// The Big interface: sends the interface files by SFTP.
    /// </summary>
    public interface IBigInterfaceSftpService
    {
        void SendFile(string filenameAndPath);
    }
}
