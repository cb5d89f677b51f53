// Stand-in for DevExpress XPO: the data store and data layers, kept in a SQLite file through Microsoft.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using Microsoft.Data.Sqlite;

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption
    {
        DatabaseAndSchema,
        SchemaOnly,
        None,
        SchemaAlreadyExists
    }

    public enum SortingDirection
    {
        Ascending,
        Descending
    }

    public enum DBColumnType
    {
        Unknown, Boolean, Byte, SByte, Char, Decimal, Double, Single, Int32, UInt32, Int16, UInt16, Int64, UInt64, String, DateTime, Guid, TimeSpan, ByteArray
    }

    public class DBColumn
    {
        public DBColumn() { }

        public DBColumn(string name, bool isKey, string dbTypeName, Type type)
        {
            Name = name;
            IsKey = isKey;
            DBTypeName = dbTypeName;
            ValueType = type;
        }

        public string Name { get; set; }
        public bool IsKey { get; set; }
        public bool IsIdentity { get; set; }
        public string DBTypeName { get; set; }
        public Type ValueType { get; set; }
        public override string ToString() => Name;
    }

    public class DBPrimaryKey
    {
        public DBPrimaryKey(IEnumerable<string> columns) { Columns = columns.ToList(); }
        public List<string> Columns { get; }
    }

    public class DBTable
    {
        public DBTable() { }
        public DBTable(string name) { Name = name; }
        public string Name { get; set; }
        public List<DBColumn> Columns { get; } = new List<DBColumn>();
        public DBPrimaryKey PrimaryKey { get; set; }
        public DBColumn GetColumn(string name) => Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        public override string ToString() => Name;
    }

    /// <summary>
    /// Only AutoCreateOption is declared here, whereas the XPO interface also declares
    /// UpdateSchema, SelectData and ModifyData.
    /// </summary>
    public interface IDataStore
    {
        AutoCreateOption AutoCreateOption { get; }
    }

    public abstract class DataStoreBase : IDataStore
    {
        protected DataStoreBase(AutoCreateOption autoCreateOption) { AutoCreateOption = autoCreateOption; }
        public AutoCreateOption AutoCreateOption { get; }
    }

    /// <summary>
    /// The store of every data layer: a SQL Server connection string names the SQLite file
    /// "&lt;initial catalog&gt;.db" in the folder that CHARM_DB_DIR names (the working folder when it is unset).
    /// </summary>
    public abstract class ConnectionProviderSql : DataStoreBase
    {
        readonly HashSet<XPClassInfo> _checkedClasses = new HashSet<XPClassInfo>();
        readonly object _schemaLock = new object();

        protected ConnectionProviderSql(string connectionString, AutoCreateOption autoCreateOption) : base(autoCreateOption)
        {
            ConnectionString = connectionString;
            DatabaseFile = FileOf(connectionString);
        }

        public string ConnectionString { get; }

        /// <summary>The SQLite file that holds the data.</summary>
        public string DatabaseFile { get; }

        /// <summary>
        /// Each read opens a new SQLite connection, which the caller then owns and must dispose; in
        /// XPO this property returns the single connection that the provider holds.
        /// </summary>
        public IDbConnection Connection => CreateConnection();

        static bool _initialized;
        static readonly HashSet<string> _walFiles = new HashSet<string>();

        internal static string FileOf(string connectionString)
        {
            var parts = XpoDefault.ParseConnectionString(connectionString);
            string catalog = null;
            foreach (var k in new[] { "initial catalog", "database" })
                if (parts.TryGetValue(k, out var v) && !string.IsNullOrWhiteSpace(v)) { catalog = v.Trim(); break; }
            if (catalog == null)
                throw new Exceptions.UnableToOpenDatabaseException(connectionString, new ArgumentException("The connection string names no initial catalog"));
            var dir = Environment.GetEnvironmentVariable("CHARM_DB_DIR");
            if (string.IsNullOrEmpty(dir)) dir = Environment.CurrentDirectory;
            return Path.Combine(dir, catalog + ".db");
        }

        internal SqliteConnection CreateConnection()
        {
            if (!_initialized)
            {
                SQLitePCL.Batteries_V2.Init();
                _initialized = true;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(DatabaseFile)));
            var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = DatabaseFile, DefaultTimeout = 30, Pooling = false }.ToString());
            try
            {
                c.Open();
                if (!_walFiles.Contains(DatabaseFile))
                {
                    // Readers and one writer at a time, so that the sessions of many threads can share the file.
                    using (var cmd = c.CreateCommand())
                    {
                        cmd.CommandText = "PRAGMA journal_mode=WAL";
                        cmd.ExecuteNonQuery();
                    }
                    lock (_walFiles) _walFiles.Add(DatabaseFile);
                }
            }
            catch (Exception e)
            {
                c.Dispose();
                throw new Exceptions.UnableToOpenDatabaseException(ConnectionString, e);
            }
            return c;
        }

        /// <summary>Creates the tables and columns missing for the given classes.</summary>
        internal void EnsureSchema(IEnumerable<XPClassInfo> classes)
        {
            var todo = classes.Where(c => c.IsPersistent && c.KeyProperty != null).ToList();
            lock (_schemaLock)
            {
                if (todo.All(_checkedClasses.Contains)) return;
                using (var conn = CreateConnection())
                {
                    foreach (var ci in todo)
                    {
                        if (_checkedClasses.Contains(ci)) continue;
                        foreach (var t in ci.GetTables()) EnsureTable(conn, t);
                        _checkedClasses.Add(ci);
                    }
                }
            }
        }

        internal void EnsureSchema(XPClassInfo ci)
        {
            bool known;
            lock (_schemaLock) known = _checkedClasses.Contains(ci);
            if (ci.IsPersistent && ci.KeyProperty != null && !known)
                EnsureSchema(new[] { ci });
        }

        static void EnsureTable(SqliteConnection conn, DBTable table)
        {
            var existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = $"PRAGMA table_info({Quote(table.Name)})";
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) existing.Add(r.GetString(1));
            }
            if (existing.Count == 0)
            {
                var cols = table.Columns.Select(c => Quote(c.Name) + " " + ColumnType(c)
                    + (c.IsIdentity ? " PRIMARY KEY AUTOINCREMENT" : c.IsKey ? " PRIMARY KEY" : ""));
                Execute(conn, $"CREATE TABLE IF NOT EXISTS {Quote(table.Name)} ({string.Join(", ", cols)})");
                return;
            }
            foreach (var c in table.Columns.Where(c => !existing.Contains(c.Name)))
                Execute(conn, $"ALTER TABLE {Quote(table.Name)} ADD COLUMN {Quote(c.Name)} {ColumnType(c)}");
        }

        static void Execute(SqliteConnection conn, string sql)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        static string ColumnType(DBColumn c)
        {
            if (c.IsIdentity) return "INTEGER";
            if (!string.IsNullOrEmpty(c.DBTypeName)) return c.DBTypeName;
            var t = Nullable.GetUnderlyingType(c.ValueType) ?? c.ValueType;
            if (t == null) return "";
            if (t.IsEnum || t == typeof(bool) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte)
                || t == typeof(sbyte) || t == typeof(uint) || t == typeof(ushort) || t == typeof(ulong)) return "INTEGER";
            if (t == typeof(double) || t == typeof(float)) return "REAL";
            if (t == typeof(decimal)) return "NUMERIC";
            if (t == typeof(DateTime) || t == typeof(DateTimeOffset)) return "DATETIME";
            if (t == typeof(byte[])) return "BLOB";
            return "TEXT";
        }

        internal static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        /// <summary>A value as SQLite keeps it.</summary>
        internal static object ToDb(object value)
        {
            switch (value)
            {
                case null: return DBNull.Value;
                case DBNull _: return value;
                case bool b: return b ? 1L : 0L;
                case Enum e: return Convert.ToInt64(e, CultureInfo.InvariantCulture);
                case Guid g: return g.ToString();
                case TimeSpan ts: return ts.ToString("c", CultureInfo.InvariantCulture);
                case char ch: return ch.ToString();
                case DateTimeOffset dto: return dto.ToString("o", CultureInfo.InvariantCulture);
                case PersistentBase o: return ToDb(o.ClassInfo.KeyProperty?.GetValue(o));
                case DevExpress.Data.Filtering.OperandValue ov: return ToDb(ov.Value);
                default: return value;
            }
        }

        /// <summary>A value read from SQLite, as the given type.</summary>
        internal static object FromDb(object value, Type type)
        {
            if (value == null || value is DBNull)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value) && !(t == typeof(object))) return value;
            var inv = CultureInfo.InvariantCulture;
            if (t == typeof(object)) return value;
            if (t.IsEnum)
                return value is string s0 && !long.TryParse(s0, out _) ? Enum.Parse(t, s0, true) : Enum.ToObject(t, Convert.ToInt64(value, inv));
            if (t == typeof(bool))
                return value is string sb ? (sb == "1" || sb.Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToInt64(value, inv) != 0;
            if (t == typeof(Guid)) return value is byte[] gb ? new Guid(gb) : Guid.Parse(value.ToString());
            if (t == typeof(DateTime))
                return value is string sd ? DateTime.Parse(sd, inv, DateTimeStyles.AllowWhiteSpaces) : new DateTime(1899, 12, 30).AddDays(Convert.ToDouble(value, inv));
            if (t == typeof(DateTimeOffset)) return DateTimeOffset.Parse(value.ToString(), inv);
            if (t == typeof(TimeSpan)) return TimeSpan.Parse(value.ToString(), inv);
            if (t == typeof(char)) return value.ToString().FirstOrDefault();
            if (t == typeof(string)) return value is byte[] sbytes ? System.Text.Encoding.UTF8.GetString(sbytes) : Convert.ToString(value, inv);
            if (t == typeof(byte[])) return value is string str ? System.Text.Encoding.UTF8.GetBytes(str) : value;
            if (t == typeof(decimal) && value is double d) return (decimal)d;
            return Convert.ChangeType(value, t, inv);
        }
    }

    public class MSSqlConnectionProvider : ConnectionProviderSql
    {
        public const string XpoProviderTypeString = "MSSqlServer";

        public MSSqlConnectionProvider(string connectionString, AutoCreateOption autoCreateOption) : base(connectionString, autoCreateOption) { }

        public static string GetConnectionString(string server, string database) =>
            $"{DataStoreBase_XpoProviderTypeParameterName}={XpoProviderTypeString};data source={server};integrated security=SSPI;initial catalog={database}";

        public static string GetConnectionString(string server, string userId, string password, string database) =>
            $"{DataStoreBase_XpoProviderTypeParameterName}={XpoProviderTypeString};data source={server};user id={userId};password={password};initial catalog={database};Persist Security Info=true";

        internal const string DataStoreBase_XpoProviderTypeParameterName = "XpoProvider";
    }
}

