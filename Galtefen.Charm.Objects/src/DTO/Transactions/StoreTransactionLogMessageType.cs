/*
 * Levels that tag store transaction log messages, starting at Trace = 1.
 */
namespace Galtefen.Charm.Objects.Dto.Transactions
{
    public enum StoreTransactionLogMessageType
    {
        Trace = 1,
        Info = 2,
        Warn = 3,
        Error = 3,

    }

}
