/*
 * Pads a value's text to a fixed column width, left or right, for use in receipt templates. A null
 * input is padded as empty text.
 */
using DotLiquid;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.ReceiptTextTemplates
{
    public static class ReceiptTextFilter
    {
        public static string PadLeft(object input, int length)
        {
            // A null value becomes all spaces of the given width, so columns stay aligned. Text
            // longer than the width comes back unchanged rather than cut.
            if (input == null)
            {
                return "".PadLeft(length);
            }
            
            return input.ToString().PadLeft(length);
        }

        public static string PadRight(object input, int length)
        {
            if (input == null)
            {
                return "".PadRight(length);
            }
            
            return input.ToString().PadRight(length);
        }
    }
}
