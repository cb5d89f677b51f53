/*
 * Simulates a card processor for test mode: after a fixed delay it checks the request, then
 * chooses decline, error, rejection or approval from the amount, and for swiped payments fills in
 * random authorization fields and a card brand. It overrides ProcessRequest from ProcessorManager,
 * reporting declines through request.Errored and ErrorMessage and other failures as exceptions.
 */
using System;
using System.Data.SqlClient;
using System.Threading;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Common;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Contracts;
using Galtefen.JSMS.Business.CreditCardProcessing.Common;
using Galtefen.JSMS.Business.CreditCardProcessing.Helper;
using Galtefen.JSMS.Business.CreditCardProcessing.ProcessorManagers.Common;
using Galtefen.JSMS.Business.Interfaces.Common;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.CYDETIA.Business.CreditCardProcessing.ProcessorManagers.TestProcessor
{
    public class TestProcessorManager : ProcessorManager, ICardProcessorManager
    {
        /// <summary>
        /// Milliseconds passed to Thread.Sleep on every request; setting it to 0 removes the wait.
        /// </summary>
        public int DelayTime { get; set; }
        public TestProcessorManager()
        {
            DelayTime = 2000;
        }

        protected override void ProcessRequest(CardProcessorRequest request)
        {
            // The delay runs before validation, so invalid requests also wait DelayTime
            // milliseconds (2000 by default).
            Thread.Sleep(DelayTime);

            // The order check runs before ValidateRequest, so a missing order raises
            // ArgumentNullException rather than a validation error.
            if (request.Order == null)
            {
                throw new ArgumentNullException("Order Is Required");
            }

            ValidationErrors errors;
            errors = ValidateRequest(request);
            if (errors.Count > 0)
            {
                ValidationFailedException.throwMultiple(errors);
            }
           
            // The random numbers only make messages and codes differ between calls, for example
            // "DECLINED 1834562".
            Random r = new Random();
            // Test amounts: 100.01 declines and 100.02 throws; anything else outside 100.01 to
            // 100.10 is rejected, so only 100.03 to 100.10 approve.
            if (request.Amount == 100.01M )
            {
                request.ErrorMessage = $"DECLINED {r.Next()}";
                request.Errored = true;
                return;
            }

            if (request.Amount == 100.02M)
            {
                throw new Exception($"ERROR {r.Next()}");
            }

            // Example: 100.00 and 100.11 both fall outside the range and throw here, while 100.05
            // passes on to approval.
            if (request.Amount < 100.01M || request.Amount > 100.10M )
            {
                throw new Exception("INVALID AMOUNT FOR TEST MODE");
            }

            // The error state is cleared explicitly, so a request that was marked errored earlier
            // reports success once it is approved.
            request.Errored = false;
            request.ErrorMessage = "";

            // Authorization fields are only filled for swiped payments; other payments get only
            // the raw data text.
            if (request.SwipedPaymentData != null )
            {
                // Next(999999) gives 0 to 999998 with no padding, so codes vary in length, such as
                // "A7" or "A583201"; the other fields follow the same pattern.
                request.Response.AuthorizationCode = $"A{r.Next(999999)}";
                request.Response.AvsCheckCode = $"AVS";
                request.Response.ReferenceNumber = $"REF{r.Next(9999999)}";
                request.Response.TransactionRoutingId = $"TRT{r.Next(9999)}";
                CardTrackParser trackParser = new CardTrackParser();

                trackParser.ParseTrackData(request.SwipedPaymentData.CardData.Track1,
                    request.SwipedPaymentData.CardData.Track2);

                // The card brand comes from the first digit of the account number: 4 is Visa, 5 is
                // MasterCard, 3 is American Express. Track 1 is used when valid, otherwise track
                // 2.
                if (trackParser.ValidTrack1)
                {
                    // If neither track is valid, or the first digit is not 3, 4 or 5,
                    // CreditCardType keeps whatever value the response already held.
                    if (trackParser.Track1PrimaryAccountNumber[0] == '4')
                    {
                        request.Response.CreditCardType = CreditCardType.Visa;
                    }
                    if (trackParser.Track1PrimaryAccountNumber[0] == '5')
                    {
                        request.Response.CreditCardType = CreditCardType.MasterCard;
                    }

                    if (trackParser.Track1PrimaryAccountNumber[0] == '3')
                    {
                        request.Response.CreditCardType = CreditCardType.AmericanExpress;
                    }
                }
                else if (trackParser.ValidTrack2)
                {
                    if (trackParser.Track2PrimaryAccountNumber[0] == '4')
                    {
                        request.Response.CreditCardType = CreditCardType.Visa;
                    }
                    if (trackParser.Track2PrimaryAccountNumber[0] == '5')
                    {
                        request.Response.CreditCardType = CreditCardType.MasterCard;
                    }

                    if (trackParser.Track2PrimaryAccountNumber[0] == '3')
                    {
                        request.Response.CreditCardType = CreditCardType.AmericanExpress;
                    }
                }
            }
            
            // Set for every approved request, swiped or not; declines and exceptions leave earlier
            // without it.
            request.Response.ResponseRawData = "TEST PROCESSOR SWIPED RAW DATA";
        }
    }
}
