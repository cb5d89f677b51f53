/*
 * Holds the gift card provider enum, its display names and the Ninject bindings that
 * GiftCardServiceFactory relies on. RegisterServices must run on the kernel before
 * IGiftCardServiceFactory is resolved. The provider services need the support interfaces bound
 * here, for example IProfitPlusInterface for the ProfitPlus service.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService
{
    using System.CodeDom;
    using Ninject;
    using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService;
    using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra;
    using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra.Interface;
    using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint;
    using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint.Interface;
    using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint.Settings;

    using Common;

    public class Module
    {
        /// <summary>
        /// There is no zero member, and GiftCardServiceFactory uses these numbers as the Ids it
        /// reports.
        /// </summary>
        public enum GiftCardServices
        {
            Charm=1,
            ProfitPlus=2,
            CRUltra=3
        }

        public static string DescriptionFor(GiftCardServices cardServiceType)
        {
            // Values outside the three members keep "Unknown", for example (GiftCardServices)0.
            string cardServiceDescription = "Unknown";
            switch (cardServiceType)
            {
                case GiftCardServices.Charm:
                    cardServiceDescription = "Charm";
                    break;
                case GiftCardServices.ProfitPlus:
                    // Display names do not always match member names: ProfitPlus shows as "Profit
                    // Point".
                    cardServiceDescription = "Profit Point";
                    break;
                case GiftCardServices.CRUltra:
                    cardServiceDescription = "Certificado de Regalo Ultra";
                    break;
            }
            return cardServiceDescription;
        }

        public static void RegisterServices(IKernel kernel)
        {
            // register class factories 
            kernel.Bind<IGiftCardServiceFactory>().To<GiftCardServiceFactory>();
            // register implementations
            kernel.Bind<ProfitPlusGiftCardService>().To<ProfitPlusGiftCardService>();
            kernel.Bind<CharmGiftCardService>().To<CharmGiftCardService>();

            // register support services
            kernel.Bind<IProfitPlusInterface>().To<ProfitPlusInterface>();
            // This binding applies to the whole kernel, so every ISettingsProvider resolved from
            // it gets ProfitPointCharmSettingsProvider.
            kernel.Bind<ISettingsProvider>().To<ProfitPointCharmSettingsProvider>();


            // The CRUltra support interface and service are bound here so the factory can resolve
            // CRUltraGiftCardService.
            kernel.Bind<ICRUltraInterface>().To<CRUltraInterface>();
            kernel.Bind<CRUltraGiftCardService>().To<CRUltraGiftCardService>();
        }
    }
}
