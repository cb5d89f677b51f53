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
        Company = 2,

        // Other names of the stored values: 1 is the natural person and 2 the company (the fiscal
        // documents send the full name for 1 and the company name for 2), and the v11 customer DTO
        // maps 1 to PrincipalCustomer, 2 to GuestCustomer and any other value to Unknown, then
        // writes the same int back.
        PERSON = Person,
        COMPANY = Company,
        BusinessEntity = Company,
        PrincipalCustomer = Person,
        GuestCustomer = Company,
        Unknown = None
    }
}
