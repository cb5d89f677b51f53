/*
 * Obsolete model with no table of its own, holding raw image bytes in a public field outside XPO
 * change tracking.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    [DevExpress.Xpo.NonPersistent]
    [Obsolete]
    public class Image : BaseDO
    {
        #region -------------- Class Definition ---------------
        public byte[] imageData;
        #endregion
        public Image(Session session) : base(session) { }
    }
}
