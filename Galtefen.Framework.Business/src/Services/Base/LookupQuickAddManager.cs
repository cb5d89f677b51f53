/*
 * Adds lookup values of type T from a description. isValueUnique compares descriptions
 * case-insensitively, so "Red" and "red" clash, and it loads every T before filtering. addValue
 * builds T through its Session constructor, then saves and commits straight away.
 */
using DevExpress.Xpo;
using System;
using System.Linq;

namespace Galtefen.Framework.Business.Services.Base;

public class LookupQuickAddManager<T> : TransactionalManager, ILookupQuickAddManager where T : BaseDO, Galtefen.Framework.Business.Model.Common.ILookup
{
	public LookupQuickAddManager(AppSession sess)
		: base(sess)
	{
	}

	public bool isValueUnique(string description)
	{
		return new XPQuery<T>(xpoSession).ToList().Where((T i) =>
			i.description.ToLower() == description.ToLower()
 		).Count() == 0;
	}

	object ILookupQuickAddManager.addValue(string description)
	{
		return addValue(description);
	}

	public T addValue(string description)
	{
		T custom = (Activator.CreateInstance(typeof(T), new object[] { xpoSession }) as T);
		custom.description = description;
		custom.Save();
		commitChanges();
		return custom;
	}
}
