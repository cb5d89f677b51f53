/*
 * Builds XML request messages for a payment gateway, sends them through an XML-over-TCP client,
 * and turns the replies into result objects or report rows. PaywareProcessorInterface fills fixed
 * string templates with credentials from its config and escaped field values, parses the text into
 * an XmlDocument, and hands it to ISimpleXMLTCPClient.sendData. Payment replies are wrapped in
 * PaywareTransactionResult, while report replies are split into one PaywareReportDetail per child
 * element. PaywareTransaction is a property-based request builder whose credentials are filled in
 * by ProcessTransaction just before sending. The client's address and port are set once, in the
 * constructor, and all requests then share that client.
 */
using System;
using System.Collections.Generic;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Contracts;
using Galtefen.JSMS.Business.Mappers.DTO.v11;
using System.Windows.Forms;
using System.Xml;
using Galtefen.JSMS.Business.CreditCardProcessing.PayWare;
using NLog;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Helpers.Framework;

namespace Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Payware
{
    /// <summary>
    /// Every request method follows one path: fill a template with string.Format, then send it
    /// through ProcessTransaction (or sendData directly for reports). Template placeholders are
    /// matched by index, not by position, so element order in a template may differ from argument
    /// order.
    /// </summary>
    public class PaywareProcessorInterface : IPaywareProcessorInterface
    {
        /// <summary>
        /// Static, so one logger is shared by every instance of the class.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// May be null; the constructor only logs this. The credential properties below dereference
        /// it, so any request made without a config throws NullReferenceException.
        /// </summary>
        readonly paywareInterfaceConfig _config;
        readonly ISimpleXMLTCPClient _xmlTcpClient;

        /// <summary>
        /// Credentials are read from serverDetail on every access, not cached, so each request uses
        /// the config's current values.
        /// </summary>
        string CLIENTID { get { return _config.serverDetail.clientId; } }
        string USERNAME { get { return _config.serverDetail.userId; } }
        string PASSWORD { get { return _config.serverDetail.userPw; } }

        /// <summary>
        /// Reads the config from the system settings under "cci.paywareInterface". It then goes
        /// through the config-only constructor, which creates a real TCP client.
        /// </summary>
        public PaywareProcessorInterface(AppSession appSession)
            : this(appSession.settings.system.getSetting<paywareInterfaceConfig>("cci.paywareInterface"))
        {
        }
        /// <summary>
        /// Uses a new SimpleXMLTCPClient; the three-argument overload accepts any
        /// ISimpleXMLTCPClient instead.
        /// </summary>
        public PaywareProcessorInterface(paywareInterfaceConfig config) : this(config, new SimpleXMLTCPClient())
        {

        }

        /// <summary>
        /// Points the shared client at the configured server, so it must run before any request is
        /// sent.
        /// </summary>
        public PaywareProcessorInterface(paywareInterfaceConfig config, ISimpleXMLTCPClient xmlTcpClient)
        {
            _config = config;
            _logger.Trace("Initialized");
            // A null config is logged as a warning, not rejected, so construction still succeeds.
            if (_config == null)
                _logger.Warn("Null Config");
            _xmlTcpClient = xmlTcpClient;
            // With no config, serverAddress is left at whatever the client already holds.
            if (_config != null)
            {
                _xmlTcpClient.serverAddress = _config.serverDetail.ipAddress;
            }
            // The port defaults to 0. TryParse also writes 0 when it fails, so "9100" gives 9100,
            // while a null, empty or non-numeric port string gives 0.
            int tcpPort = 0;
            if (_config != null)
            {
                Int32.TryParse(_config.serverDetail.port, out tcpPort);
            }
            _xmlTcpClient.serverPort = tcpPort;
        }

