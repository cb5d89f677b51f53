/*
 * Holds an AppSession and a unit of work. It uses the UnitOfWork passed in, sharing it with the
 * caller, or else begins a new one from the session.
 */
using DevExpress.Xpo;


namespace Galtefen.Framework.Business.Services.Base;

public class SimpleDetailManager
{
	public UnitOfWork xpoSession
	{
		get;
		private set;
	}

	public AppSession appSession
	{
		get;
		private set;
	}

	public SimpleDetailManager(AppSession sess, UnitOfWork uow = null)
	{
		appSession = sess;

		if (uow == null)
		{
			xpoSession = sess.BeginUnitOfWork();
		}
		else
		{
			xpoSession = uow;
		}
	}
}
