/*
 * Exposes the settings of one control on the device as ordinary C# properties. The class keeps
 * only the control's id and the interface object. Every get and set is forwarded at once, under a
 * fixed uppercase property name, to a boolean, string or short accessor on Mx800Interface, so
 * nothing is cached and each read goes back through the interface. No property is checked here
 * against the kind of control the id refers to.
 */
using System;

namespace Galtefen.Mx800NetInterface.Controls
{
    public class MxControl
    {
        /// <summary>
        /// Used by every forwarding call; protected so subclasses can issue their own calls with
        /// the same interface and id.
        /// </summary>
        protected Mx800Interface MxInterface;
        protected int ControlId;


        /// <summary>
        /// Internal, so controls can only be created inside this assembly, each bound to the id it
        /// addresses.
        /// </summary>
        internal MxControl(int id,Mx800Interface iface)
        {
            ControlId = id;
            MxInterface = iface;
        }


        /// <summary>
        /// The three accessor pairs below differ only in which typed interface method they call;
        /// each passes ControlId so the property name applies to this control alone.
        /// </summary>
        private bool BoolProp(String name)
        {
            return MxInterface.GetBoolPropValue(ControlId, name);
        }


        private void BoolProp(String name,bool value)
        {
            MxInterface.SetBoolPropValue(ControlId, name, value);
        }



        private string StringProp(String name)
        {
            return MxInterface.GetStringPropValue(ControlId, name);
        }


        private void StringProp(String name,String value)
        {
            MxInterface.SetStringPropValue(ControlId, name,value);
        }


        /// <summary>
        /// Named for short values but takes and returns int; no range is checked here, so any int
        /// the caller gives is passed on.
        /// </summary>
        private int ShortProp(String name)
        {
            return MxInterface.GetShortPropValue(ControlId, name);
        }


        private void ShortProp(String name,int value)
        {
            MxInterface.SetShortPropValue(ControlId, name,value);
        }

        /// <summary>
        /// Each boolean property maps one-to-one to an uppercase device property name and goes
        /// through the BoolProp pair.
        /// </summary>
        public bool Visible
        {
            get
            {
                return BoolProp("VISIBLE");
            }
            set
            {
                BoolProp("VISIBLE", value);
            }
        }


        /// <summary>
        /// Not all controls support.
        /// </summary>
        public bool BorderVisible
        {
            get
            {
                return BoolProp("BORDER_VISIBLE");
            }
            set
            {
                BoolProp("BORDER_VISIBLE", value);
            }
        }

        /// <summary>
        /// Not all controls support.
        /// </summary>
        public bool BeepOnPress
        {
            get
            {
                return BoolProp("BEEP_ON_PRESS");
            }
            set
            {
                BoolProp("BEEP_ON_PRESS", value);
            }
        }
        /// <summary>
        /// A write is sent at once and a later read asks the interface again rather than returning
        /// the value just written.
        /// </summary>
        public bool StayPressed
        {
            get
            {
                return BoolProp("STAY_PRESSED");
            }
            set
            {
                BoolProp("STAY_PRESSED", value);
            }
        }
        public bool Selected
        {
            get
            {
                return BoolProp("SELECTED");
            }
            set
            {
                BoolProp("SELECTED", value);
            }
        }
        public bool NoScroll
        {
            get
            {
                return BoolProp("NO_SCROLL");
            }
            set
            {
                BoolProp("NO_SCROLL", value);
            }
        }
        /// <summary>
        /// Like every flag here, Run keeps no local state; the interface alone holds the value
        /// between calls.
        /// </summary>
        public bool Run
        {
            get
            {
                return BoolProp("RUN");
            }
            set
            {
                BoolProp("RUN", value);
            }
        }


        public bool Transparent
        {
            get
            {
                return BoolProp("TRANSPARENT");
            }
            set
            {
                BoolProp("TRANSPARENT", value);
            }
        }

        public bool AutoSize
        {
            get
            {
                return BoolProp("AUTO_SIZE");
            }
            set
            {
                BoolProp("AUTO_SIZE", value);
            }
        }

