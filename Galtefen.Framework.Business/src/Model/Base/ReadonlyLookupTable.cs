/*
 * Integer-keyed string table. asBindingList wraps a ToList snapshot of the current pairs, so later
 * changes to the table are not reflected in it.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace Galtefen.Framework.Business.Model.Base;

public class ReadonlyLookupTable : Dictionary<int, string>
{
	public BindingList<KeyValuePair<int, string>> asBindingList()
	{
		return new BindingList<KeyValuePair<int, string>>(this.ToList());
	}
}
