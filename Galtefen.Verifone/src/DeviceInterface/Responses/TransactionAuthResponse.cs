/*
 * Replaces the base success rule for authorization replies: TERMINATION_STATUS is not checked.
 */
namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class TransactionAuthResponse : TransactionResponse
    {
        // Authorization Succesful on RESULT_CODE 5
        public override bool Success()
        {
            return ResultCode == "5";
        }
    }
}
