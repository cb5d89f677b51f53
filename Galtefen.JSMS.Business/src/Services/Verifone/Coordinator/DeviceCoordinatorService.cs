/*
 * Grants at most one holder per Verifone Point terminal at a time. Each grant is a lock object
 * recorded in an in-memory map keyed by terminal id. Disposing the lock calls back into the
 * coordinator to remove its entry, and the terminal listing reports a terminal as busy while an
 * entry exists. Every read or change of the map happens under one lock taken on the coordinator's
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using Galtefen.Framework.Business;
using IAppSession = Galtefen.JSMS.Business.Services.Framework.Services.Security.IAppSession;
using Galtefen.JSMS.Business.Model;
using Galtefen.Verifone.DeviceInterface;
using Galtefen.Verifone.DeviceInterface.Commands;
using Galtefen.Verifone.DeviceInterface.Responses;

namespace Galtefen.JSMS.Business.Services.Verifone.Coordinator
{
    public class DeviceCoordinatorService : IDeviceCoordinatorService
    {
        private readonly IAppSession _appSession;
        private readonly IDeviceCommandInterfaceFactory _deviceCommandInterfaceFactory;

        // Dictionary for keeping track of the Terminal status info
        private readonly Dictionary<int, LockedPointDevice> _status = new Dictionary<int, LockedPointDevice>();

        public DeviceCoordinatorService(IAppSession appSession, IDeviceCommandInterfaceFactory deviceCommandInterfaceFactory)
        {
            _appSession = appSession;
            _deviceCommandInterfaceFactory = deviceCommandInterfaceFactory;
        }

        public IEnumerable<DeviceStatusInfo> GetTerminals()
        {
            lock(typeof(DeviceCoordinatorService))
            using (var uow = _appSession.BeginUnitOfWork())
            {
                var terms = from vpd in uow.Query<VerifonePointDevice>()
                             where vpd.Active
                    orderby vpd.DeviceName
                    select vpd;
                // The list is materialised before the unit of work is disposed; the projection
                // itself also runs while the lock is held.
                return terms.ToList().Select(d => new DeviceStatusInfo
                {
                    TerminalId = d.id,
                    Name = d.DeviceName,
                    IsBusy = _status.ContainsKey(d.id)
                }).ToList();
            }
        }

        public ILockedPointDevice GetTerminalLock(int id)
        {
            lock (typeof(DeviceCoordinatorService))
            {
                // A second request for a terminal that is already held gets null at once instead
                // of waiting, so callers must treat null as busy.
                if (_status.ContainsKey(id))
                {
                    return null;
                }

                using (var uow = _appSession.BeginUnitOfWork())
                {
                    var term = uow.Query<VerifonePointDevice>().FirstOrDefault(i => i.id == id);

                    // An unknown id also returns null and records nothing, so callers cannot tell
                    // it apart from a busy terminal.
                    if (term == null)
                    {
                        return null;
                    }
                    // The entry is stored before returning and while the lock is still held, so a
                    // concurrent request for the same id sees it and is refused.
                    _status[id] = new LockedPointDevice(this)
                    {
                        LockedAt = DateTime.Now, StatusMessage = "", TerminalId = id, CommandInterface = _deviceCommandInterfaceFactory.GetDeviceManager(term)
                    };
                    return _status[id];
                }
            }
        }

        public void UnlockTerminal(int id)
        {
            lock (typeof(DeviceCoordinatorService))
            {
                if (_status.ContainsKey(id))
                {
                    _status.Remove(id);
                }
            }
        }

        public void UnlockTerminal(LockedPointDevice info)
        {
            UnlockTerminal(info.TerminalId);
        }
    }


    public class LockedPointDevice : ILockedPointDevice, IDisposable
    {
        public LockedPointDevice(IDeviceCoordinatorService coordinator)
        {
            Coordinator = coordinator;
        }

        /// <summary>
        /// Set to null after the first close, so closing or disposing the same lock twice unlocks
        /// the terminal only once.
        /// </summary>
        IDeviceCoordinatorService Coordinator { get; set; }

        public int TerminalId { get; set; }
        public DateTime LockedAt { get; set; }
        public string StatusMessage { get; set; }
        public IDeviceCommandInterface CommandInterface { get; set; }

        public void Dispose()
        {
            Close();
        }

        public void Close()
        {
            if (Coordinator != null)
            {
                Coordinator.UnlockTerminal(TerminalId);
                Coordinator = null;
            }
        }
    }

    public class DeviceStatusInfo
    {
        public int TerminalId { get; set; }
        public string Name { get; set; }
        public bool IsBusy { get; set; }
    }
}
