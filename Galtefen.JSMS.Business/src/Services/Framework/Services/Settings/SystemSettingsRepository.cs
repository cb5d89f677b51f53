/*
 * Gives typed access to settings stored as text. Each getter reads the raw value through
 * GetSetting and parses it, falling back to the caller's default when the key is missing or the
 * text doesn't parse. Each typed setter formats its value and passes it to SetSetting(string,
 * string). Numbers, dates and time spans are written in the invariant culture so the getters can
 * read them back, and other objects are stored as XML.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;


namespace Galtefen.JSMS.Business.Services.Framework.Services.Settings
{
    /// <summary>
    /// Reads and writes system-wide settings through one XPO session that it holds for its whole
    /// life; the setters commit only a session this repository created itself, so changes on a
    /// passed-in session persist only when the session's owner commits.
    /// </summary>
    public class SystemSettingsRepository
    {

        private readonly Session _session;
        private readonly bool _ownsSession;

        public SystemSettingsRepository(Session session)
        {
            _session = session;
        }
        
        /// <summary>
        /// The Ninject container uses this constructor; it opens a new session through the app
        /// session.
        /// </summary>
        [Ninject.Inject]
        public SystemSettingsRepository(IAppSession appSession)
        {
            _session = appSession.BeginNewSession();
            _ownsSession = true;
        }

        public SystemSetting GetSetting(string key)
        {
            // QueryInTransaction also sees objects created or changed in the session but not yet
            // committed, so a key set earlier through this repository is found again before any
            // commit.
            return _session.QueryInTransaction<SystemSetting>().FirstOrDefault(s => s.setting == key);
        }

        public void SetSetting(string key, string value)
        {
            var setting = _session.QueryInTransaction<SystemSetting>().FirstOrDefault(s => s.setting == key);
            if (setting == null)
            {
                setting = new SystemSetting(_session);
                setting.setting = key;
                // Settings created here are marked as not cloud managed; an existing row keeps its
                // flag.
                setting.IsCloudManaged = false;
            }
            setting.value = value;
            if (_ownsSession)
            {
                // Save writes at once on a session outside a transaction; when a transaction is
                // open, CommitTransaction is what writes it.
                setting.Save();
                if (_session.InTransaction)
                    _session.CommitTransaction();
            }
        }

        public bool Exists(string settingKey)
        {
            var setting = GetSetting(settingKey);
            return (setting != null);
        }

        public string GetSettingAsString(string key)
        {
            return GetSettingAsString(key, "");
        }
        public string GetSettingAsString(string key, string defaultValue)
        {
            var setting = GetSetting(key);
            return setting == null ? defaultValue : setting.value;
        }

        public decimal GetSettingAsDecimal(string key, decimal defaultValue)
        {
            SystemSetting setting = GetSetting(key);
            decimal val;
            if (setting == null)
                return defaultValue;
            // Parses with the invariant culture that SetSetting(decimal) writes; unparsable text
            // gives the default, not an error.
            return !decimal.TryParse(setting.value, NumberStyles.Number, CultureInfo.InvariantCulture, out val) ? defaultValue : val;
        }

        public Guid? GetSettingAsGuid(string key, Guid? defaultValue)
        {
            string settingAsString = GetSettingAsString(key);
            Guid result;
            // A missing key reads as the empty string, which fails to parse, so the default is
            // returned; the same holds for a value stored from a null Guid?.
            if (Guid.TryParse(settingAsString, out result))
                return result;
            return defaultValue;
        }

        public int GetSettingAsInt(string key, int defaultValue = 0)
        {
            SystemSetting setting = GetSetting(key);
            int val;
            if (setting == null)
                return defaultValue;
            // Parsed with the current culture: "12" gives 12, while "12.0" or other text gives the
            // default.
            return !int.TryParse(setting.value, out val) ? defaultValue : val;
        }

        public bool GetSettingAsBool(string key, bool defaultValue)
        {
            SystemSetting setting = GetSetting(key);
            if (setting != null)
                return setting.value.ToLower() == bool.TrueString.ToLower();
            return defaultValue;
        }

        public bool IsSettingCloudManaged(string key)
        {
            var setting = GetSetting(key);
            if (setting == null)
                return false;
            return setting.IsCloudManaged;
        }

        public DateTime GetSettingAsTime(string key, DateTime defaultValue)
        {
            SystemSetting setting = GetSetting(key);
            DateTime result;
            if (setting != null && DateTime.TryParse(setting.value, CultureInfo.InvariantCulture,
                DateTimeStyles.None, out result))
                return result;
            return defaultValue;
        }

        public DateTime? GetSettingAsDateTime(string key, DateTime? defaultValue)
        {
            SystemSetting setting = GetSetting(key);
            DateTime result;
            // An empty value, as written for a null DateTime?, does not parse and gives the
            // default.
            if (setting != null && DateTime.TryParse(setting.value, CultureInfo.InvariantCulture,
                DateTimeStyles.None, out result))
                return result;
            return defaultValue;
        }

        public TimeSpan GetSettingAsTimeSpan(string key, TimeSpan defaultValue)
        {
            SystemSetting setting = GetSetting(key);
            TimeSpan result;
            // Reads the "c" format that SetSetting(key, TimeSpan) writes, for example "01:30:00"
            // for 90 minutes or "1.02:00:00" for 26 hours.
            if (setting != null && TimeSpan.TryParse(setting.value, CultureInfo.InvariantCulture, out result))
                return result;
            return defaultValue;
        }

        public void SetSetting(string key, bool value)
        {
            SetSetting(key, value ? "true" : "false");
        }

        public void SetSetting(string key, DateTime value)
        {
            // The invariant general format keeps whole seconds only, so a round trip drops
            // fractional seconds.
            SetSetting(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SetSetting(string key, DateTime? value)
        {
            // A null value is stored as the empty string, not removed, so Exists still returns
            // true for the key.
            if (value.HasValue)
                SetSetting(key, value.Value);
            else
                SetSetting(key, "");
        }

        public void SetSetting(string key, Guid? value)
        {
            SetSetting(key, value.HasValue ? value.ToString() : "");
        }

        public void SetSetting(string key, TimeSpan value)
        {
            SetSetting(key, value.ToString("c", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// C# picks this overload only when the argument's static type is object; for other types
        /// with no specific overload, the generic SetSetting&lt;T&gt; is the closer match.
        /// </summary>
        public void SetSetting(string key, object value)
        {
            SetSetting(key, value.ToString());
        }

        public void SetSetting(string key, int value)
        {
            SetSetting(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SetSetting(string key, decimal value)
        {
            SetSetting(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SetSetting<T>(string key, T value)
        {
            // A Guid is stored as plain text so GetSettingAsGuid can read it; any other type is
            // XML-serialized.
            if (value is Guid guid)
            {
                SetSetting(key, (Guid?)guid);
                return;
            }
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping an empty prefix to an empty namespace stops the serializer adding the xsi
            // and xsd declarations to the root element.
            ns.Add("", "");
            XmlSerializer xmlSerializer = new XmlSerializer(typeof (T));
            MemoryStream memoryStream = new MemoryStream();
            xmlSerializer.Serialize(memoryStream, value, ns);
            string xmlContent = UTF8Encoding.UTF8.GetString(memoryStream.ToArray());
            this.SetSetting(key, xmlContent);
        }

        public T GetSetting<T>(string key) where T : class, new()
        {
            T obj = default(T);
            string settingAsString = this.GetSettingAsString(key);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof (T));
            byte[] bytes = Encoding.UTF8.GetBytes(settingAsString);
            MemoryStream memoryStream = new MemoryStream(bytes);
            try
            {
                // A missing key, an empty value or XML that doesn't fit T throws here. The error
                // is traced and a new T() is returned instead, so the result is never null.
                obj = xmlSerializer.Deserialize(memoryStream) as T;
            }
            catch (Exception)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Error Loading configuration for key: {0}, Resetting", key));
            }
            return obj ?? new T();
        }


    }
}
