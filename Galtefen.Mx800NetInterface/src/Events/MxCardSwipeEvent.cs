/*
 * Builds an event from a command named "81" carrying three text tracks taken from parameters 0, 1
 * and 2. The tracks are decoded as ASCII once, in the constructor, and cannot be changed from
 * outside afterwards.
 */
using Galtefen.Mx800NetInterface.Commands;
using System;

namespace Galtefen.Mx800NetInterface.Events
{
    public class MxCardSwipeEvent : MxEvent
    {
        private String _track1Data;
        private String _track2Data;
        private String _track3Data;

        internal MxCardSwipeEvent(MxCommand cmd)
        {
            // The name check runs only in debug builds. If any of the three parameters is missing,
            // the indexer throws ArgumentOutOfRangeException.
            System.Diagnostics.Debug.Assert(cmd.Name=="81");
            Track1Data = cmd[0];
            Track2Data = cmd[1];
            Track3Data = cmd[2];
        }

        public String Track1Data
        {
            get { return _track1Data; }
            private set { _track1Data = value; }
        }

        public String Track2Data
        {
            get { return _track2Data; }
            private set { _track2Data = value; }
        }

        public String Track3Data
        {
            get { return _track3Data; }
            private set { _track3Data = value; }
        }
    }
}
