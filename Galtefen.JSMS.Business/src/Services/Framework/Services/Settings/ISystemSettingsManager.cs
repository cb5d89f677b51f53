/*
 * Declares typed read and write access to settings by key, mirroring the public members of
 * SettingsManager. Each reader takes a default that is used for a missing key or for text that
 * will not parse. setSetting has one overload per stored type, plus a generic one that serialises
 * any other type to XML.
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
    /// The system settings of the current session, read and written by key.
    /// </summary>
    public interface ISystemSettingsManager
    {
        string this[string settingKey] { get; set; }
        bool exists(string settingKey);
        string getSettingAsString(string key);
        string getSettingAsString(string key, string defaultValue);
        decimal getSettingAsDecimal(string key, decimal defaultValue);
        Guid? getSettingAsGuid(string key, Guid? defaultValue);
        /// <summary>
        /// The default is 0 when none is passed.
        /// </summary>
        int getSettingAsInt(string key, int defaultValue = 0);
        bool getSettingAsBool(string key, bool defaultValue);
        DateTime GetSettingAsTime(string key, DateTime defaultValue);
        DateTime? GetSettingAsDateTime(string key, DateTime? defaultValue = null);
        TimeSpan GetSettingAsTimeSpan(string key, TimeSpan defaultValue);
        void setSetting(string key, bool value);
        void setSetting(string key, string value);
        void setSetting(string key, DateTime value);
        void setSetting(string key, DateTime? value);
        void setSetting(string key, Guid? value);
        void setSetting(string key, TimeSpan value);
        void setSetting(string key, object value);
        void setSetting(string key, int value);
        void setSetting(string key, decimal value);
        void setSetting<T>(string key, T value);
        /// <summary>
        /// T needs a public parameterless constructor, because a missing or unreadable value yields
        /// new T.
        /// </summary>
        T getSetting<T>(string key ) where T: class,new();
    }
}
