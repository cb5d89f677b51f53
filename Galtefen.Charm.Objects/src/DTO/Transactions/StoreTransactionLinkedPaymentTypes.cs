namespace Galtefen.Charm.Objects.Dto.Transactions
{
    /// <summary>
    /// Reversal is the only defined link type.
    /// </summary>
    public enum StoreTransactionLinkedPaymentTypes
    {
        Reversal = 1,
        /// <summary>
        /// A layaway's linked payment is the master payment's copy with the amount negated, so the
        /// two cancel out: a reversal.
        /// </summary>
        Layaway = Reversal
    }
}
