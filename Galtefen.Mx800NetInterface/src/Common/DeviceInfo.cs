/*
 * Holds a device's serial number, model and unit id as plain strings. The values are whatever the
 * caller assigns; this class does no parsing or validation and fills in nothing itself.
 */
using System;

namespace Galtefen.Mx800NetInterface.Common
{
    public class DeviceInfo
    {
        private String _serialNumber;
        private String _model;
        private String _unitid;

        public String SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                _serialNumber = value;
            }
        }

        public String Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
            }
        }


        public String UnitId
        {
            get
            {
                return _unitid;
            }
            set
            {
                _unitid = value;
            }
        }
    }
}
