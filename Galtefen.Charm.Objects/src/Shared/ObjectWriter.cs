/*
 * Marks whether the store or the cloud wrote an object; 0 matches neither member.
 */
namespace Galtefen.Charm.Objects.Shared
{
    public enum ObjectWriter { Store = 1, Cloud = 2 }
}
