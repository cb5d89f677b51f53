/*
 * Cloud endpoint URLs plus a secret whose plain property routes through ProtectedDataHelper; only
 * SecretEncrypted is written to JSON, under the key secret.
 */
using Newtonsoft.Json;
using Galtefen.Charm.Common.ProtectedDataHelpers;

namespace Galtefen.Charm.Configuration.Config
{
    public class CharmCloudConfig
    {
        public string CharmCloudUrl { get; set; }
        public string CharmCloudCoreUrl { get; set; }


        [JsonIgnore]
        public string Secret
        {
            get => ProtectedDataHelper.Unprotected(this.SecretEncrypted);
            set => SecretEncrypted = ProtectedDataHelper.Protected(value);
        }

        [JsonProperty("secret")]
        public string SecretEncrypted { get; set; }
    }


}
