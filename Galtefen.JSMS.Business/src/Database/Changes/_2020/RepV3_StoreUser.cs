using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    /// <summary>
    /// Generates triggers and initial population for StoreUser - CRV3Mar20
    /// </summary>
    [Migration(2020, 1, 29, 12, 44, 0)]
    public class RepV3_StoreUser : Migration
    {
        // There is no Down method. Once the clients have upgraded, it can't be rolled back..

        public override void Up()
        {
            // Registers the User table as StoreUser for replication; the shown code does not say
            // what the final true argument controls.
            RepV3MigrationHelper.AddReplicationTrigger(Database, "User", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.StoreUser, true);
        }
        /// <summary>
        /// Left empty on purpose: once clients have upgraded, the replication triggers are not
        /// removed.
        /// </summary>
        public override void Down ()
        {
        }
    }
}
