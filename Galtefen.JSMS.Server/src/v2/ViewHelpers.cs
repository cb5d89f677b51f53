/*
 * Supplies JSON serializer settings that write camel-case property names and ISO 8601 dates.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Galtefen.JSMS.Server.Controllers.v2
{
    static class ViewHelpers
    {
        /// <summary>
        /// Each read builds a new settings object.
        /// </summary>
        public static JsonSerializerSettings CamelCase => new JsonSerializerSettings{ContractResolver = new CamelCasePropertyNamesContractResolver(), DateFormatHandling = DateFormatHandling.IsoDateFormat};
    }
}
