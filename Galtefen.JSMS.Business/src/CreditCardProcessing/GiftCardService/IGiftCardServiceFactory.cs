/*
 * Factory contract that returns an IGiftCardService for a Module.GiftCardServices value. It also
 * reports whether that provider is available and lists the gift card types on offer.
 */
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Common;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra.Interface;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint.Interface;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService
{
    public interface IGiftCardServiceFactory
    {
        IGiftCardService GetService(Module.GiftCardServices type);
        bool IsServiceAvailable(Module.GiftCardServices type);
        List<AvailableGiftCardType> GetAvailableGiftCardTypes();
    }
}
