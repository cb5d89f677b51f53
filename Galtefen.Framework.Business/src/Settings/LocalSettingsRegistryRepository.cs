/*
 * Stores local settings in the registry under SubKeyName, as a per-user copy in HKEY_CURRENT_USER
 * and an optional machine-wide copy in HKEY_LOCAL_MACHINE. Load uses the machine copy only when
 * its Active value is "1" and marks the result SystemWide; otherwise it falls back to the user
 * copy, or to defaults when neither key exists. Save writes only the user copy, so a saved change
 * does not show in Load while the machine copy is active. CopyToSystem promotes the current
 * effective settings and activates them, and ClearSystem removes the machine copy.
 */
using Microsoft.Win32;
using System;

namespace Galtefen.Framework.Business.Settings
{
	public class LocalSettingsRegistryRepository : ILocalSettingsRepository
	{
		public const string SubKeyName = @"Software\Opiliosoft\Charm";

		private void SaveToRegistry(RegistryKey key, ILocalSettings settings)
		{
			key.SetValue("DatabaseName", settings.DatabaseName, RegistryValueKind.String);
			key.SetValue("DatabaseLocation", settings.DatabaseLocation, RegistryValueKind.String);
			key.SetValue("DatabasePassword", settings.DatabasePassword, RegistryValueKind.String);
			key.SetValue("DatabaseUser", settings.DatabaseUser, RegistryValueKind.String);
			// The enum is stored as its integer, so MSSQL is written as 2. SystemWide is not
			// written.
			key.SetValue("DatabaseType", (int)settings.DatabaseType, RegistryValueKind.DWord);
		}

		private LocalSettings LoadFromRegistry(RegistryKey key, LocalSettings settings)
		{
			settings.DatabaseName = key.GetValue("DatabaseName", "").ToString();
			settings.DatabaseLocation = key.GetValue("DatabaseLocation", "").ToString();
			settings.DatabasePassword = key.GetValue("DatabasePassword", "").ToString();
			settings.DatabaseUser = key.GetValue("DatabaseUser", "").ToString();
			try
			{
				// A missing value falls back to the boxed enum default. A value of another kind,
				// such as a string, fails the unboxing cast and is caught below.
				settings.DatabaseType = (DataBaseTypes)key.GetValue("DatabaseType", DataBaseTypes.MSSQL);
			}
			catch (Exception)
			{
				settings.DatabaseType = DataBaseTypes.MSSQL;
			}
			return settings;
		}

		public void Save(ILocalSettings settings)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SubKeyName, RegistryKeyPermissionCheck.ReadWriteSubTree))
			{
				SaveToRegistry(key, settings);
			}
		}

		public void CopyToSystem()
		{
			var settings = Load();
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SubKeyName, RegistryKeyPermissionCheck.ReadWriteSubTree))
			{
				SaveToRegistry(key, settings);
				key.SetValue("Active", "1");
			}
		}

		public void ClearSystem()
		{
			// Passing false means no exception is thrown when the key is absent.
			Registry.LocalMachine.DeleteSubKeyTree(SubKeyName, false);
		}

		public ILocalSettings Load()
		{
			LocalSettings settings = new LocalSettings();

			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SubKeyName, false))
			{
				if (key != null && key.GetValue("Active", "0").ToString() == "1")
				{
					LoadFromRegistry(key, settings);
					settings.SystemWide = true;
					return settings;
				}
			}

			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SubKeyName, false))
			{
				if (key != null)
				{
					LoadFromRegistry(key, settings);
				}
			}

			return settings;
		}
	}
}
