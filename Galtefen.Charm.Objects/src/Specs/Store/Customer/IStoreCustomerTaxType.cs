/*
 * Read-only customer tax type: description, code, fiscal code and active flag.
 */
namespace Galtefen.Charm.Objects.Specs.Store.Customer
{
    public interface IStoreCustomerTaxType
    {
        string Descrip { get; }
        string Code { get; }
        string FiscalCode { get; }
        bool IsActive { get; }
    }
}
