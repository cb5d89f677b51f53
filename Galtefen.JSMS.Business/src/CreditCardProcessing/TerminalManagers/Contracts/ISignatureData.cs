/*
 * Captured signature bytes plus a settable Cancelled flag.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts
{
    public interface ISignatureData
    {
        byte[] Data { get; set; }
        bool Cancelled { get; set; }
    }
}
