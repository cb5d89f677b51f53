/*
 * Two small persisted lookups. A shipping carrier type has only a description. A shipping method
 * type has a description, a shipping amount and a code.
 */
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model {
    public class ShippingCarrierType : BaseDO {
        public ShippingCarrierType(Session session) : base(session) { }

        /// <summary>
        /// Starts as an empty string, so a new carrier type never reports a null description. The
        /// setter writes the field directly, with no change notification.
        /// </summary>
        string _description = "";

        [Size(50)]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
    }

    public class ShippingMethodType : BaseDO {
        public ShippingMethodType(Session session) : base(session) { }

        private decimal _shippingAmt;
        private string _code;
        /// <summary>
        /// Same pattern as the carrier type: the description starts empty and its setter skips
        /// SetPropertyValue, while shippingAmt and code go through it.
        /// </summary>
        private string _description = "";

        [Size(50)]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        public decimal shippingAmt {
            get { return _shippingAmt;}
            set { SetPropertyValue("shippingAmt", ref _shippingAmt, value); }
        }

        public string code {
            get { return _code; }
            set { SetPropertyValue("code", ref _code, value); }
        }
    }
}
