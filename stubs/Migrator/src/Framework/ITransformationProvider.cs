// Stand-in for Migrator.Framework.ITransformationProvider: the schema calls 017's migrations make.
using System.Data;

namespace Migrator.Framework
{
    public interface ITransformationProvider
    {
        void AddTable(string name, params IDbField[] fields);

        void RemoveTable(string name);

        void RenameTable(string oldName, string newName);

        bool TableExists(string table);

        void AddColumn(string table, Column column);

        void AddColumn(string table, string column, DbType type);

        void AddColumn(string table, string column, DbType type, int size);

        void AddColumn(string table, string column, DbType type, ColumnProperty property);

        void AddColumn(string table, string column, DbType type, object defaultValue);

        void AddColumn(string table, string column, DbType type, int size, ColumnProperty property);

        void AddColumn(string table, string column, DbType type, int size, ColumnProperty property, object defaultValue);

        void ChangeColumn(string table, Column column);

        void RenameColumn(string table, string oldName, string newName);

        void RemoveColumn(string table, string column);

        bool ColumnExists(string table, string column);

        void AddForeignKey(string name, string table, string column, string refTable, string refColumn);

        void RemoveForeignKey(string table, string name);

        /// <summary>
        /// Drops every foreign key of the table that uses the column.
        /// </summary>
        void RemoveAllForeignKeys(string table, string column);

        ForeignKeyConstraint[] GetForeignKeyConstraints(string table);

        void AddUniqueConstraint(string name, string table, params string[] columns);

        /// <summary>
        /// Drops a named unique, foreign key or check constraint; one that is not there is an error.
        /// </summary>
        void RemoveConstraint(string table, string name);

        int Insert(string table, string[] columns, object[] values);

        /// <summary>
        /// Sets the columns on every row of the table.
        /// </summary>
        int Update(string table, string[] columns, object[] values);

        int ExecuteNonQuery(string sql);

        int ExecuteNonQuery(string sql, int timeout);
    }
}
