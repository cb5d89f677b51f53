/*
 * Maps a purchase order ship method to three text values: a numeric type code, a carrier code and
 * a routing message.
 */
namespace Galtefen.Charm.Objects.Specs.Store.Inventory
{
    public static class PurchaseOrderShipMethodHelper
    {
        public static string GetTransporationMethodTypeCode(PurchaseOrderShipMethod method)
        {
            // The enum's numeric value padded on the left to two digits: 3 gives "03", while 12
            // stays "12".
            return ((int)method).ToString().PadLeft(2, '0');
        }

        public static string GetCarrierSCACCode(PurchaseOrderShipMethod method)
        {
            // NonSelected gives an empty code, and every other method gives the same carrier code.
            if (method == PurchaseOrderShipMethod.NonSelected) return "";

            return "UPS";
        }

        public static string GetRoutingMessage(PurchaseOrderShipMethod method)
        {
            if (method == PurchaseOrderShipMethod.NonSelected) return "NON SELECTED";
            return method.ToString();
        }
    }
}
