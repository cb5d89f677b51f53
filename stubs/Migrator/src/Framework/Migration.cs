// Stand-in for Migrator.Framework.Migration: the base class of 017's migrations.
namespace Migrator.Framework
{
    /// <summary>
    /// One schema change. The Migrator hands it the provider in <see cref="Database"/> before it calls Up.
    /// </summary>
    public abstract class Migration
    {
        public ITransformationProvider Database { get; internal set; }

        public abstract void Up();

        public abstract void Down();
    }
}
