/*
 * Holds the values for a functional group's GS header and GE trailer and builds each as a separate
 * line, so the group's transaction sets go between the two. Both lines use the same
 * ElementSeperator.
 */
using System;

namespace Galtefen.JSMS.Business.Services.EDI.Segments
{
    public class GSQualifier
    {
        public String GS01_IndetifierCode { get; set; }
        public String GS02_SenderCode { get; set; }
        public String GS03_ReceiverCode { get; set; }
        public String GS04_Date { get; set; }
        public String GS05_Time { get; set; }
        public String GS06_GroupControlNumber { get; set; }
        public String GS07_AgencyCode { get; set; }
        public String GS08_Version { get; set; }
        public String GE01_TransactionSets { get; set; }
        public String GE02_ControlNumber { get; set; }
        public String ElementSeperator { get; set; }

        public GSQualifier()
        {

        }
        public string GenerateGSHeader()
        {
            // All eight GS elements are joined in order with no padding or checks, so an empty
            // property still leaves its separator.
            return "GS" + ElementSeperator + GS01_IndetifierCode + ElementSeperator + GS02_SenderCode + ElementSeperator + GS03_ReceiverCode + ElementSeperator + GS04_Date + ElementSeperator + GS05_Time + ElementSeperator + GS06_GroupControlNumber + ElementSeperator + GS07_AgencyCode + ElementSeperator + GS08_Version + "~";
        }

        public string GenerateGSFooter()
        {
            // GE01 and GE02 are used as given; nothing here counts the sets or ties GE02 to GS06.
            return "GE" + ElementSeperator + GE01_TransactionSets + ElementSeperator +  GE02_ControlNumber + "~";
        }
    }
}
