using System;
using System.Threading.Tasks;
using NLog;
using Quartz;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Big
{
    /// <summary>
    /// The Big interface: runs the interface: files made and sent when due.
    /// </summary>
    public interface IBigInterfaceRunner
    {
        void RunInterface();
    }
}
