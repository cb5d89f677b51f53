/*
 * Holds one piece of signature data and a flag saying whether more pieces follow;
 * MxSignatureCaptureEvent appends Data and returns MoreIndicator.
 */
using System;

namespace Galtefen.Mx800NetInterface.Commands
{
    public class MxSignatureDataPacket : MxCommand
    {
        private Boolean _moreIndicator;
        private byte[] _data;

        public bool MoreIndicator
        {
            get
            {
                return _moreIndicator;
            }
            set
            {
                _moreIndicator = value;
            }
        }

        public byte[] Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
    }
}
