/*
 * Persists one exchange with a device: when it happened, the XML text sent and received, and a
 * duration. It is tied to its device through a delayed reference. Device is the child end of the
 * association behind the device's Log collection, so setting it places the entry in that
 * collection.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;
using System.Net.Http;

namespace Galtefen.JSMS.Business.Model
{
    public class VerifonePointDeviceLog : BaseDO
    {

        public VerifonePointDeviceLog(Session sess) : base(sess) { }

        /// <summary>
        /// The key is stored in column verifonePointDeviceId. Delayed means the device object is
        /// fetched only when the getter is first read, and both helpers must use the name "Device".
        /// </summary>
        [Persistent("verifonePointDeviceId"), Association("VerifonePointDeviceLog"), Delayed]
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

        DateTime _timeStamp;
        public DateTime TimeStamp
        {
            get
            {
                return _timeStamp;
            }
            set
            {
                SetPropertyValue("TimeStamp", ref _timeStamp, value);
            }
        }

        /// <summary>
        /// Kept as the text given. With no Size attribute, XPO's default string column size
        /// applies.
        /// </summary>
        string _sentXML;
        public string SentXML
        {
            get
            {
                return _sentXML;
            }
            set
            {
                SetPropertyValue("SentXML", ref _sentXML, value);
            }
        }


        string _receivedXML;
        public string ReceivedXML
        {
            get
            {
                return _receivedXML;
            }
            set
            {
                SetPropertyValue("ReceivedXML", ref _receivedXML, value);
            }
        }

        /// <summary>
        /// Stored as an int; this class fixes no unit for it.
        /// </summary>
        int _duration;
        public int Duration
        {
            get
            {
                return _duration;
            }
            set
            {
                SetPropertyValue("Duration", ref _duration, value);
            }
        }

    }

}
