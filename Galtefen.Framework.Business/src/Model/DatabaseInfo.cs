/*
 * Persistent row with two integer version fields, keyed by a manually assigned id.
 */
using DevExpress.Xpo;

namespace Galtefen.Framework.Business.Model;

public class DatabaseInfo : XPBaseObject
{
	[Key(false)]
	public int id;

	public int fver;

	public int aver;

	public DatabaseInfo(Session s)
		: base(s)
	{
	}
}
