namespace Galtefen.Charm.Objects.Dto.Transactions
{
    /// <summary>
    /// Reversal is the only defined link type.
    /// </summary>
    public enum StoreTransactionLinkedPaymentTypes
    {
        Reversal = 1
    }
}
