/*
 * Job states valued 0, 10, 20 and 30; the enum's default value is Pending.
 */
namespace Galtefen.Charm.Replication.v3
{
	public enum ReplicationV3JobState
	{
		Pending = 0,
		Started = 10,
		Paused = 20,
		Finished = 30,
	}
}
