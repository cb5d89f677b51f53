/*
 * Holds the ST header and SE trailer values of one transaction set and builds each as its own
 * line, so the set's segments go between them.
 */
using System;

namespace Galtefen.JSMS.Business.Services.EDI.Segments
{
    public class STTransaction
    {
        public String ST01_IDNumber { get; set; }
        public String ST02_ControlNumber { get; set; }
        public String SE01_IncludedSegments { get; set; }
        public String SE02_ControlNumber { get; set; }
        public String ElementSeperator { get; set; }

        public STTransaction()
        {

        }
        public string GenerateSTHeader()
        {
            return "ST" + ElementSeperator + ST01_IDNumber + ElementSeperator + ST02_ControlNumber + "~";
        }

        public string GenerateSTFooter()
        {
            // SE01 is passed in as text, so the caller must count the included segments.
            return "SE" + ElementSeperator + SE01_IncludedSegments  + ElementSeperator + SE02_ControlNumber + "~";
        }
    }
}
