/*
 * Holds an application session and a unit of work: either the one passed in, or, when none is
 * given, a new one begun from the application session. Both are fixed after construction.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Base
{
	public class SimpleDetailManager
	{
		public UnitOfWork xpoSession { get; private set; }
		public AppSession appSession { get; private set; }

		public SimpleDetailManager(AppSession sess, UnitOfWork uow = null)
		{
			appSession = sess;

			if (uow == null)
				xpoSession = sess.BeginUnitOfWork();
			else
				xpoSession = uow;
		}
	}
}