namespace DevExpress.Xpo
{
    public interface IDataLayer : IDisposable
    {
        XPDictionary Dictionary { get; }
        AutoCreateOption AutoCreateOption { get; }
    }

    public abstract class BaseDataLayer : IDataLayer
    {
        /// <summary>
        /// Tables are created here whatever the AutoCreateOption is; in XPO, None and
        /// SchemaAlreadyExists create no tables.
        /// </summary>
        protected BaseDataLayer(XPDictionary dictionary, IDataStore provider)
        {
            Dictionary = dictionary ?? new ReflectionDictionary();
            ConnectionProvider = provider;
            var store = Store;
            // The store creates the tables of the classes that the dictionary already holds.
            store.EnsureSchema(Dictionary.PersistentClasses());
        }

        public XPDictionary Dictionary { get; }
        public IDataStore ConnectionProvider { get; private set; }
        public AutoCreateOption AutoCreateOption => ConnectionProvider.AutoCreateOption;

        internal ConnectionProviderSql Store => ConnectionProvider as ConnectionProviderSql
            ?? throw new InvalidOperationException("The data layer has no SQL connection provider");

        /// <summary>
        /// The flag is ignored and nothing is returned. In XPO, a true flag leaves the schema alone
        /// when the first class's table is missing, and the method reports the outcome as an
        /// UpdateSchemaResult.
        /// </summary>
        public void UpdateSchema(bool dontCreateIfFirstTableNotExist, params XPClassInfo[] types) => Store.EnsureSchema(types);

