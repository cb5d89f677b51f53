/*
 * Persists a counter value for a device. It is linked through a delayed reference that forms the
 * child end of the device's Stats collection.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System.Net.Http;

namespace Galtefen.JSMS.Business.Model
{
    public class VerifonePointDeviceStats : BaseDO
    {

        public VerifonePointDeviceStats(Session sess) : base(sess) { }

        /// <summary>
        /// Stored in column verifonePointDeviceId. The device is loaded only when the getter is
        /// first read, under the name "Device".
        /// </summary>
        [Persistent("verifonePointDeviceId"), Association("VerifonePointDeviceStats"), Delayed]
        public VerifonePointDevice Device
        {
            get
            {
                return GetDelayedPropertyValue<VerifonePointDevice>("Device");
            }
            set
            {
                SetDelayedPropertyValue<VerifonePointDevice>("Device", value);
            }
        }

        /// <summary>
        /// Stores whatever value it is given; nothing in this class increments it, so callers
        /// assign the new total.
        /// </summary>
        int _counter;
        public int Counter
        {
            get
            {
                return _counter;
            }
            set
            {
                SetPropertyValue("Counter", ref _counter, value);
            }
        }

    }
}
