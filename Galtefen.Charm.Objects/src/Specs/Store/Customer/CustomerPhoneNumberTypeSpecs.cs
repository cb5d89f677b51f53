namespace Galtefen.Charm.Objects.Specs.Store.Customer
{
    /// <summary>
    /// Ids of the phone types a new database is seeded with (RefManager creates Home, Cell and Work
    /// in that order), by which a customer's home, work and mobile numbers are picked.
    /// </summary>
    public enum CustomerPhoneNumberTypeSpecs
    {
        HOME_PHONE = 1,
        MOBILE_PHONE = 2,
        WORK_PHONE = 3
    }
}
