/*
 * Contract for sending one text message to a configured server address and port and getting text
 * back.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Contracts
{
    public interface ISimpleTCPClient
    {
        string serverAddress { get; set; }
        int serverPort { get; set; }
        string sendData(string message, int delay = 0);
    }
}