        /// <summary>
        /// Asks the server for a detailed report of transactions between the two dates. It returns
        /// one DTO per child element of RESPONSE/REPORT_DETAIL.
        /// </summary>
        public List<CCReportDetailDTO> GetTransactions(DateTime _fromDate, DateTime _toDate)
        {
            string xmlString = @"<TRANSACTION>
                            <FUNCTION_TYPE>REPORT</FUNCTION_TYPE>
                            <COMMAND>DETAIL</COMMAND>
                            <CLIENT_ID>{0}</CLIENT_ID>
                            <USER_ID>{1}</USER_ID>
                            <USER_PW>{2}</USER_PW>
                            <START_DATE>{3}</START_DATE>
                            <END_DATE>{4}</END_DATE>   
                        </TRANSACTION>";
            // Only the date part is sent; the '.' in the custom format is a literal, so the time
            // of day in either argument is dropped.
            xmlString = string.Format(
                xmlString,
                CLIENTID,
                USERNAME,
                PASSWORD,
                _fromDate.ToString("yyyy.MM.dd"),
                _toDate.ToString("yyyy.MM.dd"));
            var xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlString);
            // Passes 2000 as the second sendData argument, where ProcessTransaction passes 0. The
            // XPath takes every child element of REPORT_DETAIL, so a reply with none yields an
            // empty list.
            var xnl = _xmlTcpClient.sendData(xmlDoc, 2000).SelectNodes("/RESPONSE/REPORT_DETAIL/*");
            List<CCReportDetailDTO> returnList = new List<CCReportDetailDTO>();
            foreach (XmlNode subnode in xnl)
            {
                // A row that fails to parse throws out of PaywareReportDetail, so one bad row
                // fails the whole call and no partial list is returned.
                returnList.Add(new PaywareReportDetail(subnode).asDTO());
            }
            return returnList;
        }

        public List<CCReportDetailDTO> GetTodaysTransactions()
        {
            // Uses the same local date for both bounds, so the report covers only the current day.
            return this.GetTransactions(DateTime.Now, DateTime.Now);
        }

        /// <summary>
        /// Credit sale from swiped track data. The amount is sent as given; {1:F2} with the
        /// invariant culture turns 12.5 into "12.50".
        /// </summary>
        public PaywareTransactionResult ProcessCreditCardSaleSwipe(string trackdata, decimal amount, string transactionnumber, string deviceModel, string deviceSerial, string cardholder)
        {
            string xmlString = @"<TRANSACTION>
                            <FUNCTION_TYPE>PAYMENT</FUNCTION_TYPE>
                            <COMMAND>SALE</COMMAND>
                            <PAYMENT_TYPE>CREDIT</PAYMENT_TYPE>
                            <TRACK_DATA>{0}</TRACK_DATA>
                            <TRANS_AMOUNT>{1:F2}</TRANS_AMOUNT>
                            <INVOICE>{2}</INVOICE>
                            <CLIENT_ID>{3}</CLIENT_ID>
                            <USER_ID>{4}</USER_ID>
                            <USER_PW>{5}</USER_PW>
                            <DEVTYPE>{6}</DEVTYPE>
                            <SERIAL_NUM>{7}</SERIAL_NUM>
                            <CARDHOLDER>{8}</CARDHOLDER>
                        </TRANSACTION>";
            // Free-text fields go through xmlText, while the cardholder goes through
            // formatCardholder. That path has no null check, so a null cardholder throws
            // NullReferenceException.
            xmlString = string.Format(System.Globalization.CultureInfo.InvariantCulture, xmlString, xmlText(trackdata), amount, xmlText(transactionnumber), CLIENTID, USERNAME, PASSWORD, xmlText(deviceModel), xmlText(deviceSerial), formatCardholder(cardholder));

            return this.ProcessTransaction(xmlString);
        }

        /// <summary>
        /// Debit sale from a swipe. It sends the key serial number and PIN block with a fixed
        /// PRESENT_FLAG of 3.
        /// </summary>
        public PaywareTransactionResult ProcessDebitCardSaleSwipe(string trackdata, string ksn, string pinblock, decimal amount,
            string transactionNumber, string deviceModel, string deviceSerial, string cardholder)
        {

            string xmlString = @"<TRANSACTION>
                            <FUNCTION_TYPE>PAYMENT</FUNCTION_TYPE>
                            <PAYMENT_TYPE>DEBIT</PAYMENT_TYPE>
                            <COMMAND>SALE</COMMAND>
                            <USER_ID>{4}</USER_ID>
                            <USER_PW>{5}</USER_PW>
                            <PRESENT_FLAG>3</PRESENT_FLAG>
                            <KEY_SERIAL_NUMBER>{6}</KEY_SERIAL_NUMBER>
                            <PIN_BLOCK>{7}</PIN_BLOCK>
                            <TRACK_DATA>{0}</TRACK_DATA>
                            <TRANS_AMOUNT>{1:F2}</TRANS_AMOUNT>
                            <INVOICE>{2}</INVOICE>
                            <CLIENT_ID>{3}</CLIENT_ID>
                            <DEVTYPE>{8}</DEVTYPE>
                            <SERIAL_NUM>{9}</SERIAL_NUM>
                            <CARDHOLDER>{10}</CARDHOLDER>
                        </TRANSACTION>";

            // Argument indexes: 6 is ksn, 7 is pinblock, 8 and 9 are the device model and serial,
            // and 10 is the cardholder, matching the out-of-order placeholders above.
            xmlString = string.Format(System.Globalization.CultureInfo.InvariantCulture, xmlString, xmlText(trackdata), amount, xmlText(transactionNumber), CLIENTID, USERNAME, PASSWORD, xmlText(ksn), xmlText(pinblock), xmlText(deviceModel), xmlText(deviceSerial), formatCardholder(cardholder));

            return ProcessTransaction(xmlString);
        }

