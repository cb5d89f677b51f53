/*
 * Settable terminal configuration: code, network address and port, debit and gift acceptance,
 * screen delay and screen list, and terminal type.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts
{
    public interface ITerminalConfig
    {
        string code { get; set; }
        string ipAddress { get; set; }
        int port { get; set; }
        bool acceptDebit { get; set; }
        bool acceptGift { get; set; }
        int screenDelay { get; set; }
        string screens { get; set; }
        string terminalType { get; set; }
    }
}
