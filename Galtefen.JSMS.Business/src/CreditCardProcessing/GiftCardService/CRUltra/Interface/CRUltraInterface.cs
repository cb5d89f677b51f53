/*
 * Talks to a gift card host through the VtolClientLib client to check a card's balance, load value
 * onto it and redeem value from it. The constructor opens a system session and reads the
 * connection settings once through CRUltraVtolConfig. Each of the three operations then builds its
 * own client from those settings, calls Init, opens node "1", adds the request fields, sends, and
 * reads the reply by numeric field index. Card numbers pass through completeCard first, and
 * amounts travel as whole hundredths. A reply whose ISO code is "00" becomes a non-errored
 * CRUltraTransactionResult; any other reply becomes an errored one carrying the host's message.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Web;
using Galtefen.JSMS.Business.Infrastructure;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using VtolClientLib;

namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra.Interface
{
    public class CRUltraInterface : ICRUltraInterface
    {

        AppSession _appSession;
        CRUltraVtolConfig _vtolConfig;
        /// <summary>
        /// Filled once in the constructor and shared by every call, so later changes to the stored
        /// settings are not seen by an existing instance.
        /// </summary>
        Settings.VtolSettings _vtolSettings;
        public CRUltraInterface()
        {
            _appSession = ServiceLocator.Resolve<ISecurityManager>().BeginSystemSession(false);
            _vtolConfig = new CRUltraVtolConfig(_appSession);
            _vtolSettings = _vtolConfig.GetSettings();
        }
        /// <summary>
        /// Sends a "Consulta" transaction and returns the card's balance, in major units, as
        /// RemainingBalance. A number shorter than 8 characters returns at once without contacting
        /// the host: Errored is false and Message is "HelpUltra".
        /// </summary>
        public CRUltraTransactionResult ProcessGiftCardCheckBalance(string giftCardNumber)
        {
            CRUltraTransactionResult proccesResult = new CRUltraTransactionResult();
            if (giftCardNumber.Length < 8)
            {
                proccesResult.Errored = false;
                proccesResult.Message = "HelpUltra";
                return proccesResult;
            }
 
            // The length check above has already ensured at least 8 characters, so completeCard
            // only adds the prefix here; for example, "12345678" becomes "CR12345678".
            giftCardNumber = completeCard(giftCardNumber);

            //CONFIGURAMOS EL VTOL CLIENT
            StaticVtolClient vtl = new StaticVtolClient();
            vtl.SetParameter(VtolParam.StoreId, _vtolSettings.POS);
            vtl.SetParameter(VtolParam.HostIp, _vtolSettings.Host);
            vtl.SetParameter(VtolParam.HostPort, _vtolSettings.Puerto);
            // Only the connection timeout is a fixed value; the response timeout is passed through
            // as the string read from the settings.
            vtl.SetParameter(VtolParam.TimeOutConnectionHost, 30000);
            vtl.SetParameter(VtolParam.UseEncryptedData, true);
            vtl.SetParameter(VtolParam.VtolClientFinder, new DefaultVtolClientFinder());
            vtl.SetParameter(VtolParam.ResponseTimeout, _vtolSettings.ResTimeout);
            vtl.SetParameter(VtolParam.UseVtolClientFinder, false);
            vtl.SetParameter(VtolParam.Encrypter, "DESede");
            vtl.SetParameter(VtolParam.EncrypterKey, "<VTOL_ENCRYPT_PASSWORD>");

            // Initalize the interface
            vtl.Init();

            
            var VtolRequest = new Settings.VtolRequest();

            // Create a node
            VtolNode nc = vtl.CreateNode("1");

            // Create a new transaction
            nc.CreateTransaction();

            nc.AddField(VtolRequest.store, _vtolSettings.POS);
            // Matches the "1" passed to CreateNode above.
            nc.AddField(VtolRequest.node, "1");
            nc.AddField(VtolRequest.server, "VTOL");
            nc.AddField(VtolRequest.messageType, "DATA");
            nc.AddField(VtolRequest.trxType, "Consulta");
            // Fourteen digits from year to second, taken from the local clock.
            nc.AddField(VtolRequest.dateTime, DateTime.Now.ToString("yyyyMMddHHmmss"));

                 //Asignamos el campo check pending
            nc.AddField(VtolRequest.checkPendingString, "True");

            nc.AddField(VtolRequest.cardNumber, giftCardNumber);

                  // Send transaction
            nc.SendTransaction();

            
            // Field 12 holds the balance in hundredths; for example, "12345" becomes 123.45. The
            // later ToString uses the current culture, so the decimal separator in
            // RemainingBalance follows that culture.
            Decimal dm = Convert.ToDecimal(nc.GetField(12)) / 100;
            Settings.VtolResponse VtolResponse = new Settings.VtolResponse()
            {
                store = nc.GetField(1),
                node = nc.GetField(2),
                amount = dm.ToString(),
                dateTime = nc.GetField(25),
                isoCode = nc.GetField(27),
                responseMessage = nc.GetField(28),
                creditAmount = nc.GetField(109),
                clientName = nc.GetField(176),
                clientLastName = nc.GetField(191)

            };



            // Only "00" counts as success. Any other code, including an empty or null one, sets
            // Errored and copies field 28. ErrorMessage is left unset on success, and the other
            // fields are left unset on failure.
            if (VtolResponse.isoCode == "00")
            {
                proccesResult.Errored = false;
                proccesResult.ApprovalCode = "";
                proccesResult.TransactionCode = "";
                proccesResult.RemainingBalance = VtolResponse.amount;
                proccesResult.Message = "";

            }
            else
            {
                proccesResult.Errored = true;
                proccesResult.ErrorMessage = VtolResponse.responseMessage;
            
            }
            
            return proccesResult;
        }

   

        /// <summary>
        /// Sends a "Recarga" transaction carrying the amount and returns the balance the host
        /// reports in field 12.
        /// </summary>
        public CRUltraTransactionResult ProcessGiftCardSale(string giftCardNumber, decimal amount)
        {
            //CONFIGURAMOS EL VTOL CLIENT
            StaticVtolClient vtl = new StaticVtolClient();
            // Short numbers are left-padded with zeros before the prefix is added; for example,
            // "1234" becomes "CR00001234".
            giftCardNumber = completeCard(giftCardNumber);

            vtl.SetParameter(VtolParam.StoreId, _vtolSettings.POS);
            vtl.SetParameter(VtolParam.HostIp, _vtolSettings.Host);
            vtl.SetParameter(VtolParam.HostPort, _vtolSettings.Puerto);
            vtl.SetParameter(VtolParam.TimeOutConnectionHost, 30000);
            vtl.SetParameter(VtolParam.UseEncryptedData, true);
            vtl.SetParameter(VtolParam.VtolClientFinder, new DefaultVtolClientFinder());
            vtl.SetParameter(VtolParam.ResponseTimeout, _vtolSettings.ResTimeout);
            vtl.SetParameter(VtolParam.UseVtolClientFinder, false);
            vtl.SetParameter(VtolParam.Encrypter, "DESede");
            vtl.SetParameter(VtolParam.EncrypterKey, "<VTOL_ENCRYPT_PASSWORD>");

            // Initalize the interface
            vtl.Init();

            var VtolRequest = new Settings.VtolRequest();

            //Obtenemos el monto en valor entero
            decimal amountInt = Convert.ToDecimal(amount) *100;
           
            VtolNode nc = vtl.CreateNode("1");
            
            // Create a new transaction
            nc.CreateTransaction();
            
            nc.AddField(VtolRequest.store, _vtolSettings.POS);
            nc.AddField(VtolRequest.node, "1");
            nc.AddField(VtolRequest.server, "VTOL");
            nc.AddField(VtolRequest.messageType, "DATA");
            nc.AddField(VtolRequest.trxType, "Recarga");
            nc.AddField(VtolRequest.amount, amountInt.ToString("F0", CultureInfo.InvariantCulture));
            nc.AddField(VtolRequest.dateTime, DateTime.Now.ToString("yyyyMMddHHmmss"));
            
            //Asignamos el campo check pending
            
            nc.AddField(VtolRequest.checkPendingString, "True");

            nc.AddField(VtolRequest.cardNumber, giftCardNumber);
            
            // Send transaction
            nc.SendTransaction();

            // Fields 24 and 106 are captured, but only the amount, ISO code and message reach the
            // returned result.
            Settings.VtolResponse VtolResponse = new Settings.VtolResponse()
            {
                store = nc.GetField(1),
                node = nc.GetField(2),
                amount = (Convert.ToDecimal(nc.GetField(12)) / 100).ToString(),
                lastTrxId = nc.GetField(24),
                dateTime = nc.GetField(25),
                isoCode = nc.GetField(27),
                responseMessage = nc.GetField(28),
                trxNumber = nc.GetField(106)
            };

            CRUltraTransactionResult proccesResult = new CRUltraTransactionResult();

            if (VtolResponse.isoCode == "00")
            {
                proccesResult.Errored = false;
                proccesResult.ApprovalCode = "";
                proccesResult.TransactionCode = "";
                proccesResult.RemainingBalance = VtolResponse.amount;
                proccesResult.Message = "";

            }
            else
            {
                proccesResult.Errored = true;
                proccesResult.ErrorMessage = VtolResponse.responseMessage;
              
            }

            return proccesResult;
        }

        /// <summary>
        /// Sends a "Redencion" transaction that takes the amount from the card. It returns the new
        /// balance and puts the host's field 108 into Message after "Saldo anterior: ".
        /// </summary>
        public CRUltraTransactionResult ProcessGiftCardPurchase(string giftCardNumber, decimal amount)
        {
            //CONFIGURAMOS EL VTOL CLIENT
            StaticVtolClient vtl = new StaticVtolClient();
            giftCardNumber = completeCard(giftCardNumber);

            vtl.SetParameter(VtolParam.StoreId, _vtolSettings.POS);
            vtl.SetParameter(VtolParam.HostIp, _vtolSettings.Host);
            vtl.SetParameter(VtolParam.HostPort, _vtolSettings.Puerto);
            vtl.SetParameter(VtolParam.TimeOutConnectionHost, 30000);
            vtl.SetParameter(VtolParam.UseEncryptedData, true);
            vtl.SetParameter(VtolParam.VtolClientFinder, new DefaultVtolClientFinder());
            vtl.SetParameter(VtolParam.ResponseTimeout, _vtolSettings.ResTimeout);
            vtl.SetParameter(VtolParam.UseVtolClientFinder, false);
            vtl.SetParameter(VtolParam.Encrypter, "DESede");
            vtl.SetParameter(VtolParam.EncrypterKey, "<VTOL_ENCRYPT_PASSWORD>");

            // Initalize the interface
            vtl.Init();

            var VtolRequest = new Settings.VtolRequest();

            //Obtenemos el monto en valor entero
            decimal amountInt = Convert.ToDecimal(amount) * 100;

            VtolNode nc = vtl.CreateNode("1");
            
            // Create a new transaction
            nc.CreateTransaction();

            nc.AddField(VtolRequest.store, _vtolSettings.POS);
            nc.AddField(VtolRequest.node, "1");
            nc.AddField(VtolRequest.server, "VTOL");
            nc.AddField(VtolRequest.messageType, "DATA");
            nc.AddField(VtolRequest.trxType, "Redencion");
            nc.AddField(VtolRequest.amount, amountInt.ToString("F0", CultureInfo.InvariantCulture));
            nc.AddField(VtolRequest.dateTime, DateTime.Now.ToString("yyyyMMddHHmmss"));

            nc.AddField(VtolRequest.checkPendingString, "True");

            nc.AddField(VtolRequest.cardNumber, giftCardNumber);

            // Send transaction
            nc.SendTransaction();

            Settings.VtolResponse VtolResponse = new Settings.VtolResponse()
            {
                store = nc.GetField(1),
                node = nc.GetField(2),
                amount = (Convert.ToDecimal(nc.GetField(12)) / 100).ToString(),
                lastTrxId = nc.GetField(24),
                dateTime = nc.GetField(25),
                isoCode = nc.GetField(27),
                responseMessage = nc.GetField(28),
                trxNumber = nc.GetField(106),
                initialAmount = nc.GetField(108)
            };

            CRUltraTransactionResult proccesResult = new CRUltraTransactionResult();

            if (VtolResponse.isoCode == "00")
            {
                proccesResult.Errored = false;
                proccesResult.ApprovalCode = "";
                proccesResult.TransactionCode = "";
                proccesResult.RemainingBalance = VtolResponse.amount;
                // Field 108 is shown exactly as the host returned it and is not divided by 100 the
                // way the amount is.
                proccesResult.Message = "Saldo anterior: " + VtolResponse.initialAmount;

            }
            else
            {
                proccesResult.Errored = true;
                proccesResult.ErrorMessage = VtolResponse.responseMessage;

            }

            return proccesResult;
        }


        /// <summary>
        /// Left-pads with zeros to 8 characters, then prefixes "CR". Longer numbers keep their
        /// length; for example, "123456789" becomes "CR123456789".
        /// </summary>
        private string completeCard(string giftCardNumber)
        {
            while (giftCardNumber.Length < 8)
            {
                giftCardNumber = "0" + giftCardNumber;
            }

            giftCardNumber = "CR" + giftCardNumber;

            return giftCardNumber;
        }
    }
}
