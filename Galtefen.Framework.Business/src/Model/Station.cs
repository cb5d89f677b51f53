/*
 * Persistent station record with a name and a uuid. Its settings come from the StationSettings
 * association, which GetCollection loads as an XPCollection when first read.
 */
using DevExpress.Xpo;
using Galtefen.Framework.Business.Model.Settings;

namespace Galtefen.Framework.Business.Model;

public class Station : BaseBO
{
	private string _name;

	private string _uuid;

	public string name
	{
		get
		{
			return _name;
		}
		set
		{
			SetPropertyValue("name", ref _name, value);
		}
	}

	public string uuid
	{
		get
		{
			return _uuid;
		}
		set
		{
			SetPropertyValue("uuid", ref _uuid, value);
		}
	}

	[Association("StationSettings", typeof(StationSetting), UseAssociationNameAsIntermediateTableName = true)]
	public XPCollection<StationSetting> stationSettings
	{
		get
		{
			return GetCollection<StationSetting>("stationSettings");
		}
	}

	public Station(Session x) : base(x) { }
}
