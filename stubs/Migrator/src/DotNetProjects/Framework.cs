// Stand-in for DotNetProjects.Migrator.Framework, the name some of 017's migrations import: the same migration types as Migrator.Framework, which runs them.
using System.Data;

namespace DotNetProjects.Migrator.Framework
{
    public abstract class Migration : global::Migrator.Framework.Migration
    {
    }

    public class MigrationAttribute : global::Migrator.Framework.MigrationAttribute
    {
        public MigrationAttribute(int year, int month, int day, int hour = 0, int minute = 0, int second = 0)
            : base(year, month, day, hour, minute, second)
        {
        }
    }

    /// <summary>
    /// The flags these migrations set, with Migrator.Framework.ColumnProperty's values.
    /// </summary>
    public enum ColumnProperty
    {
        /// <summary>
        /// The library's enum also has Null, Identity, Unique and more; this stub has only these
        /// two.
        /// </summary>
        NotNull = global::Migrator.Framework.ColumnProperty.NotNull,
        PrimaryKeyWithIdentity = global::Migrator.Framework.ColumnProperty.PrimaryKeyWithIdentity
    }

    public class Column : global::Migrator.Framework.Column
    {
        public Column(string name, DbType type)
            : base(name, type)
        {
        }

        public Column(string name, DbType type, int size)
            : base(name, type, size)
        {
        }

        public Column(string name, DbType type, ColumnProperty property)
            : base(name, type, (global::Migrator.Framework.ColumnProperty)property)
        {
        }
    }

    public static class TransformationProviderExtensions
    {
        public static void AddColumn(this global::Migrator.Framework.ITransformationProvider database, string table, string column, DbType type, int size, ColumnProperty property, object defaultValue)
        {
            database.AddColumn(table, column, type, size, (global::Migrator.Framework.ColumnProperty)property, defaultValue);
        }
    }
}
