using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model.Interface.Clutch;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch
{
    /// <summary>
    /// The Clutch interface: whether the interface file is due.
    /// </summary>
    public interface IClutchInterfaceScheduler
    {
        ClutchInterfaceRunRequest CheckIfNeedsToRun();
    }
}
