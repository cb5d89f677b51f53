/*
 * Outcome of a request: 0 for not processed yet, 100 for processed, 101 for errored.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.Server.Contracts
{
    public enum PaymentProcessRequestDisposition
    {
        NotProcessedYet = 0,
        Processed = 100,
        Errored = 101

    }
}
