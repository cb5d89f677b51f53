using System;

namespace Galtefen.JSMS.Business.Interfaces.Contracts
{
    /// <summary>
    /// Read-only request view: Guid, status, and whether and why it failed.
    /// </summary>
    public interface IProcessRequest
    {
        Guid Gid { get; }

        IRequestStatus Status { get; }

        bool Errored { get; }

        string ErrorMessage { get; }
    }
}