        /// <summary>
        /// Refund to a keyed card number and expiry, with no track data.
        /// </summary>
        public PaywareTransactionResult ProcessCreditCardCreditManual(CreditCardHelper cc, decimal amount, string transactionId)
        {
            string xmlString = @"<TRANSACTION>
                            <FUNCTION_TYPE>PAYMENT</FUNCTION_TYPE>
                            <COMMAND>CREDIT</COMMAND>
                            <PAYMENT_TYPE>CREDIT</PAYMENT_TYPE>
                            <ACCT_NUM>{0}</ACCT_NUM>
                            <EXP_MONTH>{1}</EXP_MONTH>
                            <EXP_YEAR>{2}</EXP_YEAR>
                            <TRANS_AMOUNT>{3:F2}</TRANS_AMOUNT>
                            <INVOICE>{4}</INVOICE>
                            <CLIENT_ID>{5}</CLIENT_ID>
                            <USER_ID>{6}</USER_ID>
                            <USER_PW>{7}</USER_PW>
                           </TRANSACTION>";
            // The amount is negated before formatting, so passing 25 sends "-25.00", while an
            // already negative amount goes out positive.
            xmlString = string.Format(System.Globalization.CultureInfo.InvariantCulture, xmlString, xmlText(cc.ccNumber), xmlText(cc.ccExpMonth), xmlText(cc.ccExpYear), amount * -1, xmlText(transactionId), CLIENTID, USERNAME, PASSWORD);

            return this.ProcessTransaction(xmlString);
        }

        /// <summary>
        /// Refund from swiped track data. Like the manual refund, it negates the amount.
        /// </summary>
        public PaywareTransactionResult ProcessCreditCardCreditSwiped(string trackdata, decimal amount, string transactionnumber,
            string deviceModel, string deviceSerial, string cardholder)
        {
            string xmlString = @"<TRANSACTION>
                            <FUNCTION_TYPE>PAYMENT</FUNCTION_TYPE>
                            <COMMAND>CREDIT</COMMAND>
                            <PAYMENT_TYPE>CREDIT</PAYMENT_TYPE>
                            <TRACK_DATA>{0}</TRACK_DATA>
                            <TRANS_AMOUNT>{1:F2}</TRANS_AMOUNT>
                            <INVOICE>{2}</INVOICE>
                            <CLIENT_ID>{3}</CLIENT_ID>
                            <USER_ID>{4}</USER_ID>
                            <USER_PW>{5}</USER_PW>
                            <DEVTYPE>{6}</DEVTYPE>
                            <SERIAL_NUM>{7}</SERIAL_NUM>
                            <CARDHOLDER>{8}</CARDHOLDER>
                        </TRANSACTION>";
            // Passing 10.5 sends TRANS_AMOUNT "-10.50".
            xmlString = string.Format(System.Globalization.CultureInfo.InvariantCulture, xmlString, xmlText(trackdata), (amount * -1), xmlText(transactionnumber), CLIENTID, USERNAME, PASSWORD, xmlText(deviceModel), xmlText(deviceSerial), formatCardholder(cardholder));

            return ProcessTransaction(xmlString);
        }


