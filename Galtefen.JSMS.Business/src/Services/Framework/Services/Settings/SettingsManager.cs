/*
 * Converts between typed values and the strings an ISettingsProvider stores. Numbers, dates and
 * time spans are written in invariant culture and read back the same way, so a value round-trips
 * across locales. Readers fall back to the given default both when the key is missing and when the
 * text will not parse. Types with no overload of their own are stored as XML by setSetting<T> and
 * read back by getSetting<T>.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Settings
{
    /// <summary>
    /// Typed conversion over any ISettingsProvider; every read and write goes straight to the
    /// provider, with no caching here.
    /// </summary>
    public class SettingsManager
    {
        /// <summary>
        /// Every read and write goes through this provider; a null provider throws on first use.
        /// </summary>
        private readonly ISettingsProvider _setProv;

        /// <summary>
        /// The app session argument is not kept; only the provider is used.
        /// </summary>
        public SettingsManager(IAppSession ap, ISettingsProvider setProv)
        {
            _setProv = setProv;
        }

        public SettingsManager(ISettingsProvider setProv)
        {
            _setProv = setProv;
        }

        public string this[string settingKey]
        {
            get => getSettingAsString(settingKey);
            // Assigning null stores null through the provider; reading a missing key gives an
            // empty string.
            set => setSetting(settingKey, value);
        }

        /// <summary>
        /// True for any stored row, even one whose value is an empty string.
        /// </summary>
        public bool exists(string settingKey)
        {
            Setting setting = _setProv.getSetting(settingKey);
            return setting != null;
        }

        public string getSettingAsString(string key)
        {
            return getSettingAsString(key, "");
        }
        /// <summary>
        /// A stored empty string is returned as is; the default is used only when the key is
        /// missing.
        /// </summary>
        public string getSettingAsString(string key, string defaultValue)
        {
            Setting setting = _setProv.getSetting(key);
            return setting != null ? setting.value : defaultValue;
        }

        public decimal getSettingAsDecimal(string key, decimal defaultValue)
        {
            Setting setting = _setProv.getSetting(key);
            decimal num;
            if (setting == null)
                return defaultValue;
            // Invariant parse, matching the invariant text that setSetting(decimal) writes, so a
            // stored "1.5" reads back as written on any locale.
            return !decimal.TryParse(setting.value, NumberStyles.Number, CultureInfo.InvariantCulture, out num) ? defaultValue : num;
        }

        /// <summary>
        /// A missing key reads as "", which fails to parse, so the default is returned. The same
        /// happens for the "" that setSetting(Guid?) stores for null.
        /// </summary>
        public Guid? getSettingAsGuid(string key, Guid? defaultValue)
        {
            string settingAsString = getSettingAsString(key);
            Guid result;
            if (Guid.TryParse(settingAsString, out result))
                return result;
            return defaultValue;
        }

        /// <summary>
        /// Parses with the current culture: "42" gives 42, while "4.2" or "" gives the default.
        /// </summary>
        public int getSettingAsInt(string key, int defaultValue = 0)
        {
            Setting setting = _setProv.getSetting(key);
            int result;
            if (setting == null)
                return defaultValue;
            return !int.TryParse(setting.value, out result) ? defaultValue : result;
        }

        /// <summary>
        /// Only "true", in any case, counts as true; a stored "1" or "yes" gives false, not the
        /// default.
        /// </summary>
        public bool getSettingAsBool(string key, bool defaultValue = false)
        {
            Setting setting = _setProv.getSetting(key);
            if (setting != null)
                return setting.value.ToLower() == bool.TrueString.ToLower();
            return defaultValue;
        }

        /// <summary>
        /// Parses with DateTimeStyles.None, so text with no offset comes back with
        /// DateTimeKind.Unspecified.
        /// </summary>
        public DateTime GetSettingAsTime(string key, DateTime defaultValue)
        {
            Setting setting = _setProv.getSetting(key);
            DateTime result;
            if (setting != null && DateTime.TryParse(setting.value, CultureInfo.InvariantCulture,
                DateTimeStyles.None, out result))
                return result;
            return defaultValue;
        }

        public DateTime? GetSettingAsDateTime(string key, DateTime? defaultValue = null)
        {
            Setting setting = _setProv.getSetting(key);
            DateTime result;
            if (setting != null && DateTime.TryParse(setting.value, CultureInfo.InvariantCulture,
                DateTimeStyles.None, out result))
                return result;
            return defaultValue;
        }

        public TimeSpan GetSettingAsTimeSpan(string key, TimeSpan defaultValue)
        {
            Setting setting = _setProv.getSetting(key);
            TimeSpan result;
            if (setting != null && TimeSpan.TryParse(setting.value, CultureInfo.InvariantCulture, out result))
                return result;
            return defaultValue;
        }

        /// <summary>
        /// Writes lowercase text, which matches the case-insensitive comparison in
        /// getSettingAsBool.
        /// </summary>
        public void setSetting(string key, bool value)
        {
            _setProv.setSetting(key, value ? "true" : "false");
        }

        public void setSetting(string key, string value)
        {
            _setProv.setSetting(key, value);
        }

        public void setSetting(string key, DateTime value)
        {
            // Invariant format so GetSettingAsTime and GetSettingAsDateTime parse it back
            // regardless of locale.
            _setProv.setSetting(key, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Null is stored as "", which fails to parse on read, so GetSettingAsDateTime returns its
        /// default.
        /// </summary>
        public void setSetting(string key, DateTime? value)
        {
            if (value.HasValue)
                setSetting(key, value.Value);
            else
                setSetting(key, "");
        }

        public void setSetting(string key, Guid? value)
        {
            if (value.HasValue)
                _setProv.setSetting(key, value.ToString());
            else
                _setProv.setSetting(key, "");
        }

        /// <summary>
        /// The "c" format writes 1 day 2 h 30 min as "1.02:30:00", which the invariant
        /// TimeSpan.TryParse in GetSettingAsTimeSpan reads back.
        /// </summary>
        public void setSetting(string key, TimeSpan value)
        {
            _setProv.setSetting(key, value.ToString("c", CultureInfo.InvariantCulture));
        }

        public void setSetting(string key, object value)
        {
            // Throws on a null value.
            _setProv.setSetting(key, value.ToString());
        }

        public void setSetting(string key, int value)
        {
            _setProv.setSetting(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void setSetting(string key, decimal value)
        {
            _setProv.setSetting(key, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Overloads with a concrete parameter type win over this generic one, so it serialises
        /// only types without a dedicated overload. A Guid picks this one over the Guid? overload,
        /// so it is handed on to that overload here.
        /// </summary>
        public void setSetting<T>(string key, T value)
        {
            if (value is Guid guid)
            {
                setSetting(key, (Guid?)guid);
                return;
            }
            // An empty prefix mapped to an empty namespace keeps xmlns attributes out of the
            // stored XML.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            XmlSerializer xmlSerializer = new XmlSerializer(typeof (T));
            MemoryStream memoryStream = new MemoryStream();
            xmlSerializer.Serialize(memoryStream, value, ns);
            string xmlContent = UTF8Encoding.UTF8.GetString(memoryStream.ToArray());
            // Stored through the string overload, so it reads back with getSettingAsString or
            // getSetting<T>.
            this.setSetting(key, xmlContent);
        }

        /// <summary>
        /// Always returns a usable object: missing, empty or unreadable XML yields new T.
        /// </summary>
        public T getSetting<T>(string key ) where T: class,new()
        {
            // A missing key reads as "", which makes Deserialize throw; the catch below then turns
            // that into new T.
            T obj = default(T);
            string settingAsString = this.getSettingAsString(key);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof (T));
            byte[] bytes = Encoding.UTF8.GetBytes(settingAsString);
            MemoryStream memoryStream = new MemoryStream(bytes);
            try
            {
                obj = xmlSerializer.Deserialize(memoryStream) as T;
            }
            catch (Exception)
            {
                // The failure is only written to Trace; the caller gets new T with no sign that
                // the stored value was bad.
                Trace.WriteLine(string.Format("Error Loading configuration for key: {0}, Resetting", key));
            }
            if (obj == null)
                obj = new T();
            return obj;
        }
    }
}
