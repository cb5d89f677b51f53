// Stand-in for the namespace DotNetProjects.Migrator, which 017's DataBaseSchema imports and uses nothing from.
namespace DotNetProjects.Migrator
{
    internal static class NamespaceMarker
    {
    }
}
