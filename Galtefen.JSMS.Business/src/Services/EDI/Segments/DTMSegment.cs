/*
 * Builds a DTM segment from a qualifier and a date value that must already be formatted.
 */
using System;

namespace Galtefen.JSMS.Business.Services.EDI.Segments
{
    public class DTMSegment
    {
        public String DTM01_DateTimeQualifier { get; set; }
        public String DTM02_DateTimeDate { get; set; }
        public String ElementSeperator { get; set; }

        public DTMSegment()
        {

        }
        public string GenerateDTMSegment()
        {
            // With "*", "002" and a value D the result is "DTM*002*D~".
            return "DTM" + ElementSeperator + DTM01_DateTimeQualifier + ElementSeperator + DTM02_DateTimeDate + "~";
        }

    }
}
