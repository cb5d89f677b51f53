namespace Galtefen.Charm.Objects.Dto.Transactions
{
    /// <summary>
    /// The gap between 0 and 9 is intentional as written; only these two methods exist.
    /// </summary>
    public enum TransactionTaxCalculationMethod
    {
        Legacy = 0,
        External = 9
    }
}
