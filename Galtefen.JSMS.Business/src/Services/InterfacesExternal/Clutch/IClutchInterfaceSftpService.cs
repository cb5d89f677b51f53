using NLog;
using Galtefen.JSMS.Business.Model.Interface.Clutch;
using Renci.SshNet;
using System;
using System.IO;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch
{
    /// <summary>
    /// The Clutch interface: sends the interface files by SFTP.
    /// </summary>
    public interface IClutchInterfaceSftpService
    {
        void SendFile(string filenameAndPath);
    }
}
