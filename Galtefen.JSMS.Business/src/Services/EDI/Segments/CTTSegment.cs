/*
 * Builds a CTT segment from a line count and a hash total, both passed through as strings.
 */
using System;

namespace Galtefen.JSMS.Business.Services.EDI.Segments
{
    public class CTTSegment
    {
        public String CTT01_NumberOfLineItems { get; set; }
        public String CTT02_HashTotal { get; set; }
        public String ElementSeperator { get; set; }

        public CTTSegment()
        {

        }
        public string GenerateCTT()
        {
            // With "*", "3" and "12" the result is "CTT*3*12~".
            return "CTT" + ElementSeperator + CTT01_NumberOfLineItems + ElementSeperator + CTT02_HashTotal + "~";
        }

    }
}
