/*
 * Decodes a form event from an XEVT command. Parameter 0 gives the control type, parameter 1 the
 * control id, and depending on the type, the next parameters fill EventData. All values are set
 * once in the constructor and are read-only from outside.
 */
using Galtefen.Mx800NetInterface.Commands;
using System;

namespace Galtefen.Mx800NetInterface.Events
{
    public class MxFormEvent : MxEvent
    {

        /// <summary>
        /// Each member has an explicit numeric code, so declaration order does not affect the
        /// values.
        /// </summary>
        public enum ControlTypes : int
        {
            Button=2,
            CheckBox=6,
            Animation=8,
            Image=3,
            KeyPad=0,
            Video=17,
            ListBox=7,
            SmartCard=50
        };


        private ControlTypes _controlType;
        private String _controlId;
        private String[] _eventData;



        public ControlTypes ControlType
        {
            get { return _controlType; }
            private set { _controlType = value; }
        }

        public String ControlId
        {
            get { return _controlId; }
            private set { _controlId = value; }
        }

        public String[] EventData
        {
            get { return _eventData; }
            private set { _eventData = value; }
        }


        public MxFormEvent(MxCommand cmd)
        {
            System.Diagnostics.Debug.Assert(cmd.Name=="XEVT");
            
            ControlTypes cTypes;
            // TryParse accepts a member name or a number, so "2" and "Button" both give Button; an
            // undefined number such as "5" still parses and is then rejected by the switch's
            // default case.
            if (!Enum.TryParse<ControlTypes>(cmd[0], out cTypes))
            {
                throw new InvalidOperationException("Unknown Form Event Type");
            }
            ControlType = cTypes;
            ControlId = cmd[1];


            // Button and SmartCard leave EventData null; CheckBox and Animation take parameter 2;
            // the other types take parameters 2 and 3, and a missing one throws from the indexer.
            switch (ControlType)
            {
                case ControlTypes.Button:
                    break;
                case ControlTypes.CheckBox:
                    EventData = new String[1]{ cmd[2]};
                    break;
                case ControlTypes.Animation:
                    EventData = new String[] { cmd[2] };
                    break;
                case ControlTypes.Image:
                    EventData = new String[2] { cmd[2], cmd[3] };
                    break;
                case ControlTypes.KeyPad:
                    EventData = new String[2] { cmd[2], cmd[3] };
                    break;
                case ControlTypes.Video:
                    EventData = new String[2] { cmd[2], cmd[3] };
                    break;
                case ControlTypes.ListBox:
                    EventData = new String[2] { cmd[2], cmd[3] };
                    break;
                case ControlTypes.SmartCard:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
