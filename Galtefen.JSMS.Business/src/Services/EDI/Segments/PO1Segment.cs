/*
 * Holds the nine PO1 line-item elements as strings and joins them into one segment, keeping every
 * position even when its value is empty.
 */
using System;

namespace Galtefen.JSMS.Business.Services.EDI.Segments
{
    public class PO1Segment
    {
        public String PO101_AssignedIdentification { get; set; }
        public String PO102_QuantityOrdered { get; set; }
        public String PO103_UnitOfMeasureCode { get; set; }
        public String PO104_UnitPrice { get; set; }
        public String PO105_BasisOfUnitPriceCode { get; set; }
        public String PO106_VendorItemNumber { get; set; }
        public String PO107_ProdServiceId { get; set; }
        public String PO108_ProdServiceIdQualifier { get; set; }
        public String PO109_ProductId { get; set; }
        public String ElementSeperator { get; set; }

        public PO1Segment()
        {
        }
        public string GeneratePO1()
        {
            // Quantity and unit price are copied as given, so any decimal format or rounding must
            // be applied before they are set. With "*", "1", "5", "EA", "2.50" and the rest empty
            // the result is "PO1*1*5*EA*2.50*****~".
            return "PO1" + ElementSeperator + PO101_AssignedIdentification + ElementSeperator +
                PO102_QuantityOrdered + ElementSeperator +
                PO103_UnitOfMeasureCode + ElementSeperator +
                PO104_UnitPrice + ElementSeperator +
                PO105_BasisOfUnitPriceCode + ElementSeperator +
                PO106_VendorItemNumber + ElementSeperator + PO107_ProdServiceId + ElementSeperator + PO108_ProdServiceIdQualifier + ElementSeperator + PO109_ProductId + "~";
        }

    }
}
