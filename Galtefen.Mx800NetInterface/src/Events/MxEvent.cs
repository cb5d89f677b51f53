/*
 * Base class for events built from incoming commands, with a factory that picks the subclass from
 * the command name. Events that need follow-up data set NeedsDataPackets and override
 * ProcessDataPacket.
 */
using Galtefen.Mx800NetInterface.Commands;
using System;

namespace Galtefen.Mx800NetInterface.Events
{
    public class MxEvent
    {

        private bool _needsDataPackets;
        internal bool NeedsDataPackets
        {
            get
            {
                return _needsDataPackets;
            }
            set
            {
                _needsDataPackets = value;
            }
        }

        internal MxEvent()
        {
            NeedsDataPackets = false;
        }

        /// <summary>
        /// Checks names in order: "81", "S01", "XEVT", then a "73." prefix or a first character of
        /// 0x04; any other name throws ArgumentException. An empty name reaches Name[0] and throws
        /// IndexOutOfRangeException instead.
        /// </summary>
        internal static MxEvent MxEventFromCommand(MxCommand cmd)
        {
            if (cmd.Name == "81")
            {
                return new MxCardSwipeEvent(cmd);
            } else
            if (cmd.Name == "S01")
            {
                return new MxSignatureCaptureEvent(cmd);
            }else
            if (cmd.Name == "XEVT")
            {
                return new MxFormEvent(cmd);
            } else
            if (cmd.Name.StartsWith("73.") || cmd.Name[0] == '\x04')
            {
                return new MxPinPadEvent(cmd);
            }else throw new ArgumentException("Unkown Command");
        }


        /// <summary>
        /// Recognises only "81"; other names the factory accepts, such as "XEVT", return false
        /// here.
        /// </summary>
        internal static bool IsEvent(MxCommand cmd)
        {
            switch(cmd.Name){
                case "81":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The result reports whether more packets follow, as the signature override shows; the
        /// base never expects any.
        /// </summary>
        internal virtual bool ProcessDataPacket(MxCommand data)
        {
            return false;
        }



    }
}
