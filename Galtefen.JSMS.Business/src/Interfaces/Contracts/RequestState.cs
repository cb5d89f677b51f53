namespace Galtefen.JSMS.Business.Interfaces.Contracts
{
    /// <summary>
    /// Request lifecycle stages, numbered from 100: pending, processing, completed.
    /// </summary>
    public enum RequestState
    {
        Pending = 100,
        Processing = 101,
        Completed = 102,
    }
}
