using System;

namespace Galtefen.JSMS.Business.Services.EDI.Segments
{
    public class ISAQualifier
    {
        public String ISA01_AuthorizationQualifier { get; set; }
        public String ISA02_AuthorizationInformation { get; set; }
        public String ISA03_SecurityQualifer { get; set; }
        public String ISA04_SecurityInformation { get; set; }
        public String ISA05_IDQualifer { get; set; }
        public String ISA06_SenderId { get; set; }
        public String ISA07_IDQualifer { get; set; }
        public String ISA08_ReceiverId { get; set; }
        public String ISA09_Date { get; set; }
        public String ISA10_Time { get; set; }
        public String ISA11_ControlStandardsIdentifier { get; set; }
        public String ISA12_ControlVersionNumber { get; set; }
        public String ISA13_ControlNumber { get; set; }
        public String ISA14_ACKNumber { get; set; }
        public String ISA15_UsageIndication { get; set; }
        public String ISA16_ElementSeperator { get; set; }
        public String IEA01_FunctionalGroups { get; set; }
        public String IEA02_ControlNumber { get; set; }

        public ISAQualifier()
        {

        }
        /// <summary>
        /// The ISA16 value, the component separator ">" (X12 requires it to differ from the element
        /// separator) is written after the separator that follows ISA15, before the segment
        /// terminator. ISA fields are fixed width under X12, so callers
        /// must pad values such as the sender and receiver ids to length.
        /// </summary>
        public string GenerateISAHeader()
        {
            return "ISA" + ISA16_ElementSeperator + ISA01_AuthorizationQualifier + ISA16_ElementSeperator + ISA02_AuthorizationInformation + ISA16_ElementSeperator + ISA03_SecurityQualifer + ISA16_ElementSeperator + ISA04_SecurityInformation + ISA16_ElementSeperator + ISA05_IDQualifer + ISA16_ElementSeperator + ISA06_SenderId + ISA16_ElementSeperator + ISA07_IDQualifer + ISA16_ElementSeperator + ISA08_ReceiverId + ISA16_ElementSeperator + ISA09_Date + ISA16_ElementSeperator + ISA10_Time + ISA16_ElementSeperator + ISA11_ControlStandardsIdentifier + ISA16_ElementSeperator + ISA12_ControlVersionNumber + ISA16_ElementSeperator + ISA13_ControlNumber + ISA16_ElementSeperator + ISA14_ACKNumber + ISA16_ElementSeperator + ISA15_UsageIndication + ISA16_ElementSeperator + ">" + "~";
        }

        /// <summary>
        /// IEA02 must repeat ISA13, and IEA01 counts the GS groups inside the interchange.
        /// </summary>
        public string GenerateISAFooter()
        {
            return "IEA" + ISA16_ElementSeperator + IEA01_FunctionalGroups + ISA16_ElementSeperator + IEA02_ControlNumber + "~";
        }
    }
}
