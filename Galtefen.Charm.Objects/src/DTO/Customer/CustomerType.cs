
/*
 * Classifies a customer as a person or a company.
 */
namespace Galtefen.Charm.Objects.DTO.Customer
{
    public enum CustomerType
    {
        /// <summary>
        /// Zero, so any unset field of this type reads as None.
        /// </summary>
        None = 0,
        Person = 1,
        Company = 2,
    }
}
