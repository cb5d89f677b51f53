namespace Galtefen.Charm.Objects.Replication
{
    /// <summary>
    /// The values are spaced by 10; Pending is 0 and is the default.
    /// </summary>
    public enum ReplicationV3JobState
    {
        Pending = 0,
        Started = 10,
        Paused = 20,
        Finished = 30,
        // The names the store's validators use; Aborted ends a job that can never run.
        Created = Pending,
        Waiting = Paused,
        Aborted = 40
    }

}
