using System;
using System.IO;
using NCode.ReparsePoints;

namespace Galtefen.Charm.Configuration.ConfigDataProviders
{
    public class CharmConfigurationDataProvider : ICharmConfigurationDataProvider
    {

        private readonly string _charmFolderName = "charm";
        private readonly string _charmConfigFileName = "charm.config";
        public CharmConfigurationDataProvider()
        {
        }

        /// <summary>
        /// returns the charm config folder %programdata%\Charm\_active
        /// </summary>
        public string GetCharmConfigPath()
        {
            string commonAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Charm");
            string defaultFolderPath = Path.Combine(commonAppDataPath, "default");
            string activeFolder = Path.Combine(commonAppDataPath, "_active");
            if (!Directory.Exists(commonAppDataPath))
            {
                Directory.CreateDirectory(commonAppDataPath);
            }

            if (!Directory.Exists(defaultFolderPath))
            {
                Directory.CreateDirectory(defaultFolderPath);
            }

            var linkProvider = ReparsePointFactory.Provider;
            // An existing _active is left alone, so it may point somewhere other than default.
            if (!Directory.Exists(activeFolder))
            {
                linkProvider.CreateLink(activeFolder, defaultFolderPath, LinkType.Junction);
            }

            return activeFolder;
        }

        /// <summary>
        /// Gets the path to charm.config
        /// </summary>
        public string GetCharmConfigFilePath()
        {
            return Path.Combine(GetCharmConfigPath(), _charmConfigFileName);
        }

        /// <summary>
        /// returns the legacy charm folder root (where we used to store the files)
        /// </summary>
        public string GetLegacyCharmFolderRoot()
        {
            // This is the root of the system drive plus "charm", for example C:\charm. Mono leaves
            // SystemDirectory empty, and there the file system's root stands for the system drive.
            var systemDirectory = Environment.SystemDirectory;
            return Path.Combine(systemDirectory.Length > 0 ? Path.GetPathRoot(systemDirectory) : Path.DirectorySeparatorChar.ToString(), _charmFolderName);

        }

        /// <summary>
        /// gets the path to the legacy charm configuration file (where we used to store it)
        /// </summary>
        public string GetLegacyCharmConfigFilePath()
        {
            return Path.Combine(GetLegacyCharmFolderRoot(), _charmConfigFileName);
        }
      
        public string GetConfigData()
        {
            // The current file wins over the legacy one. An empty string means neither exists.
            if (File.Exists(GetCharmConfigFilePath()))
            {
                return File.ReadAllText(GetCharmConfigFilePath());
            }
            if (File.Exists(GetLegacyCharmConfigFilePath()))
            {
                return File.ReadAllText(GetLegacyCharmConfigFilePath());
            }

            return "";
        }

        public void SaveConfigData(string fileData)
        {
            // Writes always go to the new location. The legacy file is deleted only afterwards, so
            // a failed write keeps the old data readable.
            File.WriteAllText(GetCharmConfigFilePath(), fileData);

            //also delete the old legacy config file IF it exists
            if (File.Exists(GetLegacyCharmConfigFilePath()))
            {
                try
                {
                    File.Delete(GetLegacyCharmConfigFilePath());
                }
                catch (Exception)
                {
                     
                }
            }
        }
    }
}
