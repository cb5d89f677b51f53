/*
 * Builds the SESSION/START request. INVOICE is always added after the base elements, and each
 * later field only when it holds a value, in the fixed order below. Numbers become decimal text,
 * the business date an eight-digit string, and SwipeAhead a one-way flag.
 */
using System.Xml.Linq;

namespace Galtefen.Verifone.DeviceInterface.Commands
{
    using System;


    public class StartSessionCommand : PointCommand
    {
        public StartSessionCommand()
        {
            FunctionType = "SESSION";
            Command = "START";
        }

        public string Invoice { get; set; }

        public string StoreNumber { get; set; }

        public int? Lane { get; set; }

        public string CashierId { get; set; }

        public int? ServerId { get; set; }

        public string ShiftId { get; set; }

        public int? TableNum { get; set; }

        public string PosIp { get; set; }

        public int? PosPort { get; set; }

        public bool SwipeAhead { get; set; }

        public DateTime? BusinessDate { get; set; }

        public string PurchaseId { get; set; }

        public override XDocument AsXDocument()
        {
            var xml = base.AsXDocument();
            // Unlike the fields below, INVOICE is written even when Invoice is null, as an empty
            // element.
            xml.Root?.Add(new XElement("INVOICE", Invoice));
            if (StoreNumber != null)
            {
                xml.Root?.Add(new XElement("STORE_NUM", StoreNumber));
            }
            if (Lane != null)
            {
                // Nullable numbers are skipped only when null. Zero is still sent, e.g. Lane 0
                // yields LANE with text 0.
                xml.Root?.Add(new XElement("LANE", Lane.Value.ToString()));
            }
            if (CashierId != null)
            {
                xml.Root?.Add(new XElement("CASHIER_ID", CashierId));
            }
            if (ServerId != null)
            {
                xml.Root?.Add(new XElement("SERVER_ID", ServerId.Value.ToString()));
            }

            if (ShiftId != null)
            {
                xml.Root?.Add(new XElement("SHIFT_ID", ShiftId));
            }
            if (TableNum != null)
            {
                // TableNum is passed as the nullable itself. It is known to hold a value here, so
                // XElement writes its number as text.
                xml.Root?.Add(new XElement("TABLE_NUM", TableNum));
            }
            if (PosIp != null)
            {
                xml.Root?.Add(new XElement("POS_IP", PosIp));
            }
            if (PosPort != null)
            {
                xml.Root?.Add(new XElement("POS_PORT", PosPort.Value.ToString()));
            }
            if (BusinessDate != null)
            {
                // The invariant culture fixes the digits and calendar: year, month and day,
                // zero-padded with no separators, so the output does not depend on the machine's
                // locale.
                xml.Root?.Add(new XElement("BUSINESSDATE", BusinessDate.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)));
            }
            if (SwipeAhead)
            {
                // There is no element for false, so leaving SwipeAhead unset and setting it false
                // produce the same request.
                xml.Root?.Add(new XElement("SWIPE_AHEAD", "1"));
            }
            if (PurchaseId != null)
            {
                xml.Root?.Add(new XElement("PURCHASE_ID", PurchaseId));
            }
            return xml;
        }
    }
}
