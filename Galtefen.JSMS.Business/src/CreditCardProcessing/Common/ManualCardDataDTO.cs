/*
 * Carries keyed-in card details as strings, which PaywareProcessorManager copies into
 * CreditCardHelper for validation before a manual charge or credit.
 */
using Galtefen.JSMS.Business.Interfaces.DTO.v11;

namespace Galtefen.JSMS.Business.CreditCardProcessing.Common
{
    public class ManualCardDataDTO
    {
        public CardType CardType
        {
            get;
            set;
        }

        public string AccountNumber
        {
            get;
            set;
        }

        public string ExpirationMonth
        {
            get;
            set;
        }

        public string ExpirationYear
        {
            get;
            set;
        }

        public string Cvv
        {
            get;
            set;
        }
    }
}
