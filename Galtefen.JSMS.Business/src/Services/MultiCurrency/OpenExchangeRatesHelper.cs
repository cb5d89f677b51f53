using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.MultiCurrency
{
    public class OpenExchangeRatesHelper
    {
        private const string OpenExchangeRatesUrl = "http://openexchangerates.org/currencies.json";

        /// <summary>
        /// Any download error is swallowed; an empty or failed response returns a new T instead of
        /// throwing.
        /// </summary>
        private static async Task<T> _download_serialized_json_data<T>(string url) where T : new()
        {
            using (var w = new WebClient())
            {
                var jsonData = string.Empty;
                // attempt to download JSON data as a string
                try
                {
                    w.Encoding = System.Text.Encoding.UTF8;
                    jsonData = await w.DownloadStringTaskAsync(url);
                }
                catch (Exception) { }

                // if string with JSON data is not empty, deserialize it to class and return its instance 
                return !string.IsNullOrEmpty(jsonData) ? JsonConvert.DeserializeObject<T>(jsonData) : new T();
            }
        }

        /// <summary>
        /// Returns currency code to name; the map is empty when the service cannot be reached.
        /// </summary>
        /// <param name="url">Another address of the currency list, when given.</param>
        public static async Task<Dictionary<string, string>> GetCurrencies(string url = null)
        {
            return await _download_serialized_json_data<Dictionary<string, string>>(string.IsNullOrWhiteSpace(url) ? OpenExchangeRatesUrl : url);
        }
    }
}
