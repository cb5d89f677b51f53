/*
 * Builds the XML request for a daily summary report: the base TRANSACTION header, fixed output
 * options, six requested response columns and an optional date range. The portal command interface
 * stamps the credentials on it and sends it.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

namespace Galtefen.Verifone.PortalInterface.Commands
{
    public class DailySummaryReportCommand : PortalCommand
    {
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Written with the "D" format, a plain integer without group separators, so 1000 is sent
        /// as 1000.
        /// </summary>
        public int MaxNumRecordsReturned { get; set; } = 1000;

        public DailySummaryReportCommand()
        {
            FunctionType = "REPORT";
            Command = "DAYSUMMARY";
        }

        public override XDocument AsXDocument()
        {
            var req = base.AsXDocument();


            req.Root?.Add(new XElement("MAX_NUM_RECORDS_RETURNED", MaxNumRecordsReturned.ToString("D")));
            req.Root?.Add(new XElement("FORMAT", "xml"));
            req.Root?.Add(new XElement("DELIMITER", ""));
            req.Root?.Add(new XElement("RETURN_FLD_HDRS", "1"));

            req.Root?.Add(new XElement("RESPONSEFIELDS",
                new XElement("COMMAND"),
                new XElement("TRANS_AMOUNT"),
                new XElement("TROUTD"),
                new XElement("PAYMENT_TYPE"),
                new XElement("CASHBACK_AMNT"),
                new XElement("TIP_AMOUNT")
            ));

            // SEARCHFIELDS is always added, and it is an empty element when both dates are null.
            // Each bound is written as year.month.day with zero-padded month and day, whatever the
            // current culture.
            var sfield = new XElement("SEARCHFIELDS");

            if (StartDate.HasValue)
            {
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
