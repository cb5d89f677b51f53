/*
 * Finds or registers the station for the current machine, matched only by Environment.MachineName.
 * getThisStation returns null when no station has that name.
 */
using DevExpress.Xpo;
using Galtefen.Framework.Business.Model;
using Galtefen.Framework.Business.Model.Settings;
using System;
using System.Linq;

namespace Galtefen.Framework.Business.Services.Application;

public class StationManager : Manager
{
	public StationManager(AppSession s) : base(s)
	{

	}

	public Station getThisStation()
	{
		string hostName = Environment.MachineName;

		return storage<Station>().Where(st => st.name == hostName).FirstOrDefault();
	}

	public void addThisStation()
	{
		var hostName = Environment.MachineName;

		// The new station gets only a name, and its uuid stays unset.
		var station = new Station(xpoSession)
		{
			name = hostName
		};
		station.Save();
	}
}
