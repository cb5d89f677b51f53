/*
 * Collects signature bytes that arrive after an S01 command. Parameter 0 of the command, read as
 * an integer, decides whether data packets are expected. Each packet passed to ProcessDataPacket
 * is appended in arrival order.
 */
using Galtefen.Mx800NetInterface.Commands;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.Mx800NetInterface.Events
{
    public class MxSignatureCaptureEvent : MxEvent
    {

        private List<byte> _data;

        public byte[] SignatureData
        {
            get
            {
                // Returns a new array each time, so callers cannot change the collected bytes.
                return _data.ToArray();
            }
        }

        public MxSignatureCaptureEvent(MxCommand sigCapCommand)
        {
            // Any count above zero asks for packets; a count of zero or below means none, and
            // non-numeric text throws FormatException.
            if (sigCapCommand.ParameterAsInt(0) > 0)
                NeedsDataPackets = true;
            else
                NeedsDataPackets = false;
            _data = new List<byte>();
        }


        internal override bool ProcessDataPacket(MxCommand data)
        {
            // Only MxSignatureDataPacket is accepted; a plain MxCommand or an MxDataPacket throws
            // ArgumentException.
            MxSignatureDataPacket sigDat = data as MxSignatureDataPacket;

            if(sigDat == null)
                throw new ArgumentException("Invalid Argument");

            _data.AddRange(sigDat.Data);

            // Returns the packet's MoreIndicator, which is true while further packets follow.
            return sigDat.MoreIndicator;
        }
    }
}