        public virtual void Dispose() { }
    }

    public class SimpleDataLayer : BaseDataLayer
    {
        public SimpleDataLayer(IDataStore provider) : base(null, provider) { }
        public SimpleDataLayer(XPDictionary dictionary, IDataStore provider) : base(dictionary, provider) { }
    }

    /// <summary>A data layer that many threads share; every operation opens its own connection.</summary>
    public class ThreadSafeDataLayer : BaseDataLayer
    {
        public ThreadSafeDataLayer(IDataStore provider) : base(null, provider) { }
        public ThreadSafeDataLayer(XPDictionary dictionary, IDataStore provider) : base(dictionary, provider) { }
    }

    public static class XpoDefault
    {
        [ThreadStatic] static Session _session;
        static string _connectionString;

        public static IDataLayer DataLayer { get; set; }

        public static string ConnectionString
        {
            get => _connectionString;
            set { _connectionString = value; DataLayer = null; }
        }

        public static Session Session
        {
            get => _session ?? (_session = new Session());
            set => _session = value;
        }

        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption defaultAutoCreateOption) =>
            new SimpleDataLayer(GetConnectionProvider(connectionString, defaultAutoCreateOption));

        /// <summary>The stand-in's provider opens a connection for each operation and keeps none, so nothing is left to dispose.</summary>
        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption defaultAutoCreateOption, out IDisposable[] objectsToDisposeOnDisconnect)
        {
            objectsToDisposeOnDisconnect = new IDisposable[0];
            return GetDataLayer(connectionString, defaultAutoCreateOption);
        }

        public static IDataLayer GetDataLayer(string connectionString, XPDictionary dictionary, AutoCreateOption defaultAutoCreateOption) =>
            new SimpleDataLayer(dictionary, GetConnectionProvider(connectionString, defaultAutoCreateOption));

        /// <summary>
        /// This always builds the SQLite-backed MSSqlConnectionProvider, whatever the XpoProvider
        /// part of the string names, whereas XPO picks the provider from that part.
        /// </summary>
        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption defaultAutoCreateOption) =>
            new MSSqlConnectionProvider(connectionString, defaultAutoCreateOption);

        /// <summary>The stand-in opens a connection for each operation (the driver pools none), so the string stays as it is.</summary>
        public static string GetConnectionPoolString(string connectionString) => connectionString;

        internal static Dictionary<string, string> ParseConnectionString(string connectionString)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var part in (connectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq <= 0) continue;
                result[part.Substring(0, eq).Trim()] = part.Substring(eq + 1).Trim();
            }
            return result;
        }
    }
}
