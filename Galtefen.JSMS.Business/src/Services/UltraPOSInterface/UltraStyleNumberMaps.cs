/*
 * Maps Ultra style numbers to local ones from a system setting that holds a comma-separated list
 * of "ultra=local" pairs. The setting is read lazily on the first lookup.
 */
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Services.UltraPOSInterface
{
    public class UltraStyleNumberMaps
    {
        private ISystemSettingsManager _settings;
        public UltraStyleNumberMaps(ISystemSettingsManager settings)
        {
            _settings = settings;
        }
        /// <summary>
        /// Null until loaded; it is public, so callers can replace it.
        /// </summary>
        public IDictionary<string, string> _mappings;
        private void LoadMappings()
        {
            LoadMappings(
                _settings.
                    getSettingAsString(
                        SettingKeys.skSystemInterfaceUltraPOSFileImportStyleNumberMaps, ""));
        }
        /// <summary>
        /// For example, "A1=B1, A2 = B2" yields A1→B1 and A2→B2 with whitespace trimmed. Entries
        /// without exactly one '=' are ignored, and a later duplicate key overwrites an earlier
        /// one. A blank map leaves an empty dictionary, so the setting is not read again.
        /// </summary>
        public void LoadMappings(string map)
        {
            _mappings = new Dictionary<string, string>();

            if (string.IsNullOrWhiteSpace(map))
            {
                return;
            }

            foreach (var mapping in map.Split(new[] { ',' }))
            {
                var pair = mapping.Split(new[] { '=' });
                if (pair.Length == 2)
                {
                    var left = pair[0].Trim();
                    var right = pair[1].Trim();

                    _mappings[left] = right;
                }
            }

        }

        /// <summary>
        /// Returns null when the number has no mapping.
        /// </summary>
        public string GetCharmNumberForUltraNumber(string ultraNumber)
        {
            if (_mappings == null)
            {
                LoadMappings();

            }

            if (!_mappings.ContainsKey(ultraNumber))
            {
                return null;
            }

            return _mappings[ultraNumber];
        }

        /// <summary>
        /// Falls back to the Ultra number itself when the mapping is missing or blank.
        /// </summary>
        public string MapToCharmNumber(string ultraNumber)
        {
            var r = GetCharmNumberForUltraNumber(ultraNumber);

            if (string.IsNullOrWhiteSpace(r))
            {
                return ultraNumber;
            }

            return r;
        }
    };
}
