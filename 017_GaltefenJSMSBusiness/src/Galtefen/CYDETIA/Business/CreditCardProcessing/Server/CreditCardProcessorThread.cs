using NLog;
using Galtefen.CYDETIA.Business.CreditCardProcessing.CardProcessorManagers.Contracts;
using Galtefen.CYDETIA.Business.CreditCardProcessing.TerminalManagers.Contracts;
using Galtefen.CYDETIA.Business.CreditCardProcessing.Server.Contracts;
using Galtefen.CYDETIA.Business.Interfaces.Contracts;
using Galtefen.CYDETIA.Business.Interfaces.DTO.v11;
using Galtefen.CYDETIA.Business.Model.Store.Payment;
using Galtefen.CYDETIA.Business.Model.Store.Terminal;
using Galtefen.CYDETIA.Business.Services.Framework.Services.Base;
using Galtefen.CYDETIA.Business.Services.Framework.Services.Global;
using Galtefen.CYDETIA.Business.Services.Framework.Services.Security;
using Galtefen.CYDETIA.Business.Services.Store;
using Galtefen.CYDETIA.Business.Services.Store.InvoicePaymentProcessing;


namespace Galtefen.CYDETIA.Business.CreditCardProcessing.Server
{
    /// <summary>
    /// Has no members; the using directives above are its only content.
    /// </summary>
    public class CreditCardProcessorThread
    {
    }
}
