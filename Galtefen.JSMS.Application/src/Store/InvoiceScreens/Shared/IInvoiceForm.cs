/*
 * Contract for opening an invoice form: load one by id, or start a new one in three ways.
 */
namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Shared
{
    public interface IInvoiceForm
    {
        void loadExisting(int id);
        void createNew();
        void createNewReturn();
        void createNewPreselect();
    }
}