        public bool VisualEffect
        {
            get
            {
                return BoolProp("VISUAL_EFFECT");
            }
            set
            {
                BoolProp("VISUAL_EFFECT", value);
            }
        }


        public bool Enable
        {
            get
            {
                return BoolProp("ENABLE");
            }
            set
            {
                BoolProp("ENABLE", value);
            }
        }

        /// <summary>
        /// Video settings are spread over three accessors: VideoRepeat as a flag, VideoFileName as
        /// text and VideoMode as a number, each sent separately.
        /// </summary>
        public bool VideoRepeat
        {
            get
            {
                return BoolProp("VIDEO_REPEAT");
            }
            set
            {
                BoolProp("VIDEO_REPEAT", value);
            }
        }

        /// <summary>
        /// String properties from here on use the StringProp pair with the same
        /// one-name-per-property mapping; several of them carry file names as text.
        /// </summary>
        public String Caption
        {
            get
            {
                return StringProp("CAPTION");
            }
            set
            {
                StringProp("CAPTION", value);
            }
        }

        public String UpImageFileName
        {
            get
            {
                return StringProp("UP_IMAGE_FILE_NAME");
            }
            set
            {
                StringProp("UP_IMAGE_FILE_NAME", value);
            }
        }

        public String DownImageFileName
        {
            get
            {
                return StringProp("DOWN_IMAGE_FILE_NAME");
            }
            set
            {
                StringProp("DOWN_IMAGE_FILE_NAME", value);
            }
        }


        /// <summary>
        /// ImageFileName, UpImageFileName and DownImageFileName are separate device properties;
        /// setting one does not set the others.
        /// </summary>
        public String ImageFileName
        {
            get
            {
                return StringProp("IMAGE_FILE_NAME");
            }
            set
            {
                StringProp("IMAGE_FILE_NAME", value);
            }
        }

        /// <summary>
        /// UncheckedFileName and CheckedFileName are sent under their own names and must each be
        /// set on their own.
        /// </summary>
        public String UncheckedFileName
        {
            get
            {
                return StringProp("UNCHECKED_FILE_NAME");
            }
            set
            {
                StringProp("UNCHECKED_FILE_NAME", value);
            }
        }

        public String CheckedFileName
        {
            get
            {
                return StringProp("CHECKED_FILE_NAME");
            }
            set
            {
                StringProp("CHECKED_FILE_NAME", value);
            }
        }

        public String DisplayString
        {
            get
            {
                return StringProp("DISPLAY_STRING");
            }
            set
            {
                StringProp("DISPLAY_STRING", value);
            }
        }

        public String FormatString
        {
            get
            {
                return StringProp("FORMAT_STRING");
            }
            set
            {
                StringProp("FORMAT_STRING", value);
            }
        }

        public String CustomImageFileName
        {
            get
            {
                return StringProp("CUSTOM_IMAGE_FILE_NAME");
            }
            set
            {
                StringProp("CUSTOM_IMAGE_FILE_NAME", value);
            }
        }

        public String AnimFileName
        {
            get
            {
                return StringProp("ANIM_FILE_NAME");
            }
            set
            {
                StringProp("ANIM_FILE_NAME", value);
            }
        }

        /// <summary>
        /// Each read goes back to the interface, so this returns the text the interface reports at
        /// that moment, not a stored copy.
        /// </summary>
        public String InputString
        {
            get
            {
                return StringProp("INPUT_STRING");
            }
            set
            {
                StringProp("INPUT_STRING", value);
            }
        }


        public String FormBg
        {
            get
            {
                return StringProp("FORM_BG");
            }
            set
            {
                StringProp("FORM_BG", value);
            }
        }


        public String VideoFileName
        {
            get
            {
                return StringProp("VIDEO_FILE_NAME");
            }
            set
            {
                StringProp("VIDEO_FILE_NAME", value);
            }
        }

        /// <summary>
        /// Unlike the other string properties, this calls the general GetPropValue and SetPropValue
        /// and passes the type name "STRING" explicitly instead of going through StringProp.
        /// </summary>
        public String FontName
        {
            get
            {
                return MxInterface.GetPropValue(ControlId, "FONT_NAME", "STRING");
            }
            set
            {
                MxInterface.SetPropValue(ControlId,"FONT_NAME", "STRING",value);
            }
        }

