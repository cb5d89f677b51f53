/*
 * Holds captured signature image bytes and whether the customer cancelled signing.
 */
using Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts;

namespace Galtefen.CYDETIA.Business.CreditCardProcessing.TerminalManagers.Common
{
    public class SignatureData : ISignatureData
    {
        public byte[] Data { get; set; }
        public bool Cancelled { get; set; }
    }
}
