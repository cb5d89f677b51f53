/*
 * Holds BEG element values as strings and joins them, with the caller's separator, into one
 * segment line ended by "~".
 */
using System;

namespace Galtefen.JSMS.Business.Services.EDI.Segments
{
    public class BEGSegement
    {
        public String BEG01_TransSetPurposeCode { get; set; }
        public String BEG02_PurchaseOrderTypeCode { get; set; }
        public String BEG03_PurchaseOrderNumber { get; set; }
        public String BEG04_ReleaseNumber { get; set; }
        public String BEG05_Date { get; set; }
        public String ElementSeperator { get; set; }

        public BEGSegement()
        {

        }

        public string GenerateBEGSegment()
        {
            // Every position is written even when its value is empty, so with "*" and values "00",
            // "SA", "123", null and "X" the result is "BEG*00*SA*123**X~".
            return "BEG" + ElementSeperator + BEG01_TransSetPurposeCode + ElementSeperator + BEG02_PurchaseOrderTypeCode + ElementSeperator + BEG03_PurchaseOrderNumber + ElementSeperator + BEG04_ReleaseNumber + ElementSeperator + BEG05_Date + "~";
        }

    }
}
