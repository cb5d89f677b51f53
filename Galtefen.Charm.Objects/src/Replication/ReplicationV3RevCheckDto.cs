/*
 * Pairs a master id with its Rev string value.
 */
namespace Galtefen.Charm.Objects.Replication
{
    public class ReplicationV3RevCheckDto
    {
       public int MasterId { get; set; } 
       public string Rev { get; set; }
    }
}
