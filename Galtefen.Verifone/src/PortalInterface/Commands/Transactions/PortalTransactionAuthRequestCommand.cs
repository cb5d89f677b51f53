/*
 * Builds the XML request for a PRE_AUTH payment. AsXDocument adds the payment fields after the
 * base TRANSACTION header in a fixed order. Payment type, amount and account number are always
 * written, and each customer, card and invoice field is written only when it is not null. The
 * partial-authorization flag comes next, then the reference TROUTD when set. The portal command
 * interface stamps the credentials on it and reads the reply as a plain PortalResponse.
 */
using System.Globalization;
using System.Xml.Linq;

namespace Galtefen.Verifone.PortalInterface.Commands.Transactions
{
    /* 
    <TRANSACTION>
      <CLIENT_ID>YOUR_CLIENT_ID</CLIENT_ID>
      <SERIAL_NUM>YOUR_SERIAL_NUM</SERIAL_NUM>
      <DEVTYPE>POSAPP</DEVTYPE>
      <DEVICEKEY>YOUR_DEVICE_KEY</DEVICEKEY>
      <COMMAND>PRE_AUTH</COMMAND>  
      <FUNCTION_TYPE>PAYMENT</FUNCTION_TYPE>
      <PAYMENT_TYPE>CREDIT</PAYMENT_TYPE>
      <TRANS_AMOUNT>0.00</TRANS_AMOUNT>
      <ACCT_NUM></ACCT_NUM>        
      <CUSTOMER_STREET></CUSTOMER_STREET>
      <CUSTOMER_ZIP></CUSTOMER_ZIP>
      <CUSTOMER_CITY></CUSTOMER_CITY>
      <CUSTOMER_FIRSTNAME></CUSTOMER_FIRSTNAME>
      <CUSTOMER_LASTNAME></CUSTOMER_LASTNAME>
      <CUSTOMER_STATE></CUSTOMER_STATE>
      <EXP_MONTH></EXP_MONTH>
      <EXP_YEAR></EXP_YEAR>
      <INVOICE></INVOICE>
      <CVV2></CVV2>
	  <PRESENT_FLAG></PRESENT_FLAG>
	  <TRACK_DATA></TRACK_DATA>
      <REF_TROUTD></REF_TROUTD>        
    </TRANSACTION>
    */

    public class PortalTransactionAuthRequestCommand : PortalCommand
    {
        /// <summary>
        /// Command and FunctionType stay settable, so a caller can change either after
        /// construction, and the values written are whatever they hold when AsXDocument runs.
        /// </summary>
        public PortalTransactionAuthRequestCommand()
        {
            FunctionType = "PAYMENT";
            Command = "PRE_AUTH";
        }

        /// <summary>
        /// Always emitted, and a null value yields an empty PAYMENT_TYPE element because LINQ to
        /// XML ignores null content.
        /// </summary>
        public string PaymentType { get; set; }
        public decimal TransactionAmount { get; set; }
        public string AcctNum { get; set; }
        public string CustomerStreet { get; set; }
        public string CustomerZip { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerState { get; set; }
        public string ExpMonth { get; set; }
        public string ExpYear { get; set; }
        public string Invoice { get; set; }
        public string CVV2 { get; set; }
        public string PresentFlag { get; set; }
        public string TrackData { get; set; }
        public string RefTroutD { get; set; }

        /// <summary>
        /// 1 = Partial Authorizations enabled
        /// 0 = Partial Authorizations disabled (Default)
        /// </summary>
        public bool PartialAuth { get; set; }

        /// <summary>
        /// Each element is appended to the root returned by the base method, so the header always
        /// comes before the payment fields.
        /// </summary>
        public override XDocument AsXDocument()
        {
            var req = base.AsXDocument();

            req.Root?.Add(new XElement("PAYMENT_TYPE", PaymentType));
            // The amount always has two decimals, e.g. 12.5 becomes "12.50", rounded when there
            // are more digits. It always uses a period as the decimal separator.
            req.Root?.Add(new XElement("TRANS_AMOUNT", TransactionAmount.ToString("F2", CultureInfo.InvariantCulture)));
            // ACCT_NUM is written even when AcctNum is null, giving an empty element. The network
            // layer masks its value as *** in trace logs, along with CVV2, TRACK_DATA, EXP_MONTH
            // and EXP_YEAR.
            req.Root?.Add(new XElement("ACCT_NUM", AcctNum));
            
            // This is a null check, not an emptiness check: an empty string still produces an
            // empty element while null omits it, and the same holds for each optional field below.
            if (CustomerStreet != null)
            {
                req.Root?.Add(new XElement("CUSTOMER_STREET", CustomerStreet));
            }
            if (CustomerZip != null)
            {
                req.Root?.Add(new XElement("CUSTOMER_ZIP", CustomerZip));
            }
            if (CustomerCity != null)
            {
                req.Root?.Add(new XElement("CUSTOMER_CITY", CustomerCity));
            }
            if (CustomerFirstName != null)
            {
                req.Root?.Add(new XElement("CUSTOMER_FIRSTNAME", CustomerFirstName));
            }
            if (CustomerLastName != null)
            {
                req.Root?.Add(new XElement("CUSTOMER_LASTNAME", CustomerLastName));
            }
            if (CustomerState != null)
            {
                req.Root?.Add(new XElement("CUSTOMER_STATE", CustomerState));
            }
            if (ExpMonth != null)
            {
                req.Root?.Add(new XElement("EXP_MONTH", ExpMonth));
            }
            if (ExpYear != null)
            {
                req.Root?.Add(new XElement("EXP_YEAR", ExpYear));
            }
            if (Invoice != null)
            {
                req.Root?.Add(new XElement("INVOICE", Invoice));
            }
            if (CVV2 != null)
            {
                req.Root?.Add(new XElement("CVV2", CVV2));
            }
            if (PresentFlag != null)
            {
                req.Root?.Add(new XElement("PRESENT_FLAG", PresentFlag));
            }
            if (TrackData != null)
            {
                req.Root?.Add(new XElement("TRACK_DATA", TrackData));
            }

            // Always sent: the default false yields "0" and true yields "1".
            req.Root?.Add(new XElement("PARTIAL_AUTH", (PartialAuth ? "1" : "0")));

            // Written last, after PARTIAL_AUTH, and only when set.
            if (RefTroutD != null)
            {
                req.Root?.Add(new XElement("REF_TROUTD", RefTroutD));
            }

            return req;
        }
    }
}
