using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    [NonPersistent]
    public class PaymentsByType {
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
