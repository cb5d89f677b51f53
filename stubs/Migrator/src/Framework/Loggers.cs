// Stand-in for the namespace Migrator.Framework.Loggers, which one of 017's migrations imports and uses nothing from.
namespace Migrator.Framework.Loggers
{
    internal static class NamespaceMarker
    {
    }
}
