/*
 * Chooses gift card provider services and reports which ones are turned on. Availability for each
 * provider is a system boolean setting read on every call, passing true as the second argument for
 * Charm and false for the other two. GetAvailableGiftCardTypes walks the enum and lists the
 * enabled providers with their display names from Module. GetService resolves the concrete service
 * from the Ninject kernel using the bindings made in Module.RegisterServices. Those are
 * self-bindings with no scope, so Ninject's default transient scope gives a new instance on each
 * call. GetService does not check availability, so callers must filter with IsServiceAvailable
 * first.
 */
using Ninject;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Common;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint;

namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService
{
    public class GiftCardServiceFactory : IGiftCardServiceFactory
    {
        /// <summary>
        /// Settings are read through the coordinator on each call and not cached, so a change takes
        /// effect on the next query.
        /// </summary>
        private readonly ISettingsCoordinator _settingsCoordinator;
        private readonly IKernel _kernel;

        public GiftCardServiceFactory(ISettingsCoordinator settingsCoordinator, IKernel kernel)
        {
            _settingsCoordinator = settingsCoordinator;
            _kernel = kernel;
        }

        public bool IsServiceAvailable(Module.GiftCardServices type)
        {
            switch (type)
            {
                case Module.GiftCardServices.Charm:
                    return _settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemGiftCardProviderCharmEnabled, true);
                case Module.GiftCardServices.ProfitPlus:
                    return _settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemGiftCardProviderProfitPointEnabled, false);
                case Module.GiftCardServices.CRUltra:
                    return _settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemGiftCardProviderUltraEnabled, false);
                default:
                    // Enum values outside the three providers, such as (GiftCardServices)0, count
                    // as unavailable.
                    return false;
            }
        }

        public List<AvailableGiftCardType> GetAvailableGiftCardTypes()
        {
            var available = new List<AvailableGiftCardType>();
            // Enum.GetValues returns values in numeric order, so the list comes out as Charm (1),
            // ProfitPlus (2), CRUltra (3), filtered to the enabled ones.
            foreach (Module.GiftCardServices v in (Module.GiftCardServices[])Enum.GetValues(typeof(Module.GiftCardServices)))
            {
                if (IsServiceAvailable((v)))
                {
                    // Id is the enum's numeric value, so renumbering the enum changes the Ids that
                    // callers see.
                    available.Add(new AvailableGiftCardType()
                    {
                        Id = (int)v,
                        ServiceType = v,
                        Description = Module.DescriptionFor(v)
                    });                    
                }
            }
            return available;
        }

        public Common.IGiftCardService GetService(Module.GiftCardServices type)
        {
            switch (type)
            {
                case Module.GiftCardServices.Charm:
                    return _kernel.Get<CharmGiftCardService>();
                case Module.GiftCardServices.ProfitPlus:
                    return _kernel.Get<ProfitPlusGiftCardService>();
                case Module.GiftCardServices.CRUltra:
                    return _kernel.Get<CRUltra.CRUltraGiftCardService>();
                default:
                    // A value outside the three providers throws here instead of returning null.
                    throw new InvalidOperationException("Unknown Gift Card Provider");
            }
        }
    }

    /// <summary>
    /// Carries one enabled provider for display; Description comes from Module.DescriptionFor.
    /// </summary>
    public class AvailableGiftCardType
    {
        public int Id { get; set; }
        public Module.GiftCardServices ServiceType { get; set; }
        public string Description { get; set; }
    }
}
