/*
 * Persists a promotion type holding only a description, set through SetPropertyValue so that XPO
 * tracks changes to it.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class PromoType : BaseDO
    {
        private string _description;

        public PromoType(Session s) : base(s) { }

        public string description
        {
            get { return _description; }
            set { SetPropertyValue<string>(nameof(description), ref _description, value); }
        }
    }
}
