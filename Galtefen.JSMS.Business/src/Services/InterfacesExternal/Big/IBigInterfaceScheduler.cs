using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Interface.Big;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Big
{
    /// <summary>
    /// The Big interface: whether the interface file is due.
    /// </summary>
    public interface IBigInterfaceScheduler
    {
        BigInterfaceRunRequest CheckIfNeedsToRun();
    }
}
