/*
 * Gives typed access to settings that an ISettingsProvider stores as strings by key. Each getter
 * fetches the Setting and parses its text, and falls back to the caller's default when the key is
 * missing or the text does not parse. Each setter formats its value as text, mostly
 * culture-invariant, and passes it to the provider. The generic pair stores whole objects as UTF-8
 * XML and reads them back, giving a fresh instance on any failure.
 */
using System;
using System.Linq;
using System.Text;
using Galtefen.Framework.Business.Services.Auth;
using Galtefen.Framework.Business.Services.Settings;
using System.Globalization;

namespace Galtefen.Framework.Business.Services
{
    public class SettingsManager
    {
        
        private readonly ISettingsProvider _setProv;

        public SettingsManager(IAppSession ap, ISettingsProvider setProv)
        {
            _setProv = setProv;
        }

        public SettingsManager(ISettingsProvider setProv)
        {
            _setProv = setProv;
        }

        /// <summary>
        /// Reading a missing key gives "", not null.
        /// </summary>
        public string this[string settingKey]
        {
            get { return getSettingAsString(settingKey); }
            set { setSetting(settingKey, value); }
        }

        /// <summary>
        /// This is true for a key stored with an empty value, even though typed getters return
        /// their default for it.
        /// </summary>
        public bool exists(string settingKey)
        {
            return _setProv.getSetting(settingKey) != null;
        }

        public string getSettingAsString(string key)
        {
            return getSettingAsString(key, "");
        }

        public string getSettingAsString(string key, string defaultValue)
        {
            Model.Settings.Setting s = _setProv.getSetting(key);
            if (s != null)
                return s.value;
            else
                return defaultValue;
        }

        public decimal getSettingAsDecimal(string key, decimal defaultValue)
        {
            Model.Settings.Setting s = _setProv.getSetting(key);
            if (s == null)
                return defaultValue;

            decimal d;

            // The value is parsed invariantly with NumberStyles.Number, matching the decimal
            // setter. For example, "1,234.5" reads as 1234.5, while "1.234,5" fails and gives the
            // default.
            if (decimal.TryParse(s.value, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
            {
                return d;
            }

            return defaultValue;
        }

        public Guid? getSettingAsGuid(string key, Guid? defaultValue)
        {
            Guid n;

            // A missing key becomes "" here, which fails to parse. The same happens to the empty
            // string stored for a null Guid, so both return defaultValue.
            if (Guid.TryParse(getSettingAsString(key), out n))
            {
                return n;
            }
            return defaultValue;
        }

        public int getSettingAsInt(string key, int defaultValue = 0)
        {
            Model.Settings.Setting s = _setProv.getSetting(key);
            if (s == null)
                return defaultValue;

            int i;

            // Unlike the decimal getter, this parse uses the current culture.
            if (int.TryParse(s.value, out i))
            {
                return i;
            }

            return defaultValue;
        }

        public bool getSettingAsBool(string key, bool defaultValue)
        {
            Model.Settings.Setting s = _setProv.getSetting(key);
            // The comparison ignores case, so "true", "True" and "TRUE" give true. Any other
            // stored text, such as "1" or "yes", gives false rather than the default.
            if (s != null)
                return (s.value.ToLower() == Boolean.TrueString.ToLower());
            else
                return defaultValue;
        }

        public DateTime GetSettingAsTime(string key, DateTime defaultValue)
        {
            Model.Settings.Setting s = _setProv.getSetting(key);

            DateTime v;
            // GetSettingAsTime and GetSettingAsDateTime parse identically and differ only in
            // whether the result and default are nullable.
            if (s != null)
                if (DateTime.TryParse(s.value, CultureInfo.InvariantCulture, DateTimeStyles.None, out v))
                    return v;

            return defaultValue;
        }

        public DateTime? GetSettingAsDateTime(string key, DateTime? defaultValue)
        {
            Model.Settings.Setting s = _setProv.getSetting(key);

            DateTime v;
            if (s != null)
                if (DateTime.TryParse(s.value, CultureInfo.InvariantCulture, DateTimeStyles.None, out v))
                    return v;

            return defaultValue;
        }

        public TimeSpan GetSettingAsTimeSpan(string key, TimeSpan defaultValue)
        {
            Model.Settings.Setting s = _setProv.getSetting(key);

            TimeSpan v;
            // The round-trip relies on the setter's "c" format. For example, a span of 1 day, 2
            // hours, 3 minutes and 4 seconds is stored as "1.02:03:04" and parses back to the same
            // value.
            if (s != null)
                if (TimeSpan.TryParse(s.value, CultureInfo.InvariantCulture, out v))
                    return v;

            return defaultValue;
        }

        public void setSetting(string key, bool value)
        {
            // Lowercase "true" or "false" is written, which getSettingAsBool accepts because it
            // compares lowercased text.
            _setProv.setSetting(key, value ? "true" : "false");
        }


        public void setSetting(string key, string value)
        {
            _setProv.setSetting(key, value);
        }

        public void setSetting(string key, DateTime value)
        {
            // The invariant default format keeps whole seconds only and no DateTimeKind, so
            // fractions of a second and the kind are lost on reading back.
            _setProv.setSetting(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void setSetting(string key, DateTime? value)
        {
            // A null date is stored as "", which the date getters fail to parse, so they return
            // their default.
            if (value != null)
                setSetting(key, (DateTime)value);
            else
                setSetting(key, "");
        }

        public void setSetting(string key, Guid? value)
        {
            if (value != null)
                _setProv.setSetting(key, value.ToString());
            else
            _setProv.setSetting(key, "" );
        }

        public void setSetting(string key, TimeSpan value)
        {
            _setProv.setSetting(key, value.ToString("c", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Overload resolution prefers an exact non-generic match. Otherwise it takes the generic
        /// XML overload when the argument's own type matches no non-generic one exactly. So this
        /// overload is reached mainly when the argument's static type is object.
        /// </summary>
        public void setSetting(string key, object value)
        {
            _setProv.setSetting(key, value.ToString() );
        }

        public void setSetting(string key, int value)
        {
            _setProv.setSetting(key, value.ToString( CultureInfo.InvariantCulture));
        }

        public void setSetting(string key, decimal value)
        {
            _setProv.setSetting(key, value.ToString( CultureInfo.InvariantCulture));
        }

        public void setSetting<T>(string key, T value)
        {
            // Mapping the empty prefix to the empty namespace keeps the serializer from adding its
            // default namespace declarations to the root element.
            System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            ns.Add( "","" );
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(T));
            System.IO.MemoryStream memStream = new System.IO.MemoryStream();
            ser.Serialize( memStream, value, ns );
            string s = Encoding.UTF8.GetString( memStream.ToArray() );
            setSetting(key, s);
        }

        /// <summary>
        /// A missing key reads as "", which makes Deserialize throw. That error, like any other, is
        /// traced and swallowed, and a new T() is returned, so the result is never null.
        /// </summary>
        public T getSetting<T>(string key) where T : class, new()
        {
            T r = null;
            string vs = getSettingAsString(key);
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(T));
            System.IO.MemoryStream memStream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(vs));
            try
            {
                r = ser.Deserialize(memStream) as T;
            }
            catch (System.Exception)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Error Loading configuration for key: {0}, Resetting", key));
            }
            if (r == null)
            {
                r = new T();
            }
            return r;
        }
    }
}
