/*
 * Builds the XML request for a transaction search report. AsXDocument takes the TRANSACTION header
 * from the base class and then appends, in order, the output options, a RESPONSEFIELDS list naming
 * the columns each record should carry, and SEARCHFIELDS with the optional date bounds. The portal
 * command interface fills in the credentials before calling AsXDocument and reads the reply as a
 * TransactionSearchResponse, whose record properties look up the same element names listed here.
 */
using System;
using System.Globalization;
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
    public class TransactionSearchReportCommand : PortalCommand
    {
        /// <summary>
        /// Either bound may be null, in which case its element is left out of SEARCHFIELDS rather
        /// than sent empty.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Defaults to 1000, and the value is sent unchanged, with no range check here.
        /// </summary>
        public int MaxNumRecordsReturned { get; set; } = 1000;

        public TransactionSearchReportCommand()
        {
            FunctionType = "REPORT";
            Command = "TRANSEARCH";
        }

        public override XDocument AsXDocument()
        {
            var req = base.AsXDocument();


            req.Root?.Add(new XElement("MAX_NUM_RECORDS_RETURNED", MaxNumRecordsReturned.ToString("D")));
            req.Root?.Add(new XElement("FORMAT", "xml"));
            // Passing an empty string makes LINQ to XML write <DELIMITER></DELIMITER> rather than
            // a self-closing tag, matching the sample above.
            req.Root?.Add(new XElement("DELIMITER", ""));
            req.Root?.Add(new XElement("RETURN_FLD_HDRS", "1"));

            // Each child is an empty placeholder, written self-closing, whose name selects a
            // column. TRANS_AMOUNT, TRANS_DATE and TRANS_TIME feed TransactionAmount and
            // TransactionDate on the record class, and a record property whose element is absent
            // from the reply returns null.
            req.Root?.Add(new XElement("RESPONSEFIELDS",
                new XElement("INTRN_SEQ_NUM"),
                new XElement("PROCESSOR_ID"),
                new XElement("BATCH_SEQ_NUM"),
                new XElement("TRANS_SEQ_NUM"),
                new XElement("INVOICE"),
                new XElement("COMMAND"),
                new XElement("ACCT_NUM"),
                new XElement("EXP_MONTH"),
                new XElement("EXP_YEAR"),
                new XElement("CARDHOLDER"),
                new XElement("TRANS_AMOUNT"),
                new XElement("TRANS_DATE"),
                new XElement("TRANS_TIME"),
                new XElement("ORIG_SEQ_NUM"),
                new XElement("STATUS_CODE"),
                new XElement("TROUTD"),
                new XElement("CTROUTD"),
                new XElement("PAYMENT_TYPE"),
                new XElement("PAYMENT_MEDIA"),
                new XElement("RESULT_CODE"),
                new XElement("TRACE_CODE"),
                new XElement("AVS_CODE"),
                new XElement("CVV2_CODE"),
                new XElement("USERID"),
                new XElement("RESPONSE_REFERENCE"),
                new XElement("R_AUTH_CODE"),
                new XElement("AUTH_CODE"),
                new XElement("REFERENCE")
            ));

            // Always appended, even when empty, so the request built here ends with SEARCHFIELDS.
            var sfield = new XElement("SEARCHFIELDS");

            if (StartDate.HasValue)
            {
                // The invariant culture with an explicit pattern keeps the output as a four-digit
                // year, a two-digit month and a two-digit day separated by periods on any machine
                // culture.
                sfield.Add(new XElement("START_TRANS_DATE", StartDate.Value.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture)));
            }
            if (EndDate.HasValue)
            {
                sfield.Add(new XElement("END_TRANS_DATE", EndDate.Value.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture)));
            }

            req.Root?.Add(sfield);

            return req;
        }
    }
}
