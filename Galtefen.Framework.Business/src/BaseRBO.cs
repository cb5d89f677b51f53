using DevExpress.Xpo;
using System;

namespace Galtefen.Framework.Business
{
    /// <summary>
    /// A replicated business object, found by its global id (XpoHelper.GetByGid).
    /// </summary>
    [NonPersistent]
    public class BaseRBO : BaseBO
    {
        private Guid _gid = Guid.NewGuid();

        public BaseRBO(Session s) : base(s) { }

        public Guid gid
        {
            get { return _gid; }
            set { SetPropertyValue("gid", ref _gid, value); }
        }
    }
}
