using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Couch
{
    /// <summary>
    /// CouchDB gives an attachment's digest as "md5-" and the MD5 in base64; the store keeps an
    /// image's MD5 as hex.
    /// </summary>
    public static class CouchMd5Helper
    {
        public static bool CouchMd5MatchsHexMd5(string couchDigest, string hexMd5)
        {
            if (string.IsNullOrWhiteSpace(couchDigest) || string.IsNullOrWhiteSpace(hexMd5))
                return false;
            var base64 = couchDigest.StartsWith("md5-", StringComparison.OrdinalIgnoreCase) ? couchDigest.Substring(4) : couchDigest;
            byte[] md5;
            try
            {
                md5 = Convert.FromBase64String(base64);
            }
            catch (FormatException)
            {
                return false;
            }
            var hex = string.Concat(md5.Select(b => b.ToString("x2")));
            return string.Equals(hex, hexMd5.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
