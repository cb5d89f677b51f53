/*
 * Row shape for payment figures of one date, keyed by payment method and other payment type, with
 * a payment count, a money total and a description; [NonPersistent] keeps XPO from mapping it to a
 * table.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    [NonPersistent]
    public class PaymentsByType {
        /// <summary>
        /// otherPaymentType of the summary rows (method -1) of spGetDailyFinancialSummary.
        /// </summary>
        public static class Type {
            /// <summary>
            /// Negative codes name the summary rows: net sales, tax, grand total and gift card
            /// activation; read otherPaymentType against them only on rows whose method is -1.
            /// </summary>
            public const int NetSales = -1, Tax = -2, Total = -3, GiftCardActivation = -4;
        }

        public DateTime date {
            get;
            set;
        }
        public int method {
            get;
            set;
        }
        public int otherPaymentType {
            get;
            set;
        }
        public int numPayments {
            get;
            set; 
        }
        public decimal total {
            get;
            set;
        }
        public string description {
            get;
            set;
        }
        public int idTemp {
            get;
            set;
        }
    }
}
