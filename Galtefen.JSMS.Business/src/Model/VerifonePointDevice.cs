/*
 * Persists a device record with its name, network address, primary and secondary ports, MAC label,
 * MAC and an active flag, and owns two child collections of log entries and counters. XPO builds
 * the Log and Stats collections from the association names shared with the child classes, whose
 * Device references point back here. Both collections are Aggregated, so XPO treats their children
 * as part of the device; for example, they are deleted along with it.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System.Net.Http;

namespace Galtefen.JSMS.Business.Model
{
    public class VerifonePointDevice: BaseBO
    {

        public VerifonePointDevice(Session sess) : base(sess) { }

        string _deviceName;
        public string DeviceName
        {
            get
            {
                return _deviceName;
            }
            set
            {
                // The literal passed to SetPropertyValue must match the property name, or the
                // change is reported under a different member.
                SetPropertyValue("DeviceName", ref _deviceName, value);
            }
        }

        string _deviceAddress;
        public string DeviceAddress
        {
            get
            {
                return _deviceAddress;
            }
            set
            {
                SetPropertyValue("DeviceAddress", ref _deviceAddress, value);
            }
        }

        /// <summary>
        /// The setter takes any int as given; this class does no port range check.
        /// </summary>
        int _devicePort;
        public int DevicePort
        {
            get
            {
                return _devicePort;
            }
            set
            {
                SetPropertyValue("DevicePort", ref _devicePort, value);
            }
        }

        /// <summary>
        /// A second port stored alongside the first. This class gives no rule for choosing between
        /// them.
        /// </summary>
        int _deviceSecondaryPort;
        public int DeviceSecondaryPort
        {
            get
            {
                return _deviceSecondaryPort;
            }
            set
            {
                SetPropertyValue("DeviceSecondaryPort", ref _deviceSecondaryPort, value);
            }
        }

        string _macLabel;
        public string MacLabel
        {
            get
            {
                return _macLabel;
            }
            set
            {
                SetPropertyValue("MacLabel", ref _macLabel, value);
            }
        }

        string _mac;
        public string Mac
        {
            get
            {
                return _mac;
            }
            set
            {
                SetPropertyValue("Mac", ref _mac, value);
            }
        }

        /// <summary>
        /// A plain stored flag; no behaviour in this class depends on it.
        /// </summary>
        bool _active;
        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                SetPropertyValue("Active", ref _active, value);
            }
        }

        /// <summary>
        /// Holds the log rows whose Device reference points to this object. Aggregated means
        /// deleting the device deletes these entries too.
        /// </summary>
        [Association("VerifonePointDeviceLog"), Aggregated, Delayed]
        public XPCollection<VerifonePointDeviceLog> Log
        {
            get
            {
                // The name passed has to be "Log", the property name, for XPO to find the
                // association member.
                return GetCollection<VerifonePointDeviceLog>("Log");
            }
        }

        /// <summary>
        /// Same arrangement as Log, on the VerifonePointDeviceStats association.
        /// </summary>
        [Association("VerifonePointDeviceStats"), Aggregated, Delayed]
        public XPCollection<VerifonePointDeviceStats> Stats
        {
            get
            {
                return GetCollection<VerifonePointDeviceStats>("Stats");
            }
        }
    }

}
