/*
 * Life-cycle states of a request, numbered 100 to 102; 0 is not a member.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.Server.Contracts
{
    public enum PaymentProcessRequestStatus
    {
        Pending = 100,
        Processing = 101,
        Complete = 102
    }
}
