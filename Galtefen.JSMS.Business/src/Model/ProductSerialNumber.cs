/*
 * Persists a product serial number with a sold flag; product and number are public fields, so
 * unlike hasSold they are assigned without SetPropertyValue.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductSerialNumber : BaseDO
    {
        public ProductSerialNumber(Session session)
            : base(session) {}


        
        [Association("ProductProductSerialNumber")]
        public Product product;

        public bool hasSold {
            get { return _hasSold; }
            set { SetPropertyValue("hasSold", ref _hasSold, value); }
        }
        private bool _hasSold;

        public string number;
    }
}
