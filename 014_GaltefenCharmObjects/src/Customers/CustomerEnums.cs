namespace Galtefen.Charm.Objects.Customers
{
    /// <summary>
    /// The values are spaced by 10 so levels can be ordered numerically; NotSet is 0, which is also
    /// the default.
    /// </summary>
    public enum CustomerRiskLevel
    {
        NotSet = 0,
        Low = 10,
        Medium = 20,
        High = 30
    }

    /// <summary>
    /// None is 0, so an unassigned field reads as None.
    /// </summary>
    public enum CustomerType
    {
        None = 0,
        Person = 1,
        Company = 2
    }
}
