// Missing resources of 008: the images frmGroups names; the art is not in the first commit, so each is a blank placeholder.
using System.Drawing;

namespace Galtefen.Framework.Application.Properties
{
    internal static class Resources
    {
        internal static Bitmap Add_16 => new Bitmap(16, 16);
        internal static Bitmap delete_16 => new Bitmap(16, 16);
    }
}
