/*
 * Phone number with an optional extension and a type, held as tracked properties in a class with
 * no table of its own; getPhoneType resolves a PhoneType by id.
 */
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    [NonPersistent]
    public class PhoneNumber : BaseDO
    {
        #region -------------- Class Definition ---------------
        private string _number;
        private PhoneType _phoneType;
        private string _ext;

        public PhoneType phoneType
        {
            get { return _phoneType; }
            set { SetPropertyValue("phoneType", ref _phoneType, value); }
        }
        public string number
        {
            get { return _number; }
            set { SetPropertyValue("number", ref _number, value); }
        }
        public string ext
        {
            get { return _ext; }
            set { SetPropertyValue("ext", ref _ext, value); }
        }
        #endregion
        public PhoneNumber(Session session) : base(session) { }

        /// <summary>
        /// Queries the given unit of work, not this object's session, and returns null when no
        /// PhoneType has that id.
        /// </summary>
        public PhoneType getPhoneType(int p, UnitOfWork uow)
        {
            return new XPQuery<PhoneType>(uow).FirstOrDefault(c => c.id == p);
        }
    }
}
