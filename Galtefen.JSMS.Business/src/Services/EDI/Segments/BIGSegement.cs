/*
 * Plain value holders for BIG, ACK, TDS and IT1 element strings, each carrying its own element
 * separator. Unlike the BEG or CTT holders, none of these types builds a segment string, so
 * callers read the properties and do any joining themselves.
 */
using System;

namespace Galtefen.JSMS.Business.Services.EDI.Segments
{
    public class BIGSegement
    {
        public String BIG01_Date { get; set; }
        public String BIG02_InvoiceNumber { get; set; }
        public String BIG03_SubmittedDate { get; set; }
        public String BIG04_PurchaseOrderNumber { get; set; }
        public String ElementSeperator {get;set;}

        public BIGSegement()
        {

        }

    }

    /// <summary>
    /// Keeps ACK1 and ACK9 element values together in one object, as unvalidated strings.
    /// </summary>
    public class ACKSegement
    {
        public String ACK1_01 { get; set; }
        public String ACK1_02 { get; set; }
        public String ACK9_01 { get; set; }
        public String ACK9_02 { get; set; }
        public String ACK9_03 { get; set; }
        public String ACK9_04 { get; set; }
        public String ElementSeperator { get; set; }

        public ACKSegement()
        {

        }


    }

    /// <summary>
    /// Carries a single element value, TDS1, next to its separator.
    /// </summary>
    public class TDSSegement
    {
        public String TDS1 { get; set; }
        public String ElementSeperator { get; set; }

        public TDSSegement()
        {

        }


    }

    /// <summary>
    /// Quantity, price and SKU are stored as strings, so any numeric check or formatting falls to
    /// the code that sets or reads them.
    /// </summary>
    public class IT1Segement
    {
        public String IT101 { get; set; }
        public String IT102_QTY { get; set; }
        public String IT103 { get; set; }
        public String IT104_Price { get; set; }
        public String IT105 { get; set; }
        public String IT106 { get; set; }
        public String IT107_SKU { get; set; }
        public String IT108 { get; set; }
        public String IT109 { get; set; }
        public String ElementSeperator { get; set; }

        public IT1Segement()
        {

        }


    }

}
