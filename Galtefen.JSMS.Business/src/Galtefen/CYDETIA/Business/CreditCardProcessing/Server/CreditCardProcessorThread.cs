/*
 * Declares CreditCardProcessorThread as a public class with no fields, properties or methods, so
 * an instance carries no state or behaviour, and nothing in this file uses the imported
 * namespaces.
 */
using NLog;
using Galtefen.CYDETIA.Business.Services.Store;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Contracts;
using Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts;
using Galtefen.JSMS.Business.CreditCardProcessing.Server.Contracts;
using Galtefen.JSMS.Business.Interfaces.Contracts;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing;


namespace Galtefen.CYDETIA.Business.CreditCardProcessing.Server
{
    public class CreditCardProcessorThread
    {
    }
}
