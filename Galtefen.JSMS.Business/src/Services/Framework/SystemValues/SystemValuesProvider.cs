/*
 * Reads and writes string settings by key, each held as a SystemValue row and reached through
 * units of work from an app session. Each read opens its own unit of work, takes the first row
 * whose Key matches and returns its Value, or null when no row matches. The typed getters parse
 * that string and fall back to a default the caller gives. Each write looks the row up by key,
 * creates it if absent, sets Value and commits in one unit of work. The typed setters format with
 * the invariant culture so the getters can parse the values back.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Galtefen.JSMS.Business.Model.Admin.Values;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.Framework.SystemValues {
    public class SystemValuesProvider {
        /// <summary>
        /// Set once in the constructor; every read and write takes its unit of work or data layer
        /// from this session.
        /// </summary>
        private IAppSession _appSession;


        public SystemValuesProvider(IAppSession appSession) {
            this._appSession = appSession;
        }

        /// <summary>
        /// FirstOrDefault means that if several rows share a key, whichever the query returns first
        /// wins; with no match the result is null.
        /// </summary>
        public string GetValue(string key) {
            using (var uow = _appSession.BeginUnitOfWork()) {
                return uow.Query<SystemValue>().Where(setting => setting.Key == key).Select(s => s.Value).FirstOrDefault();
            }
        }

        public async Task<string> GetValueAsync(string key, System.Threading.CancellationToken token = default) {
            using (var uow = _appSession.BeginUnitOfWork()) {
                // The query is awaited inside the using block, so the unit of work is disposed
                // only after the result arrives; the token can cancel the query.
                return await uow.Query<SystemValue>().Where(setting => setting.Key == key).Select(s => s.Value)
                    .FirstOrDefaultAsync(token);
            }
        }

        public DateTime? GetValueAsDateTime(string key, DateTime? defaultValue) {
            // A missing key yields null, which TryParse rejects, so the default is returned.
            // Parsing with the invariant culture matches how the DateTime setters format.
            if (DateTime.TryParse(
                GetValue(key),
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out DateTime value)) {
                return value;
            }
            return defaultValue;
        }

        public async Task<DateTime?> GetValueAsDateTimeAsync(string key, DateTime? defaultValue = default,
            System.Threading.CancellationToken token = default) {
            if (DateTime.TryParse(
                await GetValueAsync(key, token),
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out DateTime value)) {
                return value;
            }

            return defaultValue;
        }

        public async Task<int?> GetValueAsIntegerAsync(string key, int? defaultValue = default,
            System.Threading.CancellationToken token = default) {
            if (int.TryParse(await GetValueAsync(key, token), out var value)) {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// A stored "7" returns 7, while "7.5", "abc" or a missing key returns defaultValue.
        /// </summary>
        public int? GetValueAsInteger(string key, int? defaultValue = default) {
            if (int.TryParse(GetValue(key), out var value)) {
                return value;
            }

            return defaultValue;
        }

        public void SetValue(string key, string value) {
            using (var uow = _appSession.BeginUnitOfWork()) {
                var systemValue = uow.Query<SystemValue>().FirstOrDefault(s => s.Key == key);
                // When no row exists, a new SystemValue is created in this same unit of work with
                // its Key set, so the commit inserts it; otherwise the existing row is updated.
                if (systemValue == null) {
                    systemValue = new SystemValue(uow);
                    systemValue.Key = key;
                }

                systemValue.Value = value;
                uow.CommitChanges();
            }
        }

        public async Task SetValueAsync(string key, string value, System.Threading.CancellationToken token = default) {
            // This opens a UnitOfWork directly over the session's data layer instead of calling
            // BeginUnitOfWork, then runs the same lookup, insert-or-update and commit.
            using (var uow = new UnitOfWork(_appSession.dataLayer)) {
                var systemValue = await uow.Query<SystemValue>().FirstOrDefaultAsync(s => s.Key == key, token);
                if (systemValue == null) {
                    systemValue = new SystemValue(uow);
                    systemValue.Key = key;
                }

                systemValue.Value = value;
                await uow.CommitChangesAsync(token);
            }
        }

        public async Task SetValueAsync(string key, int value, System.Threading.CancellationToken token = default) {
            // For example, -5 is stored as "-5", which GetValueAsInteger parses back to -5.
            await SetValueAsync(key, value.ToString(CultureInfo.InvariantCulture), token);
        }

        public void SetValue(string key, DateTime value) {
            // The invariant-culture format matches what GetValueAsDateTime parses, so the value
            // reads back the same.
            SetValue(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public async Task SetValueAsync(string key, DateTime value,
            System.Threading.CancellationToken token = default) {
            await SetValueAsync(key, value.ToString(CultureInfo.InvariantCulture), token);
        }

        public void SetValue(string key, DateTime? value) {
            // A null argument stores a null value, which clears the setting so the getters return
            // their default.
            SetValue(key, value?.ToString(CultureInfo.InvariantCulture));
        }
    }
}
