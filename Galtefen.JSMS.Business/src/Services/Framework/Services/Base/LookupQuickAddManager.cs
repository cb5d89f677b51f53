/*
 * Adds lookup entries of type T by description inside the inherited transactional session, and can
 * check first whether a description is already taken, ignoring case. The non-generic interface
 * method forwards to the typed addValue, so callers that do not know T still get the new object
 * back as Object.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Base
{
	public class LookupQuickAddManager<T> : TransactionalManager, ILookupQuickAddManager
		where T : BaseDO, ILookup
	{
		public LookupQuickAddManager(AppSession sess) : base(sess) { }

		public bool isValueUnique(string description)
		{
			// Reads every row of T into memory and then compares lowercased descriptions, so "Red"
			// and "RED" count as the same value.
			return new XPQuery<T>(xpoSession).ToList().Where(i => i.description.ToLower() == description.ToLower()).Count() == 0;
		}

		Object ILookupQuickAddManager.addValue(string description)
		{
			return addValue(description);
		}
		public T addValue(string description)
		{
			// T is built through its constructor that takes a session, which binds the new object
			// to this manager's xpoSession.
			T o = Activator.CreateInstance(typeof(T), xpoSession) as T;
			o.description = description;
			o.Save();

			// Commits as soon as the object is saved, so each added value goes through its own
			// commit.
			commitChanges();

			return o;
		}
	}
}
