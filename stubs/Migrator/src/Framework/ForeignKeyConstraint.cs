// Stand-in for Migrator.Framework.ForeignKeyConstraint: a foreign key as GetForeignKeyConstraints reports it.
namespace Migrator.Framework
{
    public class ForeignKeyConstraint
    {
        public ForeignKeyConstraint(string name, string[] columns)
        {
            Name = name;
            Columns = columns;
        }

        /// <summary>
        /// The constraint's name; null for a key declared without one.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The columns of the table that holds the key.
        /// </summary>
        public string[] Columns { get; }
    }
}