        /// <summary>
        /// Keyed sale that also sends CVV2, the cardholder name, ZIP and street, which can be
        /// checked against the card's billing address.
        /// </summary>
        public PaywareTransactionResult ProcessCreditCardSaleManual(CreditCardHelper cc, decimal amount,
            string transactionId, string streetAddress, string zipCode, string customerName)
        {
            string xmlString = @"<TRANSACTION>
                            <FUNCTION_TYPE>PAYMENT</FUNCTION_TYPE>
                            <COMMAND>SALE</COMMAND>
                            <PAYMENT_TYPE>CREDIT</PAYMENT_TYPE>
                            <ACCT_NUM>{0}</ACCT_NUM>
                            <EXP_MONTH>{1}</EXP_MONTH>
                            <EXP_YEAR>{2}</EXP_YEAR>
                            <CVV2>{11}</CVV2>
                            <CARDHOLDER>{3}</CARDHOLDER>
                            <CUSTOMER_ZIP>{4}</CUSTOMER_ZIP>
                            <CUSTOMER_STREET>{5}</CUSTOMER_STREET>
                            <TRANS_AMOUNT>{6:F2}</TRANS_AMOUNT>
                            <INVOICE>{7}</INVOICE>
                            <CLIENT_ID>{8}</CLIENT_ID>
                            <USER_ID>{9}</USER_ID>
                            <USER_PW>{10}</USER_PW>
                           </TRANSACTION>";
            // The street is cut to its leading digit run first: "123 Main St" becomes "123". CVV2
            // is argument 11, the last one, even though its element appears early in the template.
            xmlString = string.Format(
                System.Globalization.CultureInfo.InvariantCulture,
                xmlString, xmlText(cc.ccNumber), xmlText(cc.ccExpMonth), xmlText(cc.ccExpYear), xmlText(customerName), xmlText(zipCode), xmlText(LeadingDigits(streetAddress)), amount, xmlText(transactionId), CLIENTID, USERNAME, PASSWORD, xmlText(cc.ccCVV2));

            return ProcessTransaction(xmlString);
        }

        /// <summary>
        /// Voids an earlier transaction identified only by its TROUTD. No amount or card data goes
        /// into the message.
        /// </summary>
        public PaywareTransactionResult ProcessCreditCardVoidSale(CreditCard cc, string TroutD)
        {
            string xmlString = @"<TRANSACTION>
                            <FUNCTION_TYPE>PAYMENT</FUNCTION_TYPE>
                            <COMMAND>VOID</COMMAND>
                            <PAYMENT_TYPE>CREDIT</PAYMENT_TYPE>
                            <TROUTD>{0}</TROUTD>
                            <CLIENT_ID>{1}</CLIENT_ID>
                            <USER_ID>{2}</USER_ID>
                            <USER_PW>{3}</USER_PW>
                            </TRANSACTION>";
            xmlString = string.Format(xmlString, xmlText(TroutD), CLIENTID, USERNAME, PASSWORD);
            return ProcessTransaction(xmlString);
        }

        /// <summary>
        /// Pre-authorization that sends both the account number and the track data along with the
        /// presence flag. Null card fields become empty elements through xmlText.
        /// </summary>
        public PaywareTransactionResult ProcessCreditCardPreAuthorization(CreditCard cc,
            CreditCardPresence ccp, string trackdata, decimal amount, string transId)
        {
            string xmlString = @"<TRANSACTION>
                            <CLIENT_ID>{0}</CLIENT_ID>
                            <USER_ID>{1}</USER_ID>
                            <USER_PW>{2}</USER_PW>
                            <FUNCTION_TYPE>PAYMENT</FUNCTION_TYPE>
                            <COMMAND>PRE_AUTH</COMMAND>
                            <PAYMENT_TYPE>CREDIT</PAYMENT_TYPE>
                            <ACCT_NUM>{3}</ACCT_NUM>
                            <PRESENT_FLAG>{4}</PRESENT_FLAG>
                            <TRACK_DATA>{5}</TRACK_DATA>
                            <EXP_MONTH>{6}</EXP_MONTH>
                            <EXP_YEAR>{7}</EXP_YEAR>
                            <TRANS_AMOUNT>{8}</TRANS_AMOUNT>
                            <INVOICE>{9}</INVOICE>
                            </TRANSACTION>";
            // The amount uses F2 with the invariant culture, like the other requests. The
            // presence value is sent as its enum name.
            xmlString = string.Format(xmlString, CLIENTID, USERNAME, PASSWORD,
                xmlText(cc.Number), xmlText(ccp.ToString()), xmlText(trackdata), xmlText(cc.ExpirationMonth),
                xmlText(cc.ExpirationYear), amount.ToString("F2", System.Globalization.CultureInfo.InvariantCulture), xmlText(transId));

            return ProcessTransaction(xmlString);
        }

