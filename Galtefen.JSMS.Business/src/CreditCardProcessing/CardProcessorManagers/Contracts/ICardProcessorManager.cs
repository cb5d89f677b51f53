/*
 * Contract for a card processor front end. A request is built from either swiped or manual card
 * data and handed over with EnqueueRequest or EnqueueAndWait. The caller later looks it up by its
 * Guid, either for its status or for the finished request with its results.
 */
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Common;
using Galtefen.JSMS.Business.CreditCardProcessing.Common;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using System;

namespace Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Contracts
{
    public interface ICardProcessorManager
    {
        CardProcessorRequest GetNewRequest(SwipedCardPaymentDataDTO data);
        CardProcessorRequest GetNewRequest(ManualCardDataDTO data);
        void EnqueueRequest(CardProcessorRequest r);
        void EnqueueAndWait(CardProcessorRequest r);
        RequestStatusDTO GetRequestStatus(Guid requestGid);

        CardProcessorRequest GetRequestResults(Guid requestGid);
    }
}
