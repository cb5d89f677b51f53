
/*
 * Sends two fixed Payware credit SALE transactions and returns the processor's reply for each.
 * Each method builds its own SimpleXMLTCPClient, points it at a fixed host and port, parses an
 * inline XML TRANSACTION string into an XmlDocument, sends it with sendData and wraps the raw
 * response in a PaywareTransactionResult. The two methods differ only in how the card is described
 * in the request.
 */
namespace Galtefen.CYDETIA.Business.CreditCardProcessing
{
    using System.Xml;
    using System.Data.SqlClient;
    using NLog;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security;
    using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Payware;

    public class PaywarePCTests : SimpleXMLTCPClient
    {

       
                /// <summary>
                /// Keyed-entry variant: the card is given by account number, expiry month and year
                /// and cardholder name, with customer street and ZIP fields and three COL_ fields
                /// sent alongside the amount and invoice.
                /// </summary>
                public Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Payware.PaywareTransactionResult CreditCardSaleManual()
		        {
                    SimpleXMLTCPClient simpleXMLTCPClient = new SimpleXMLTCPClient();

                    // Host and port are written into each method separately, so pointing the tests
                    // at another server means editing both methods.
                    simpleXMLTCPClient.serverAddress = "192.168.15.28";
                    simpleXMLTCPClient.serverPort = 5000;

                    string xmlString =
                            @"<TRANSACTION>
                            <FUNCTION_TYPE>PAYMENT</FUNCTION_TYPE>
                            <COMMAND>SALE</COMMAND>
                            <PAYMENT_TYPE>CREDIT</PAYMENT_TYPE>
                            <ACCT_NUM>5439750001500206</ACCT_NUM>
                            <EXP_MONTH>12</EXP_MONTH>
                            <EXP_YEAR>10</EXP_YEAR>
                            <CARDHOLDER>John Doe</CARDHOLDER>
                            <CUSTOMER_ZIP>85284</CUSTOMER_ZIP>
                            <CUSTOMER_STREET>8320 Main Street</CUSTOMER_STREET>
                            <TRANS_AMOUNT>1.00</TRANS_AMOUNT>
                            <INVOICE>123456789012345</INVOICE>
                            <COL_1>CSR Number: 0345</COL_1>
                            <COL_2>CSR Shift: 2</COL_2>
                            <COL_3>Admin: Bob</COL_3>
                            <CLIENT_ID>CLIENT_ID_PLACEHOLDER</CLIENT_ID>
                            <USER_ID>testuser</USER_ID>
                            <USER_PW>PASSWORD_PLACEHOLDER</USER_PW>
                           </TRANSACTION>";;

                    XmlDocument doc = new XmlDocument();

                    // LoadXml throws an XmlException if the literal is no longer well-formed XML,
                    // so a bad edit to the request text fails here before anything is sent.
                    doc.LoadXml(xmlString);
                
 

                    // The response is handed unchanged to the PaywareTransactionResult
                    // constructor; this method does no inspection of its own.
                    var response=simpleXMLTCPClient.sendData(doc,0);

                    return new PaywareTransactionResult(response);

                }

       /// <summary>
       /// Swiped variant: the request carries a TRACK_DATA element in place of the keyed account,
       /// expiry, cardholder and address fields and has no COL_ fields; amount, invoice and login
       /// fields match the keyed request.
       /// </summary>
       public Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Payware.PaywareTransactionResult CreditCardSaleStripe()
		        {
                    SimpleXMLTCPClient simpleXMLTCPClient = new SimpleXMLTCPClient();

                    simpleXMLTCPClient.serverAddress = "192.168.15.28";
                    simpleXMLTCPClient.serverPort = 5000;

                    string xmlString =
                            @"<TRANSACTION>
                            <FUNCTION_TYPE>PAYMENT</FUNCTION_TYPE>
                            <COMMAND>SALE</COMMAND>
                            <PAYMENT_TYPE>CREDIT</PAYMENT_TYPE>
                            <TRACK_DATA>%B5424180279791765^VERIFONE TEST 1^10121011000 1111A123456789012? ;5424180279791765=10121011000001234567?</TRACK_DATA>
                            <TRANS_AMOUNT>1.00</TRANS_AMOUNT>
                            <INVOICE>123456789012345</INVOICE>
                            <CLIENT_ID>CLIENT_ID_PLACEHOLDER</CLIENT_ID>
                            <USER_ID>testuser</USER_ID>
                            <USER_PW>PASSWORD_PLACEHOLDER</USER_PW>
                           </TRANSACTION>";;

                    XmlDocument doc = new XmlDocument();

                    doc.LoadXml(xmlString);
 

                    var response=simpleXMLTCPClient.sendData(doc,0);

                    return new PaywareTransactionResult(response);

                }
    }
}
