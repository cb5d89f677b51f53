using System;

namespace Galtefen.JSMS.Business.Helpers.Framework
{
    /// <summary>
    /// A guid written in 22 URL- and file-name-safe characters: its 16 bytes in Base64 with '/'
    /// and '+' replaced by '_' and '-' and the padding dropped.
    /// </summary>
    public static class ShortGuid
    {
        public static string Encode(Guid guid)
        {
            var encoded = Convert.ToBase64String(guid.ToByteArray());
            return encoded.Replace("/", "_").Replace("+", "-").Substring(0, 22);
        }

        public static Guid Decode(string value)
        {
            var base64 = value.Replace("_", "/").Replace("-", "+") + "==";
            return new Guid(Convert.FromBase64String(base64));
        }
    }
}
