using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.System
{
    /// <summary>
    /// This starts at 1, so 0 is not a valid status.
    /// </summary>
    public enum RepV3ValidationJobStatus
    {
        Idle = 1,
        Running = 2,
        Completed = 3,
        // The names the store's validation job runner uses; Error ends a run that failed.
        Created = Idle,
        Processing = Running,
        Finished = Completed,
        Error = 4
    }
}
