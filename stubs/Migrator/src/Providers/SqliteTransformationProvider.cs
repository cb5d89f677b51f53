// Stand-in for Migrator's SQL Server provider: turns the migrations' schema calls into SQLite DDL on the file the connection string names.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Microsoft.Data.Sqlite;
using Migrator.Framework;
using ForeignKeyConstraint = Migrator.Framework.ForeignKeyConstraint;

namespace Migrator.Providers
{
    internal sealed class SqliteTransformationProvider : ITransformationProvider, IDisposable
    {
        readonly SqliteConnection _connection;
        readonly ILogger _logger;
        SqliteTransaction _transaction;

        public SqliteTransformationProvider(string connectionString, ILogger logger)
        {
            _logger = logger;
            _connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = SqliteDatabaseFile.PathOf(connectionString) }.ToString());
            _connection.Open();
        }

        public void Dispose()
        {
            _transaction?.Dispose();
            _connection.Dispose();
        }

        internal void BeginTransaction()
        {
            _transaction = _connection.BeginTransaction();
        }

        internal void Commit()
        {
            _transaction.Commit();
            _transaction.Dispose();
            _transaction = null;
        }

        internal void Rollback()
        {
            _transaction.Rollback();
            _transaction.Dispose();
            _transaction = null;
        }

        /// <summary>
        /// SchemaInfo holds one row per applied migration: its Version and the TimeStamp it was applied at.
        /// </summary>
        internal List<long> AppliedVersions()
        {
            Execute("CREATE TABLE IF NOT EXISTS \"SchemaInfo\" (\"Version\" BIGINT NOT NULL PRIMARY KEY, \"TimeStamp\" DATETIME NOT NULL)");
            return Query("SELECT \"Version\" FROM \"SchemaInfo\" ORDER BY \"Version\"").Select(v => Convert.ToInt64(v, CultureInfo.InvariantCulture)).ToList();
        }

        internal void RecordVersion(long version)
        {
            Execute("INSERT INTO \"SchemaInfo\" (\"Version\", \"TimeStamp\") VALUES (@p0, @p1)", version, DateTime.Now);
        }

        public void AddTable(string name, params IDbField[] fields)
        {
            var columns = fields.Cast<Column>().ToList();
            // SQLite numbers rows only through an INTEGER PRIMARY KEY, so an identity column of a table
            // without a declared key becomes that key.
            var keys = columns.Where(c => Has(c, ColumnProperty.PrimaryKey)).ToList();
            if (keys.Count == 0)
                keys = columns.Where(c => Has(c, ColumnProperty.Identity)).ToList();
            bool inlineKey = keys.Count == 1;

            var items = columns.Select(c => ColumnSql(c, inlineKey && keys.Contains(c), true)).ToList();
            if (keys.Count > 1)
                items.Add("PRIMARY KEY (" + string.Join(", ", keys.Select(c => Quote(c.Name))) + ")");
            Execute("CREATE TABLE " + Quote(name) + " (" + string.Join(", ", items) + ")");

            foreach (var column in columns.Where(c => Has(c, ColumnProperty.Indexed)))
                AddIndex(name, column.Name, false);
        }

        public void RemoveTable(string name)
        {
            Execute("DROP TABLE " + Quote(name));
        }

        public void RenameTable(string oldName, string newName)
        {
            Execute("ALTER TABLE " + Quote(oldName) + " RENAME TO " + Quote(newName));
        }

        public bool TableExists(string table)
        {
            return TableSql(table) != null;
        }

        public void AddColumn(string table, Column column)
        {
            // SQLite adds no UNIQUE column, so uniqueness comes as an index, like Indexed.
            Execute("ALTER TABLE " + Quote(table) + " ADD COLUMN " + ColumnSql(column, IsKey(column), false));
            if (Has(column, ColumnProperty.Unique) || Has(column, ColumnProperty.Indexed))
                AddIndex(table, column.Name, Has(column, ColumnProperty.Unique));
        }

        public void AddColumn(string table, string column, DbType type)
        {
            AddColumn(table, new Column(column, type));
        }

        public void AddColumn(string table, string column, DbType type, int size)
        {
            AddColumn(table, new Column(column, type, size));
        }

        public void AddColumn(string table, string column, DbType type, ColumnProperty property)
        {
            AddColumn(table, new Column(column, type, property));
        }

        public void AddColumn(string table, string column, DbType type, object defaultValue)
        {
            AddColumn(table, new Column(column, type, defaultValue));
        }

        public void AddColumn(string table, string column, DbType type, int size, ColumnProperty property)
        {
            AddColumn(table, new Column(column, type, size, property));
        }

        public void AddColumn(string table, string column, DbType type, int size, ColumnProperty property, object defaultValue)
        {
            AddColumn(table, new Column(column, type, size, property, defaultValue));
        }

        /// <summary>
        /// SQLite changes no column in place: the table is rebuilt with the new definition and its rows copied.
        /// </summary>
        public void ChangeColumn(string table, Column column)
        {
            Rebuild(table, definition =>
            {
                int index = definition.Items.FindIndex(i => !TableDefinition.IsConstraint(i) && Same(TableDefinition.NameOf(i), column.Name));
                if (index < 0)
                    throw new InvalidOperationException("no such column: " + table + "." + column.Name);
                definition.Items[index] = ColumnSql(column, IsKey(column), true);
            });
        }

        public void RenameColumn(string table, string oldName, string newName)
        {
            Execute("ALTER TABLE " + Quote(table) + " RENAME COLUMN " + Quote(oldName) + " TO " + Quote(newName));
        }

        public void RemoveColumn(string table, string column)
        {
            Execute("ALTER TABLE " + Quote(table) + " DROP COLUMN " + Quote(column));
        }

        public bool ColumnExists(string table, string column)
        {
            return Query("SELECT name FROM pragma_table_info(@p0)", table).Any(n => Same((string)n, column));
        }

        /// <summary>
        /// SQLite adds no key to a table in place: the table is rebuilt with the named key.
        /// </summary>
        public void AddForeignKey(string name, string table, string column, string refTable, string refColumn)
        {
            Rebuild(table, definition => definition.Items.Add(
                "CONSTRAINT " + Quote(name) + " FOREIGN KEY (" + Quote(column) + ") REFERENCES " + Quote(refTable) + " (" + Quote(refColumn) + ")"));
        }

        public void RemoveForeignKey(string table, string name)
        {
            RemoveConstraint(table, name);
        }

        public void RemoveAllForeignKeys(string table, string column)
        {
            if (!GetForeignKeyDefinitions(table).Any(fk => fk.Columns.Any(c => Same(c, column))))
                return;
            Rebuild(table, definition => definition.Items.RemoveAll(i =>
            {
                var columns = TableDefinition.ForeignKeyColumns(i);
                return columns != null && columns.Any(c => Same(c, column));
            }));
        }

        /// <summary>
        /// Only table-level FOREIGN KEY items in the stored CREATE TABLE text are found here, so a
        /// key written inline on a column with REFERENCES is not listed, and a key without a
        /// CONSTRAINT name comes back with a null name. SQL Server's catalog lists every foreign
        /// key, each with a name.
        /// </summary>
        public ForeignKeyConstraint[] GetForeignKeyConstraints(string table)
        {
            return GetForeignKeyDefinitions(table).ToArray();
        }

        /// <summary>
        /// A unique constraint is kept as a unique index of the same name.
        /// </summary>
        public void AddUniqueConstraint(string name, string table, params string[] columns)
        {
            Execute("CREATE UNIQUE INDEX " + Quote(name) + " ON " + Quote(table) + " (" + string.Join(", ", columns.Select(Quote)) + ")");
        }

        public void RemoveConstraint(string table, string name)
        {
            if (Query("SELECT name FROM sqlite_master WHERE type = 'index' AND tbl_name = @p0 COLLATE NOCASE AND name = @p1 COLLATE NOCASE", table, name).Any())
            {
                Execute("DROP INDEX " + Quote(name));
                return;
            }
            string sql = TableSql(table) ?? throw new InvalidOperationException("no such table: " + table);
            if (!TableDefinition.Parse(sql).Items.Any(i => TableDefinition.IsConstraint(i) && Same(TableDefinition.NameOf(i), name)))
                throw new InvalidOperationException("no such constraint: " + name + " on table " + table);
            Rebuild(table, definition => definition.Items.RemoveAll(i => TableDefinition.IsConstraint(i) && Same(TableDefinition.NameOf(i), name)));
        }

        public int Insert(string table, string[] columns, object[] values)
        {
            return Execute("INSERT INTO " + Quote(table) + " (" + string.Join(", ", columns.Select(Quote)) + ") VALUES ("
                + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")", values);
        }

        public int Update(string table, string[] columns, object[] values)
        {
            return Execute("UPDATE " + Quote(table) + " SET " + string.Join(", ", columns.Select((c, i) => Quote(c) + " = @p" + i)), values);
        }

        /// <summary>
        /// The SQL goes to SQLite as it is written.
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            // SQL in SQL Server's dialect that SQLite lacks, such as GETDATE() or TOP, fails here.
            // The SQL Server provider would run it.
            return Execute(sql);
        }

        /// <summary>
        /// The timeout is in seconds, as SqliteCommand.CommandTimeout takes it.
        /// </summary>
        public int ExecuteNonQuery(string sql, int timeout)
        {
            using (var command = Command(sql, new object[0]))
            {
                command.CommandTimeout = timeout;
                _logger.ApplyingDBChange(sql);
                return command.ExecuteNonQuery();
            }
        }

        int Execute(string sql, params object[] values)
        {
            using (var command = Command(sql, values))
            {
                _logger.ApplyingDBChange(sql);
                return command.ExecuteNonQuery();
            }
        }

        List<object> Query(string sql, params object[] values)
        {
            var result = new List<object>();
            using (var command = Command(sql, values))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                    result.Add(reader.GetValue(0));
            }
            return result;
        }

        SqliteCommand Command(string sql, object[] values)
        {
            var command = _connection.CreateCommand();
            command.Transaction = _transaction;
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        string TableSql(string table)
        {
            return (string)Query("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", table).FirstOrDefault();
        }

        IEnumerable<ForeignKeyConstraint> GetForeignKeyDefinitions(string table)
        {
            string sql = TableSql(table);
            if (sql == null)
                return Enumerable.Empty<ForeignKeyConstraint>();
            return TableDefinition.Parse(sql).Items
                .Select(i => new { Item = i, Columns = TableDefinition.ForeignKeyColumns(i) })
                .Where(i => i.Columns != null)
                .Select(i => new ForeignKeyConstraint(TableDefinition.NameOf(i.Item), i.Columns))
                .ToList();
        }

        /// <summary>
        /// Rebuilds a table the way SQLite allows: a new table with the changed definition, the rows copied
        /// over by column name, the old table dropped, the new one renamed, its indexes and triggers made again.
        /// The legacy rename leaves the views that name the table untouched.
        /// </summary>
        void Rebuild(string table, Action<TableDefinition> change)
        {
            string name = (string)Query("SELECT name FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", table).FirstOrDefault()
                ?? throw new InvalidOperationException("no such table: " + table);
            var definition = TableDefinition.Parse(TableSql(name));
            change(definition);

            var dependents = Query("SELECT sql FROM sqlite_master WHERE tbl_name = @p0 AND type IN ('index', 'trigger') AND sql IS NOT NULL", name).Cast<string>().ToList();
            var oldColumns = Query("SELECT name FROM pragma_table_info(@p0)", name).Cast<string>().ToList();
            string rebuilt = name + "__rebuild";

            Execute(definition.ToSql(Quote(rebuilt)));
            var newColumns = Query("SELECT name FROM pragma_table_info(@p0)", rebuilt).Cast<string>().ToList();
            var copied = newColumns.Where(n => oldColumns.Any(o => Same(o, n))).ToList();
            Execute("INSERT INTO " + Quote(rebuilt) + " (" + string.Join(", ", copied.Select(Quote)) + ") SELECT "
                + string.Join(", ", copied.Select(Quote)) + " FROM " + Quote(name));
            Execute("DROP TABLE " + Quote(name));
            Execute("PRAGMA legacy_alter_table = ON");
            Execute("ALTER TABLE " + Quote(rebuilt) + " RENAME TO " + Quote(name));
            Execute("PRAGMA legacy_alter_table = OFF");
            foreach (var sql in dependents)
                Execute(sql);
        }

        void AddIndex(string table, string column, bool unique)
        {
            Execute("CREATE " + (unique ? "UNIQUE " : "") + "INDEX " + Quote((unique ? "UQ_" : "IX_") + table + "_" + column) + " ON " + Quote(table) + " (" + Quote(column) + ")");
        }

        /// <summary>
        /// A column definition. A key column written inline takes PRIMARY KEY, an identity key the
        /// AUTOINCREMENT row number; UNIQUE is written only where the table is created.
        /// </summary>
        static string ColumnSql(Column column, bool inlineKey, bool inlineUnique)
        {
            bool identity = Has(column, ColumnProperty.Identity);
            string sql = Quote(column.Name) + " ";
            // Here a key column's declared type becomes INTEGER, SQLite's 64-bit row number, so an
            // Int32 identity key is stored as 64-bit. An identity column that is not the single
            // inline key gets only NOT NULL and no numbering, whereas SQL Server numbers any
            // IDENTITY column.
            if (inlineKey && identity)
                sql += "INTEGER PRIMARY KEY AUTOINCREMENT";
            else
            {
                sql += SqlType(column.Type, column.Size);
                if (inlineKey)
                    sql += " PRIMARY KEY";
                if (Has(column, ColumnProperty.NotNull) || identity)
                    sql += " NOT NULL";
            }
            if (inlineUnique && Has(column, ColumnProperty.Unique))
                sql += " UNIQUE";
            if (column.DefaultValue != null)
                sql += " DEFAULT " + Literal(column.DefaultValue);
            return sql;
        }

        /// <summary>
        /// SQL Server's names for the column types, which give SQLite the same affinity (text, integer,
        /// numeric) and tell a reader the type; strings longer than 4000 or without a size are TEXT.
        /// </summary>
        static string SqlType(DbType type, int size)
        {
            switch (type)
            {
                case DbType.AnsiString:
                    // SQLite keeps the declared type name but enforces neither its length nor its
                    // type. A string longer than NVARCHAR(50), or text put in an INT column, is
                    // stored as given, where SQL Server rejects it.
                    return size > 0 && size <= 8000 ? "VARCHAR(" + size + ")" : "TEXT";
                case DbType.String:
                    return size > 0 && size <= 4000 ? "NVARCHAR(" + size + ")" : "TEXT";
                case DbType.Boolean:
                    return "BIT";
                case DbType.Int32:
                    return "INT";
                case DbType.Int64:
                    return "BIGINT";
                case DbType.Currency:
                    return "MONEY";
                case DbType.Decimal:
                    return "DECIMAL";
                case DbType.Date:
                    return "DATE";
                case DbType.DateTime:
                    return "DATETIME";
                case DbType.Guid:
                    return "UNIQUEIDENTIFIER";
                default:
                    // Other DbTypes, such as Double, Int16 or Binary, throw here, where the SQL
                    // Server provider has a column type for them.
                    throw new NotSupportedException("No SQLite column type for DbType." + type);
            }
        }

        /// <summary>
        /// A default value as a SQL literal (DDL takes no parameters): text quoted, true and false as 1 and 0.
        /// </summary>
        static string Literal(object value)
        {
            switch (value)
            {
                case bool b:
                    return b ? "1" : "0";
                case DateTime d:
                    return "'" + d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                case string _:
                case Guid _:
                    return "'" + value.ToString().Replace("'", "''") + "'";
                case IFormattable f:
                    return f.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return "'" + value.ToString().Replace("'", "''") + "'";
            }
        }

        static bool IsKey(Column column)
        {
            return Has(column, ColumnProperty.PrimaryKey) || Has(column, ColumnProperty.Identity);
        }

        static bool Has(Column column, ColumnProperty property)
        {
            return (column.ColumnProperty & property) == property;
        }

        static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
