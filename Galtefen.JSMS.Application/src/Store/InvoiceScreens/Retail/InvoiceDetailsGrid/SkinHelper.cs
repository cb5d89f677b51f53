using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace Galtefen.JSMS.Application.Helpers
{
    /// <summary>
    /// The skins the invoice grid's rows paint their backgrounds with, taken from the application's
    /// default look and feel.
    /// </summary>
    public static class SkinHelper
    {
        public static Skin gridSkin => GridSkins.GetSkin(UserLookAndFeel.Default);

        public static Skin commonSkin => CommonSkins.GetSkin(UserLookAndFeel.Default);
    }
}
