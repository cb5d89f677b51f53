using NLog;
using Quartz;
using System;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch
{
    /// <summary>
    /// The Clutch interface: runs the interface: files made and sent when due.
    /// </summary>
    public interface IClutchInterfaceRunner
    {
        void RunInterface();
    }
}
