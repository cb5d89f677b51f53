/*
 * Serves security endpoints under the "security" prefix: an authentication call that returns
 * per-session settings, and two test endpoints. The settings come from three sources: security
 * function checks on the session, the default tax row, and system settings. Values from the
 * printing service and the tax calculator are added as well. Every value is sent to the client as
 * a string.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Common.TaxCalculation;
using Galtefen.Charm.Objects.Security;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Infrastructure;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services.CharmPrinting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Galtefen.JSMS.Server.Filters;
using Galtefen.JSMS.Server.Infrastructure;
using Galtefen.JSMS.Business.Model.Store;
using System.Globalization;

namespace Galtefen.JSMS.Server.Controllers
{
    [RoutePrefix("security")]
    [OwinSelfHosting.AuthorizationFilterAttribute]
    public class SecurityController : ApiController
    {
        private IAppSession _appSession;
        private ISettingsCoordinator _settings;
        private ITaxCalculator _taxCalculator;

        public SecurityController(IAppSession appSession, 
                                  ISettingsCoordinator settings,
                                  ITaxCalculator taxCalculator,
                                  ISecurityManager sm)
        {
            _appSession = appSession;
            _settings = settings;
            _taxCalculator = taxCalculator;
        }

        [HttpGet]
        [Route("test")]
        public string Test()
        {

            // When the session has no user, the null-conditional yields null, and the
            // concatenation appends nothing.
            return "If you see this message you have made it past basic authentication. If you are debugging, the username and password are in AuthorizationFilterAttribute.cs" + "You Are " + (_appSession.user?.Name);
        }

        /// <summary>
        /// Builds a flat list of name/value string pairs. Booleans are rendered through ToString,
        /// so they appear as "True" or "False". The "capGiftReceipt" entry is the exception and is
        /// always the literal "true".
        /// </summary>
        public IEnumerable<SessionSetting> GetAuthenticationResultSettings()
        {
            var settings = new List<SessionSetting>();

            // Requires the injected session to be the concrete AppSession, because secCheck and
            // BeginUnitOfWork below are called on the cast result.
            var appSession = _appSession as AppSession;

            // For now all operations can take gift receipts
            settings.Add(new SessionSetting("capGiftReceipt", "true"));

            // For each security function whose parent is JSMS_IPAD, the key is "sec" followed by
            // the function's full name with the parent's full name removed. The value is the
            // result of the session's check for that function.
            foreach (var sd in Business.Services.Framework.Services.Security.SecFunctionDef.securityFunctionDefs.Where(
                    sd => sd.parent == Business.Services.Framework.Services.SecDefs.JSMS_IPAD))
            {
                settings.Add(new SessionSetting("sec" + sd.fullName.Replace(Business.Services.Framework.Services.SecDefs.JSMS_IPAD.fullName,""), appSession.secCheck(sd).ToString()));
            }
           

            using (var uow = appSession.BeginUnitOfWork())
            {
                // Uses the first tax row flagged as default. When there is none, the taxRate and
                // secondaryTaxRate keys are left out entirely rather than sent empty.
                var tax = uow.Query<TaxTable>().FirstOrDefault(r => r.defaultRate);

                var iPadSettings = uow.Query<Business.Model.iPadSettings>().FirstOrDefault(r => r.id == 1); //we have multiple iPadSetting objects in old jsms databases, so filter

                if (tax != null)
                {
                    // The invariant culture always writes a period as the decimal separator,
                    // whatever the server locale, so the client can parse a value such as "0.13".
                    settings.Add(new SessionSetting("taxRate", tax.rate.ToString(CultureInfo.InvariantCulture)));
                    settings.Add(new SessionSetting("secondaryTaxRate", tax.SecondaryTaxRate.ToString(CultureInfo.InvariantCulture)));
                }
                settings.Add(new SessionSetting("terminalsEnabled", _settings.system.getSettingAsBool("cci.paywareInterface.terminalsEnabled", true).ToString()));
                settings.Add(new SessionSetting("showClientId", _settings.system.getSettingAsBool(SettingKeys.skSystemCustomerShowClientId, false).ToString()));
                settings.Add(new SessionSetting("requireProvince", _settings.system.getSettingAsBool(SettingKeys.skSystemCustomerRequireProvince, true).ToString()));
                settings.Add(new SessionSetting("requirePostalCode", _settings.system.getSettingAsBool(SettingKeys.skSystemCustomerRequirePostalCode, true).ToString()));                
                settings.Add(new SessionSetting("requireCreditCardTransactionCode", _settings.system.getSettingAsBool("system.invoice.requiretransactioncodeforexternalcreditcard", false).ToString()));

                settings.Add(new SessionSetting("invoiceShowReferenceNumber", _settings.system.getSettingAsBool("system.invoice.showreferencenumber", false).ToString()));

                var showGiftReceipt = _settings.system.getSettingAsBool(Business.Constants.SettingKeys.skSystemInvoiceShowGiftReceipt, true);

                var charmPrintingService = ServiceLocator.Resolve<CharmPrintingService>();

                // The gift receipt is shown only when the printing service can generate one and
                // the system setting is also true.
                showGiftReceipt = charmPrintingService.GetSettings().CanGenerateGiftReceipt && showGiftReceipt;

                // The email receipt flag comes from the printing service alone, with no system
                // setting involved.
                var showEmailReceipt = charmPrintingService.GetSettings().CanEmailReceipt;

                settings.Add(new SessionSetting("showGiftReceipt", showGiftReceipt.ToString()));
                settings.Add(new SessionSetting("showEmailReceipt", showEmailReceipt.ToString()));
                settings.Add(new SessionSetting("canGenerateMultipleReceipts", charmPrintingService.GetSettings().CanGenerateMultipleReceipts.ToString()));

                settings.Add(new SessionSetting("sheetViewPriceTaxInclusive", _settings.system.getSettingAsBool(SettingKeys.skSystemBooksViewPriceTaxInclusive, false).ToString()));

                // usesVAT reflects whether the tax calculator's configuration shows prices with
                // tax included.
                settings.Add(new SessionSetting("usesVAT", _taxCalculator.Config.PricesShownWithTaxIncluded.ToString()));
                settings.Add(new SessionSetting("externalCreditCard", _settings.system.getSettingAsBool(Business.Constants.SettingKeys.skExternalCCProcess, false).ToString()));
                settings.Add(new SessionSetting("noReturnOnSales", _settings.system.getSettingAsBool("system.invoice.noreturnsonsales", false).ToString()));
                settings.Add(new SessionSetting("showSupport", _settings.system.getSettingAsBool(Business.Constants.SettingKeys.skSystemIPadShowSupport, false).ToString()));
                settings.Add(new SessionSetting("useUSDForCurrency", ServiceLocator.ForcingUSDForCurrency.ToString()));
                settings.Add(new SessionSetting("ultraPosEnabled", _settings.system.getSettingAsBool(Business.Constants.SettingKeys.skSystemInterfaceUltraPOSEnabled, false).ToString()));

            }

            return settings;
        }


        [HttpPost]
        [Route("auth")]
        public AuthenticationResult Auth(AuthenticationRequest request)
        {
            // The request body is not read here. Every call that reaches this action returns
            // Errored false, together with a freshly built settings list.
            return new AuthenticationResult() { Errored = false, Settings = GetAuthenticationResultSettings() };
        }

        [HttpGet]
        [Route("allowanonymous")]
        [AllowAnonymous]
        public string ByPassSecurity()
        {
            // AllowAnonymous lets this endpoint answer without the class-level authorization
            // filter.
            return "Everyone can see this message";
        }

    }
}
