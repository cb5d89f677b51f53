/*
 * Replaces every token a JSON path selects with a token built from the value; the string overload
 * parses, replaces and returns the new text.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Galtefen.Charm.Configuration
{
    public static class JsonExtensions
    {
        /// <summary>
        /// replaces a JSON value by path with a new value
        /// </summary>
        public static JToken ReplacePath<T>(this JToken root, string path, T newValue)
        {
            if (root == null || path == null)
                throw new ArgumentNullException();
            // ToList snapshots the matches so replacing tokens does not disturb the enumeration; a
            // path matching nothing returns root unchanged.
            foreach (var value in root.SelectTokens(path).ToList())
            {
                // The root has no parent to be replaced in, so a path selecting it, such as "$",
                // makes the new token the returned root.
                if (value == root)
                    root = JToken.FromObject(newValue);
                else
                    value.Replace(JToken.FromObject(newValue));
            }


            return root;
        }

        public static string ReplacePath<T>(string jsonString, string path, T newValue)
        {
            var root = JToken.Parse(jsonString);
            var resultValue = root.ReplacePath<T>(path, newValue);
            var result= resultValue.ToString();
            return result;
        }
    }
}
