// Stand-in for Migrator.Framework.Column and IDbField: a column as a migration describes it.
using System.Data;

namespace Migrator.Framework
{
    /// <summary>
    /// What AddTable takes; columns are the only fields the migrations pass.
    /// </summary>
    public interface IDbField
    {
    }

    public class Column : IDbField
    {
        public Column(string name)
        {
            Name = name;
        }

        public Column(string name, DbType type)
            : this(name)
        {
            Type = type;
        }

        public Column(string name, DbType type, int size)
            : this(name, type)
        {
            Size = size;
        }

        public Column(string name, DbType type, ColumnProperty property)
            : this(name, type)
        {
            ColumnProperty = property;
        }

        public Column(string name, DbType type, object defaultValue)
            : this(name, type)
        {
            DefaultValue = defaultValue;
        }

        public Column(string name, DbType type, int size, ColumnProperty property)
            : this(name, type, size)
        {
            ColumnProperty = property;
        }

        public Column(string name, DbType type, ColumnProperty property, object defaultValue)
            : this(name, type, property)
        {
            DefaultValue = defaultValue;
        }

        public Column(string name, DbType type, int size, ColumnProperty property, object defaultValue)
            : this(name, type, size, property)
        {
            DefaultValue = defaultValue;
        }

        public string Name { get; }

        /// <summary>
        /// A column given by name only keeps DbType's first value, AnsiString.
        /// </summary>
        public DbType Type { get; }

        /// <summary>
        /// 0 when no size is given.
        /// </summary>
        public int Size { get; }

        public ColumnProperty ColumnProperty { get; }

        public object DefaultValue { get; }
    }
}
