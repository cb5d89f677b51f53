/*
 * Declares the database kinds, the settings contract and a repository contract for saving and
 * loading settings. Enum values start at 1 and are persisted as integers.
 */
namespace Galtefen.Framework.Business.Settings
{
	public enum DataBaseTypes
	{
		Access = 1,
		MSSQL = 2,
		MySql = 3,
		Server = 4,
	}

	public interface ILocalSettings
	{
		DataBaseTypes DatabaseType { get; set; }
		string DatabaseName { get; set; }
		string DatabaseUser { get; set; }
		string DatabasePassword { get; set; }
		string DatabaseLocation { get; set; }
		bool SystemWide { get; set; }
	}

	public interface ILocalSettingsRepository
	{
		void Save(ILocalSettings settings);

		ILocalSettings Load();
	}
}