        /// <summary>
        /// Completes an earlier pre-authorization, referenced by its TROUTD, with no amount in the
        /// request.
        /// </summary>
        public PaywareTransactionResult ProcessCreditCardPreAuthorizationCompletion(string Troutd)
        {
            string xmlString = @"<TRANSACTION>
                            <CLIENT_ID>{0}</CLIENT_ID>
                            <USER_ID>{1}</USER_ID>
                            <USER_PW>{2}</USER_PW>
                            <FUNCTION_TYPE>PAYMENT</FUNCTION_TYPE>
                            <COMMAND>COMPLETION</COMMAND>
                            <PAYMENT_TYPE>CREDIT</PAYMENT_TYPE>
                            <TROUTD>{3}</TROUTD>
                            </TRANSACTION>";
            xmlString = string.Format(xmlString, CLIENTID, USERNAME, PASSWORD, xmlText(Troutd));

            return ProcessTransaction(xmlString);
        }

        /// <summary>
        /// Refunds the earlier transaction with a CREDIT request that names it by its TROUTD.
        /// </summary>
        public PaywareTransactionResult ProcessCreditCardReturn(string Troutd)
        {
            string xmlString = @"<TRANSACTION>
                            <CLIENT_ID>{0}</CLIENT_ID>
                            <USER_ID>{1}</USER_ID>
                            <USER_PW>{2}</USER_PW>
                            <FUNCTION_TYPE>PAYMENT</FUNCTION_TYPE>
                            <COMMAND>CREDIT</COMMAND>
                            <PAYMENT_TYPE>CREDIT</PAYMENT_TYPE>
                            <TROUTD>{3}</TROUTD>
                            </TRANSACTION>";
            xmlString = string.Format(xmlString, CLIENTID, USERNAME, PASSWORD, xmlText(Troutd));

            return ProcessTransaction(xmlString);
        }

        /// <summary>
        /// Asks the server to settle the current credit batch; the request carries only
        /// credentials.
        /// </summary>
        public PaywareTransactionResult BatchSettlement()
        {
            string xmlString = @"<TRANSACTION>
                            <FUNCTION_TYPE>BATCH</FUNCTION_TYPE>
                            <COMMAND>SETTLE</COMMAND>
                            <PAYMENT_TYPE>CREDIT</PAYMENT_TYPE>
                            <CLIENT_ID>{0}</CLIENT_ID>
                            <USER_ID>{1}</USER_ID>
                            <USER_PW>{2}</USER_PW>
                            </TRANSACTION>";
            xmlString = string.Format(xmlString, CLIENTID, USERNAME, PASSWORD);
            return ProcessTransaction(xmlString);
        }

        /// <summary>
        /// Writes the configured credentials into the caller's object, replacing any values it
        /// held, so the object keeps them after the call.
        /// </summary>
        public PaywareTransactionResult ProcessTransaction(PaywareTransaction pt)
        {
            pt.clientId = CLIENTID;
            pt.userPassword = PASSWORD;
            pt.userId = USERNAME;
            return ProcessTransaction(pt.getXmlString());
        }

