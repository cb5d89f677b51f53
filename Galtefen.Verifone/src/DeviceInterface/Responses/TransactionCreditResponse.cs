/*
 * Replaces the base success rule for credit replies, ignoring TERMINATION_STATUS entirely.
 */
namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class TransactionCreditResponse : TransactionResponse
    {
        // Credit Succesful on RESULT_CODE 4
        public override bool Success()
        {
            return ResultCode == "4";
        }
    }
}
