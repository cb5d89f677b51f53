/*
 * Integer codes for data-change messages, one per entity kind, running in order from 10000 for
 * invoices to 10008 for web orders; every value is distinct, so a receiver can switch on it
 * directly.
 */
namespace Galtefen.JSMS.Business.Constants
{
    public class MessageTypes
    {
        public const int msgInvoiceDataUpdated = 10000;
        public const int msgCustomerDataUpdated = 10001;
        public const int msgProdutDataUpdated = 10002;
        public const int msgVendorDataUpdated = 10003;
        public const int msgDepartmentDataUpdated = 10004;
        public const int msgCategoryDataUpdated = 10005;
        public const int msgLocationDataUpdated = 10006;
        public const int msgBookDataUpdated = 10007;
        public const int msgWebOrderDataUpdated = 10008;
    }
}