        /// <summary>
        /// Integer properties from here on use the ShortProp pair; no number is interpreted or
        /// converted in this class.
        /// </summary>
        public int Options
        {
            get
            {
                return ShortProp("OPTIONS");
            }
            set
            {
                ShortProp("OPTIONS", value);
            }
        }


        /// <summary>
        /// 0-bottom,1-left,2-center,3-right,4-top
        /// </summary>
        public int TextJustification
        {
            get
            {
                return ShortProp("TEXT_JUSTIFICATION");
            }
            set
            {
                ShortProp("TEXT_JUSTIFICATION", value);
            }
        }


        /// <summary>
        /// FontAttributes, FontSize and FontName are three separate properties, so changing the
        /// whole font takes three calls.
        /// </summary>
        public int FontAttributes
        {
            get
            {
                return ShortProp("FONT_ATTRIBUTES");
            }
            set
            {
                ShortProp("FONT_ATTRIBUTES", value);
            }
        }

        public int Style
        {
            get
            {
                return ShortProp("STYLE");
            }
            set
            {
                ShortProp("STYLE", value);
            }
        }

        public int ItemsToScroll
        {
            get
            {
                return ShortProp("ITEMS_TO_SCROLL");
            }
            set
            {
                ShortProp("ITEMS_TO_SCROLL", value);
            }
        }

        public int MinEntries
        {
            get
            {
                return ShortProp("MIN_ENTRIES");
            }
            set
            {
                ShortProp("MIN_ENTRIES", value);
            }
        }

        public int KeypadType
        {
            get
            {
                return ShortProp("KEYPAD_TYPE");
            }
            set
            {
                ShortProp("KEYPAD_TYPE", value);
            }
        }
        /// <summary>
        /// The left and top positions are separate properties, so moving the keypad image takes one
        /// call per coordinate.
        /// </summary>
        public int KeypadImagePosLeft
        {
            get
            {
                return ShortProp("KEYPAD_IMAGE_POS_LEFT");
            }
            set
            {
                ShortProp("KEYPAD_IMAGE_POS_LEFT", value);
            }
        }

        public int KeypadImagePosTop
        {
            get
            {
                return ShortProp("KEYPAD_IMAGE_POS_TOP");
            }
            set
            {
                ShortProp("KEYPAD_IMAGE_POS_TOP", value);
            }
        }

        /// <summary>
        /// ButtonState and ButtonResetState are written independently; setting one does not change
        /// the other here.
        /// </summary>
        public int ButtonState
        {
            get
            {
                return ShortProp("BUTTON_STATE");
            }
            set
            {
                ShortProp("BUTTON_STATE", value);
            }
        }


        public int ButtonResetState
        {
            get
            {
                return ShortProp("BUTTON_RESET_STATE");
            }
            set
            {
                ShortProp("BUTTON_RESET_STATE", value);
            }
        }

        /// <summary>
        /// Values go through unconverted, so the unit is whatever the device property uses.
        /// </summary>
        public int DelayInterval
        {
            get
            {
                return ShortProp("DELAY_INTERVAL");
            }
            set
            {
                ShortProp("DELAY_INTERVAL", value);
            }
        }


        public int LoopCount
        {
            get
            {
                return ShortProp("LOOP_COUNT");
            }
            set
            {
                ShortProp("LOOP_COUNT", value);
            }
        }

        public int PressEffect
        {
            get
            {
                return ShortProp("PRESS_EFFECT");
            }
            set
            {
                ShortProp("PRESS_EFFECT", value);
            }
        }

        public int VideoMode
        {
            get
            {
                return ShortProp("VIDEO_MODE");
            }
            set
            {
                ShortProp("VIDEO_MODE", value);
            }
        }

        public int FontSize
        {
            get
            {
                return ShortProp("FONT_SIZE");
            }
            set
            {
                ShortProp("FONT_SIZE", value);
            }
        }

        public void test()
        {

        }
    }
}
