/*
 * Holds the culture names, written as language-region tags, that CurrentCultureProvider accepts
 * and uses to build CultureInfo objects.
 */
namespace Galtefen.JSMS.Business.Services.Localization
{
    /// <summary>
    /// These are const fields, so their values are compiled into the calling code, and a changed
    /// value only takes effect once the callers are rebuilt.
    /// </summary>
    public class KnownCulture
    {
        //Latin America - Known Culture List
        public const string Argentina = "es-AR";
        public const string Barbados = "en-BB";
        public const string Belize = "es-BZ";
        public const string Bolivia = "es-BO";
        public const string Brazil = "pt-BR";
        public const string CaymanIslands = "en-KY";
        public const string Chile = "es-CL";
        public const string Colombia = "es-CO";
        public const string CostaRica = "es-CR";
        public const string DominicanRepublic = "es-DO";
        public const string Ecuador = "es-EC";
        public const string ElSalvador = "es-SV";
        public const string Guatemala = "es-GT";
        public const string Honduras = "es-HN";
        public const string Mexico = "es-MX";
        public const string Nicragua = "es-NI";
        public const string Panama = "es-PA";
        public const string Paraguay = "es-PY";
        public const string Peru = "es-PE";
        /// <summary>
        /// CurrentCultureProvider falls back to this culture when neither the setting nor the
        /// operating system culture is in its allowed list.
        /// </summary>
        public const string UnitedStates = "en-US";
        public const string Uruguay = "es-UY";
        public const string Venezuela = "es-VE";
    }
}
