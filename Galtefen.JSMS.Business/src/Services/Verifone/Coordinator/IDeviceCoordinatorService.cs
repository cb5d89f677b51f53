using System;
using System.Collections.Generic;
using Galtefen.Verifone.DeviceInterface;

namespace Galtefen.JSMS.Business.Services.Verifone.Coordinator
{
    
    /// <summary>
    ///     Regulates access to IDeviceCommandInterface, device integration from multiple clients and processes must be regulated 
    ///     by this interface.
    /// </summary>
    public interface IDeviceCoordinatorService
    {
        /// <summary>
        ///     List terminals that can be accessed via this Service. 
        /// </summary>
        /// <returns></returns>
        IEnumerable<DeviceStatusInfo> GetTerminals();

        /// <summary>
        ///     Try to get a lock on a Point Device. using statement should be used to release access to device
        /// </summary>
        /// <param name="id">the point device id</param>
        /// <returns>a lock to the device, or null if it cannot be reached or is not available do to being locked or some other scenario</returns>
        ILockedPointDevice GetTerminalLock(int id);

        /// <summary>
        ///     Remove a locked point device from the locked device list.
        /// </summary>
        /// <param name="id">The point device id</param>
        void UnlockTerminal(int id);


        
    }

    /// <summary>
    /// Disposing the lock releases the terminal. Callers should wrap it in using so a thrown
    /// command still frees the device.
    /// </summary>
    public interface ILockedPointDevice : IDisposable
    {
        /// <summary>
        /// The members are settable, so the implementation decides how they are kept consistent.
        /// </summary>
        int TerminalId { get; set;  }

        DateTime LockedAt { get; set;  }

        string StatusMessage { get; set;  }

        IDeviceCommandInterface  CommandInterface { get; set; }

        /// <summary>
        /// implementations should implement this call which should remove from locked queue and check for errors in command interfaces
        /// </summary>
        void Close();

    }
}
