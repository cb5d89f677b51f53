/*
 * Builds a PID segment from five string elements.
 */
using System;

namespace Galtefen.JSMS.Business.Services.EDI.Segments
{
    public class PIDSegment
    {
        public String PID01_ItemType { get; set; }
        public String PID02 { get; set; }
        public String PID03 { get; set; }
        public String PID04 { get; set; }
        public String PID05_Description { get; set; }
        public String ElementSeperator { get; set; }

        public PIDSegment()
        {

        }
        public string GeneratePID()
        {
            // PID02 to PID04 are written even when empty, so an item type "F" and text "Text"
            // alone give "PID*F****Text~" with "*".
            return "PID" + ElementSeperator + PID01_ItemType + ElementSeperator + PID02 + ElementSeperator + PID03 + ElementSeperator + PID04 + ElementSeperator + PID05_Description + "~";
        }

    }

}
