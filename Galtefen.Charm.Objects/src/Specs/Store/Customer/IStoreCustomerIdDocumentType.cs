/*
 * Read-only customer identification document type: description, code, fiscal code and active flag.
 */
namespace Galtefen.Charm.Objects.Specs.Store.Customer
{
    public interface IStoreCustomerIdDocumentType
    {
        string Descrip { get; }
        string Code { get; }
        string FiscalCode { get; }
        bool IsActive { get; }
    }
}
