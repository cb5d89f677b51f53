/*
 * Persists a credit card type record holding a code and a description through XPO. Both setters go
 * through SetPropertyValue, so XPO sees each change and the session can save it.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class CreditCardType : BaseDO
    {
        private string _code;
        private string _description;

        public CreditCardType(Session s) : base(s) {}

        public string code
        {
            get { return _code; }
            // SetPropertyValue assigns the field and reports the change under the name "code",
            // which is what lets XPO mark the object as modified.
            set { SetPropertyValue<string>(nameof(code), ref _code, value); }
        }
        
        public string description
        {
            get { return _description; }
            set { SetPropertyValue<string>(nameof(description), ref _description, value); }
        }
    }
}
