/*
 * Holds the parsed configuration and offers reload, save, and path-based query and string update.
 */
using Galtefen.Charm.Configuration.Config;

namespace Galtefen.Charm.Configuration
{
    public interface ICharmConfigurationService
    {
        CharmConfig Config { get; }
        void Reload();
        void Save();
        object Query(string jsonPath);
        void SetStringValue(string jsonPath,string value);

    }
}
