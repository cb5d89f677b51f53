/*
 * Gift card receipt data: store header, serial number, balance, a ShowGiftCardDetails flag and the
 * card's history lines.
 */
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDGiftCardReceipt
    {
        //Shared
        public string StoreName { get; set; }
        public string StoreAddress1 { get; set; }
        public string StoreFullCityStateZip { get; set; }
        public string StorePhoneNumber { get; set; }

        public string SerialNumber { get; set; }

        public decimal Balance { get; set; }

        public bool ShowGiftCardDetails {  get; set; } 
        public List<RDGiftCardLog> GiftCardPaymentDetails { get; set; }

        public RDGiftCardReceipt()
        {
            // Starts the history as an empty list, so code that reads it before any lines are
            // added gets no entries instead of null.
            GiftCardPaymentDetails = new List<RDGiftCardLog>();
        }
    }
}
