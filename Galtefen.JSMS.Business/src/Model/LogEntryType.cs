/*
 * Names four log entry kinds with fixed numeric codes from 101 to 104.
 */
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model
{
    public enum LogEntryType
    {
        PurchaseCredit = 101,
        PaymentCredit = 102,
        PaymentDebit = 103,
        CreditConversion = 104
    }
}
