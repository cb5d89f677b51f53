/*
 * Holds database connection settings and derives connection strings from them. ConnectionString
 * picks a format by DatabaseType, while AdoConnectionString always builds a SQL Server login
 * string from the same fields.
 */
using DevExpress.Xpo.DB;
using Galtefen.Framework.Business.Settings;
using System.Data.SqlClient;

namespace Galtefen.Framework.Business
{
	public class LocalSettings : ILocalSettings
	{
		/// <summary>
		/// Starting with empty strings rather than null keeps the Trim call in ConnectionString
		/// from failing on a fresh instance.
		/// </summary>
		public LocalSettings()
		{
			DatabaseType = DataBaseTypes.MSSQL;
			DatabaseLocation = "";
			DatabaseUser = "";
			DatabasePassword = "";
			DatabaseName = "";
		}

		public DataBaseTypes DatabaseType { get; set; }
		public string DatabaseLocation { get; set; }
		public string DatabaseUser { get; set; }
		public string DatabasePassword { get; set; }
		public string DatabaseName { get; set; }
		public bool SystemWide { get; set; }

		public override string ToString()
		{
			return string.Format("DatabaseType = {0}/Location={1}/User={2}/Password={3}/Name={4}/SystemWide={5}",
				DatabaseType, DatabaseLocation, DatabaseUser, DatabasePassword, DatabaseName, SystemWide);
		}

		public string ConnectionString
		{
			get
			{
				switch (DatabaseType)
				{
					case DataBaseTypes.MSSQL:
						// A blank or whitespace-only user selects the overload that takes no user
						// or password.
						if (DatabaseUser.Trim() == "")
						{
							return MSSqlConnectionProvider.GetConnectionString(DatabaseLocation, DatabaseName);
						}
						return MSSqlConnectionProvider.GetConnectionString(DatabaseLocation, DatabaseUser, DatabasePassword, DatabaseName);
					case DataBaseTypes.Server:
						return string.Format(@"http://{0}:10173/JSMSInt", DatabaseLocation);
					// Access and MySql reach this branch and get the literal "ERROR" instead of a
					// connection string.
					default:
						return "ERROR";
				}
			}
		}
		public string AdoConnectionString()
		{
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();

			// SQL authentication is set here whatever the DatabaseType, even when DatabaseUser is
			// blank.
			builder.IntegratedSecurity = false;
			builder.UserID = DatabaseUser;
			builder.InitialCatalog = DatabaseName;
			builder.Password = DatabasePassword;
			builder.DataSource = DatabaseLocation;

			return builder.ConnectionString;
		}
	}
}
