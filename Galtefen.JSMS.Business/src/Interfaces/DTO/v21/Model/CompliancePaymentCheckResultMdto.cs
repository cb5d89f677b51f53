/*
 * Answer to a payment compliance check: whether the payment can be accepted, plus a message.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21.Model
{
    public class CompliancePaymentCheckResultMdto
    {
        public bool CanAcceptPayment { get; set; }

        public string Message { get; set; }
    }
}
