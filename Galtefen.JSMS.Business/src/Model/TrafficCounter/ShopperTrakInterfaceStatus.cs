/*
 * Holds two nullable timestamps, one for the last import from the counting device and one for the
 * last import from the service; each stays null until an import sets it.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model.TrafficCounter
{
    /// <summary>
    /// One per store
    /// </summary>
    public class ShopperTrakInterfaceStatus : BaseDO
    {
        public ShopperTrakInterfaceStatus(Session sess) : base(sess) { }

        private DateTime? _lastDeviceImport;
        public DateTime? LastDeviceImport
        {
            get { return _lastDeviceImport; }
            set { SetPropertyValue("LastDeviceImport", ref _lastDeviceImport, value); }
        }

        /// <summary>
        /// Kept apart from the device time so that each source's progress is tracked on its own.
        /// </summary>
        private DateTime? _lastServiceImport;
        public DateTime? LastServiceImport
        {
            get { return _lastServiceImport; }
            set { SetPropertyValue("LastServiceImport", ref _lastServiceImport, value); }
        }
    }
}
