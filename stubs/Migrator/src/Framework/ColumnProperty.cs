// Stand-in for Migrator.Framework.ColumnProperty: the flags a migration sets on a column.
using System;

namespace Migrator.Framework
{
    [Flags]
    public enum ColumnProperty
    {
        None = 0,
        Null = 1,
        NotNull = 2,
        Identity = 4,
        Unique = 8,
        Indexed = 16,
        PrimaryKey = 32 | NotNull,
        PrimaryKeyWithIdentity = PrimaryKey | Identity
    }
}
