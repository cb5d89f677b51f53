/*
 * In-memory provider: Save replaces the held string and Get returns the last saved or initial
 * value, null included, without touching any file.
 */
namespace Galtefen.Charm.Configuration.ConfigDataProviders
{
    public class CharmConfigurationMemoryProvider : ICharmConfigurationDataProvider
    {
        private string _configData;

        public CharmConfigurationMemoryProvider(string initialValue)
        {
            _configData = initialValue;
        }

        public string GetConfigData()
        {
            return _configData;
        }

        public void SaveConfigData(string fileData)
        {
            _configData = fileData;
        }
    }
}
