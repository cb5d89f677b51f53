using System.Xml.Linq;

namespace Galtefen.Verifone.PortalInterface.Commands
{
    /*
    <TRANSACTION>
      <CLIENT_ID>YOUR_CLIENT_ID</CLIENT_ID>
      <SERIAL_NUM>YOUR_SERIAL_NUM</SERIAL_NUM>
      <DEVTYPE>POSAPP</DEVTYPE>
      <DEVICEKEY>YOUR_DEVICE_KEY</DEVICEKEY>
      <COMMAND>TRANSEARCH</COMMAND>
      <FUNCTION_TYPE>REPORT</FUNCTION_TYPE>
      <!-- Example START_TRANS_DATE and END_TRANS_DATE are below the start date and above the end date.  Format in yyyy.mm.dd -->
      <MAX_NUM_RECORDS_RETURNED>2500</MAX_NUM_RECORDS_RETURNED>
      <FORMAT>xml</FORMAT>
      <DELIMITER></DELIMITER>
      <RETURN_FLD_HDRS>1</RETURN_FLD_HDRS>
      <RESPONSEFIELDS>
        <INTRN_SEQ_NUM></INTRN_SEQ_NUM>
        <PROCESSOR_ID></PROCESSOR_ID>
        <BATCH_SEQ_NUM></BATCH_SEQ_NUM>
        <TRANS_SEQ_NUM></TRANS_SEQ_NUM>
        <INVOICE></INVOICE>
        <COMMAND></COMMAND>
        <ACCT_NUM></ACCT_NUM>
        <EXP_MONTH></EXP_MONTH>
        <EXP_YEAR></EXP_YEAR>
        <CARDHOLDER></CARDHOLDER>
        <TRANS_AMOUNT></TRANS_AMOUNT>
        <TRANS_DATE></TRANS_DATE>
        <TRANS_TIME></TRANS_TIME>
        <ORIG_SEQ_NUM></ORIG_SEQ_NUM>
        <STATUS_CODE></STATUS_CODE>
        <TROUTD></TROUTD>
        <CTROUTD></CTROUTD>
        <PAYMENT_TYPE></PAYMENT_TYPE>
        <PAYMENT_MEDIA></PAYMENT_MEDIA>
        <RESULT_CODE></RESULT_CODE>
        <TRACE_CODE></TRACE_CODE>
        <AVS_CODE></AVS_CODE>
        <CVV2_CODE></CVV2_CODE>
        <USERID></USERID>
        <RESPONSE_REFERENCE></RESPONSE_REFERENCE>
        <R_AUTH_CODE></R_AUTH_CODE>
        <AUTH_CODE></AUTH_CODE>
        <REFERENCE></REFERENCE>
      </RESPONSEFIELDS>
      <SEARCHFIELDS>          
        <START_TRANS_DATE>2016.07.12</START_TRANS_DATE>
        <END_TRANS_DATE>2016.7.12</END_TRANS_DATE>
      </SEARCHFIELDS>
    </TRANSACTION>
    */
    public class PortalCommand
    {
        /// <summary>
        /// Header fields shared by every request. ClientId, SerialNumber and DeviceKey are
        /// overwritten from the settings when the command is sent.
        /// </summary>
        public string ClientId { get; set; }
        public string SerialNumber { get; set; }
        public string DeviceKey { get; set; }
        public string Command { get; set; }
        public string FunctionType { get; set; }
        public string DeviceType { get; set; } = "POSAPP";

        /// <summary>
        /// Builds the TRANSACTION root with the six header elements in a fixed order; subclasses
        /// append their own elements after them. A null property gives an empty element; the
        /// element is still written.
        /// </summary>
        public virtual XDocument AsXDocument()
        {
            var doc = new XDocument();
            doc.Add(new XElement("TRANSACTION"));
            doc.Root?.Add(new XElement("CLIENT_ID", ClientId));
            doc.Root?.Add(new XElement("SERIAL_NUM", SerialNumber));
            doc.Root?.Add(new XElement("DEVTYPE", DeviceType));
            doc.Root?.Add(new XElement("DEVICEKEY", DeviceKey));
            doc.Root?.Add(new XElement("COMMAND", Command));
            doc.Root?.Add(new XElement("FUNCTION_TYPE", FunctionType));

            return doc;
        }
    }
}
