/*
 * Backup endpoint settings. The URL and id are plain JSON values, while the secret and password
 * are plain properties that route through ProtectedDataHelper, so only their protected forms are
 * written to JSON.
 */
using Newtonsoft.Json;
using Galtefen.Charm.Common.ProtectedDataHelpers;

namespace Galtefen.Charm.Configuration.Config
{
    public class CharmBackupConfig
    {
        public string MainUrl { get; set; }
        public string MainId { get; set; }

        [JsonIgnore]
        public string MainSecret
        {
            get => ProtectedDataHelper.Unprotected(this.MainSecretEncrypted);
            set => MainSecretEncrypted = ProtectedDataHelper.Protected(value);
        }

        [JsonIgnore]
        public string MainPassword
        {
            get => ProtectedDataHelper.Unprotected(this.MainPasswordEncrypted);
            set => MainPasswordEncrypted = ProtectedDataHelper.Protected(value);
        }

        /// <summary>
        /// Holds the protected text under the key mainSecret, which the ignored MainSecret property
        /// would otherwise use.
        /// </summary>
        [JsonProperty("mainSecret")]
        public string MainSecretEncrypted { get; set; }

        [JsonProperty("mainPassword")]
        public string MainPasswordEncrypted { get; set; }
    }


}
