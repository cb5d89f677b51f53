/*
 * idOrZero returns the object's id, or 0 when the reference is null.
 */
using DevExpress.Xpo;


namespace Galtefen.Framework.Business.Model;

public static class ModelHelperExtensions
{
	public static int idOrZero(this BaseDO dobj)
	{
		if (dobj == null)
			return 0;
		else
			return dobj.id;
	}
}
