/*
 * Replaces the base success rule for void replies; TERMINATION_STATUS is ignored.
 */
namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class TransactionVoidResponse : TransactionResponse
    {
        // Void Succesful on RESULT_CODE 7
        public override bool Success()
        {
            return ResultCode == "7";
        }
    }
}
