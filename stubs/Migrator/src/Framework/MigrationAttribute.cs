// Stand-in for Migrator.Framework.MigrationAttribute: marks a migration class and gives its version.
using System;

namespace Migrator.Framework
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class MigrationAttribute : Attribute
    {
        public MigrationAttribute(long version)
        {
            Version = version;
        }

        /// <summary>
        /// The version is the date as the number yyyyMMddHHmmss, so later dates run later.
        /// </summary>
        public MigrationAttribute(int year, int month, int day, int hour = 0, int minute = 0, int second = 0)
            : this(year * 10000000000L + month * 100000000L + day * 1000000L + hour * 10000L + minute * 100L + second)
        {
        }

        public long Version { get; }
    }
}
