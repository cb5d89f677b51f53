/*
 * Setting owned by a Station and stored in the column StationId. Its index covers the station
 * together with the setting name and is marked unique, so each name can appear only once per
 * station.
 */
using DevExpress.Xpo;


namespace Galtefen.Framework.Business.Model.Settings;

public class StationSetting : Setting
{
	private Station _station;

	[Association("StationSettings", typeof(UserSetting), UseAssociationNameAsIntermediateTableName = true)]
	[Persistent("StationId")]
	[Indexed("setting", Unique = true, Name = "IXStationSetting")]
	public Station station
	{
		get
		{
			return _station;
		}
		set
		{
			SetPropertyValue("station", ref _station, value);
		}
	}

	public StationSetting(Session session)
		: base(session)
	{
	}
}
