/*
 * Exposes status reply fields such as session data, device name, and serial number as raw strings.
 * Each is null when its element is missing.
 */
namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class StatusResponse : PointResponse
    {
        public string SecondaryData => ElementValue("/RESPONSE/SECONDARY_DATA");
        public string MacLabelInSession => ElementValue("/RESPONSE/MACLABEL_IN_SESSION");
        public string SessionDuration => ElementValue("/RESPONSE/SESSION_DURATION");
        public string InvoiceSession => ElementValue("/RESPONSE/INVOICE_SESSION");

        public string DeviceName => ElementValue("/RESPONSE/DEVICENAME");
        public string SerialNumber => ElementValue("/RESPONSE/SERIAL_NUMBER");
    }
}
