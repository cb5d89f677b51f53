namespace Galtefen.JSMS.Business.Interfaces.Contracts
{
    /// <summary>
    /// Mutable state and message describing a request's progress.
    /// </summary>
    public interface IRequestStatus
    {
        RequestState State { get; set; }

        string StatusMessage { get; set; }
    }
}
