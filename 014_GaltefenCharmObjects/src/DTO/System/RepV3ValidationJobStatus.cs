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
        Completed = 3
    }
}
