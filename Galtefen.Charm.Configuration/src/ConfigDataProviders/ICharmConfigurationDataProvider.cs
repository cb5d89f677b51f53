/*
 * Source and sink for the raw configuration text, read and written whole.
 */
namespace Galtefen.Charm.Configuration.ConfigDataProviders
{
    public interface ICharmConfigurationDataProvider
    {
        string GetConfigData();
        void SaveConfigData(string fileData);


    }
}