        /// <summary>
        /// LoadXml throws XmlException if the text is not well-formed. This is why field values are
        /// escaped before they are formatted into the templates. The reply document is passed
        /// straight into PaywareTransactionResult.
        /// </summary>
        public PaywareTransactionResult ProcessTransaction(string xml)
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xml);
            return new PaywareTransactionResult(_xmlTcpClient.sendData(xdoc, 0));
        }

        /// <summary>
        /// Shows the admin form modally, blocking the caller until it closes; the using block
        /// disposes the form afterwards.
        /// </summary>
        public void ShowAdminDialog()
        {
            using (AdminScreen admin = new AdminScreen())
            {
                admin.ShowDialog();
            }
        }

        /// <summary>
        /// Unlike xmlText, this has no null check, because it calls encodeXml directly.
        /// </summary>
        private string formatCardholder(string s)
        {
            return encodeXml(s);
        }

        /// <summary>
        /// Accepts any object so enum values and other types are escaped via ToString. Null stays
        /// null, which string.Format renders as an empty string, giving an empty element.
        /// </summary>
        private string xmlText(object value)
        {
            return value == null ? null : encodeXml(value.ToString());
        }

        /// <summary>
        /// "&amp;" must be replaced first; otherwise the '&amp;' inside the entities added later
        /// would be escaped again, and "&lt;" would become "&amp;amp;lt;".
        /// </summary>
        private string encodeXml(string s)
        {
            return s.Replace("&", "&amp;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;")
                .Replace("\"", "&quot;")
                .Replace("'", "&apos;");
        }

        /// <summary>
        /// Returns the first run of digits and spaces in the value, with spaces removed. Null,
        /// blank or digit-free input gives "".
        /// </summary>
        public string LeadingDigits(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return "";
            }
            // \D* skips every leading non-digit, and the group then captures digits and whitespace
            // up to the first other character. "Apt 4B" yields "4", and "12 34 Oak" yields "12 34
            // ".
            var reg = new System.Text.RegularExpressions.Regex(@"\D*([\d\s]+).*");
            if (reg.IsMatch(value))
            {
                // Only plain spaces are stripped from the captured run, so "12 34 " becomes
                // "1234".
                return reg.Match(value).Groups[1].Value.Replace(" ", "");
            }
            return "";
        }
    }

    /// <summary>
    /// One row of a detail report, read from its XML element when constructed.
    /// </summary>
    public class PaywareReportDetail
    {
        /// <summary>
        /// Set at the start of fromXml so that getNode can query the current row.
        /// </summary>
        XmlNode _node;

        public DateTime time { get; set; }
        public string reference { get; set; }
        public string accountNumber { get; set; }
        public decimal amount { get; set; }
        public string cardHolder { get; set; }
        public string troutd { get; set; }
        public string command { get; set; }
        public string status_code { get; set; }
        public string auth_code { get; set; }
        public string invoice { get; set; }
        public string statusDescription { get; set; }
        public string paymentType { get; set; }
        public string paymentMedia { get; set; }

        public PaywareReportDetail(XmlNode node)
        {
            fromXml(node);
        }

        /// <summary>
        /// Looks up a child element by XPath relative to the row. A missing element gives null, not
        /// an empty string.
        /// </summary>
        string getNode(string nodeName)
        {
            var n = _node.SelectSingleNode(nodeName);
            if (n == null)
                return null;
            return n.InnerText;
        }

        /// <summary>
        /// Public, so a row can be reloaded from another node; each call overwrites every field it
        /// reads.
        /// </summary>
        public void fromXml(XmlNode node)
        {
            _node = node;
            string time = getNode("TRANS_TIME");
            string date = getNode("TRANS_DATE");
            // The date and time are joined with a space and parsed in the current culture. If both
            // are missing, the text is " ", and Parse throws FormatException.
            this.time = DateTime.Parse(date + " " + time);
            reference = getNode("REFERENCE");
            accountNumber = getNode("ACCT_NUM");
            invoice = getNode("INVOICE");
            string amountS = getNode("TRANS_AMOUNT");
            // A missing TRANS_AMOUNT makes Parse throw. An amount with no '.' is read as cents:
            // "1250" becomes 12.50 and "12" becomes 0.12, while "12.50" stays 12.50.
            amount = decimal.Parse(amountS, System.Globalization.CultureInfo.InvariantCulture);
            if (!amountS.Contains("."))
            {
                amount = amount / 100;
            }
            cardHolder = getNode("CARDHOLDER");
            troutd = getNode("TROUTD");
            command = getNode("COMMAND");
            // STATUS_CODE must be present, because the switch below calls Trim on it.
            status_code = getNode("STATUS_CODE");

            auth_code = getNode("AUTH_CODE");
            paymentMedia = getNode("PAYMENT_MEDIA");
            paymentType = getNode("PAYMENT_TYPE");


            // 2 	Settled
            // 4 	Captured
            // 5 	Approved
            // 6 	Declined
            // 7 	Voided
            // 10 	Completed
            // 16 	Part. Completed
            // 17 	Tip Modified
            // 93 	Invalid CC#
            // 97 	Invalid Exp Date
            // 1010 	Invalid Amount
            switch (status_code.Trim())
            {
                // Codes are compared after trimming. The negative codes, 0 and 3100 have texts
                // too, and both "0" and any unlisted code map to "Unknown".
                case "-2":
                    statusDescription = "XML Format Incorrect";
                    break;
                case "-1":
                    statusDescription = "Success";
                    break;
                case "0":
                    statusDescription = "Unknown";
                    break;
                case "2":
                    statusDescription = "Settled";
                    break;
                case "4":
                    statusDescription = "Captured";
                    break;
                case "5":
                    statusDescription = "Approved";
                    break;
                case "6":
                    statusDescription = "Declined";
                    break;
                case "7":
                    statusDescription = "Voided";
                    break;
                case "10":
                    statusDescription = "Completed";
                    break;
                case "16":
                    statusDescription = "Part.Completed";
                    break;
                case "17":
                    statusDescription = "Tip Modified";
                    break;
                case "93":
                    statusDescription = "Invalid CC#";
                    break;
                case "97":
                    statusDescription = "Invalid ExpDate";
                    break;
                case "1010":
                    statusDescription = "Invalid Amount";
                    break;
                case "3100":
                    statusDescription = "Incorrect USER_ID";
                    break;
                default:
                    statusDescription = "Unknown";
                    break;
            }
        }
    }

    /// <summary>
    /// Request builder whose getXmlString output omits every empty field.
    /// ProcessTransaction(PaywareTransaction) fills in the three credential properties before it is
    /// called.
    /// </summary>
    public class PaywareTransaction
    {
        /// <summary>
        /// Sale is the first member and so the default, which means an unset commandType sends
        /// SALE.
        /// </summary>
        public enum CommandTypes
        {
            Sale, Credit
        }
        public string clientId { get; set; }
        public string userId { get; set; }
        public string userPassword { get; set; }
        public CommandTypes commandType { get; set; }
        /// <summary>
        /// Sale and Credit have tag values. Any other value gives an empty string, and getXml then
        /// leaves out the COMMAND element entirely.
        /// </summary>
        string commandTypeAsString { get { if (commandType == CommandTypes.Sale) return "SALE"; if (commandType == CommandTypes.Credit) return "CREDIT"; return ""; } }
        public string trackData { get; set; }
        /// <summary>
        /// Always emitted, because its formatted text is never empty: 0 becomes "0.00". It is sent
        /// with the sign it holds.
        /// </summary>
        public decimal transactionAmount { get; set; }
        public string invoiceNumber { get; set; }
        public string accountNumber { get; set; }
        public string expMonth { get; set; }
        public string expYear { get; set; }
        public string cvv2 { get; set; }
        public string cardHolder { get; set; }
        public string customerZip { get; set; }
        public string customerStreet { get; set; }

        /// <summary>
        /// Emits elements in a fixed order with FUNCTION_TYPE always PAYMENT and PAYMENT_TYPE
        /// always CREDIT. Null or empty properties are skipped, and each element is followed by a
        /// newline.
        /// </summary>
        public string getXmlString()
        {
            var s = "";
            s += getXml("FUNCTION_TYPE", "PAYMENT");
            s += getXml("COMMAND", commandTypeAsString);
            s += getXml("PAYMENT_TYPE", "CREDIT");
            s += getXml("TRACK_DATA", trackData);
            // F2 with the invariant culture adds no group separators, so 1234.5 becomes "1234.50".
            s += getXml("TRANS_AMOUNT", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", transactionAmount));
            s += getXml("INVOICE", invoiceNumber);
            s += getXml("ACCT_NUM", accountNumber);
            s += getXml("EXP_MONTH", expMonth);
            s += getXml("EXP_YEAR", expYear);
            s += getXml("CVV2", cvv2);
            s += getXml("CARDHOLDER", cardHolder);
            s += getXml("CUSTOMER_ZIP", customerZip);
            s += getXml("CUSTOMER_STREET", customerStreet);
            s += getXml("CLIENT_ID", clientId);
            s += getXml("USER_ID", userId);
            s += getXml("USER_PW", userPassword);
            // Wraps the elements in a TRANSACTION root with no XML declaration, the same shape as
            // the string templates.
            return string.Format("<TRANSACTION>{0}</TRANSACTION>", s);
        }

        /// <summary>
        /// Copies only the account number, expiry and CVV2. Track data, amount and the other fields
        /// stay as they were.
        /// </summary>
        public void setFromCcHelper(CreditCardHelper cci)
        {
            accountNumber = cci.ccNumber;
            expMonth = cci.ccExpMonth;
            expYear = cci.ccExpYear;
            cvv2 = cci.ccCVV2;
        }

        /// <summary>
        /// SecurityElement.Escape replaces &amp;, &lt;, &gt;, " and ' with entities. Null or empty
        /// data returns "", so that tag is omitted from the message.
        /// </summary>
        string getXml(string tag, string data)
        {
            if (!string.IsNullOrEmpty(data))
                return string.Format("<{0}>{1}</{0}>\n", tag, System.Security.SecurityElement.Escape(data));
            return "";
        }
    }
}
