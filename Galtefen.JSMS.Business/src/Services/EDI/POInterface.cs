/*
 * Defines EDI file kinds and a contract for transmitting purchase orders and receiving files, with
 * optional test mode.
 */
namespace Galtefen.JSMS.Business.Services.EDI {

    public enum EDIFileType
    {
        e850,
        e810,
        e997
    }
    public interface IPOInterface {
        void Transmit(Model.PurchaseOrder po, EDIFileType type,  bool isTest = false);
        void Receive(global::Galtefen.Framework.Business.AppSession was, bool isTest = false);
    }
}
