/*
 * A read-only range result with an untyped Entities object, so callers must cast it, plus first
 * and last integer ids.
 */
namespace Galtefen.Charm.Replication.Protocol.Objects
{
	public interface IReplicationGetRangeResult
	{
		object Entities { get; }
		int FirstId { get; }
		int LastId { get; }
	}
}
