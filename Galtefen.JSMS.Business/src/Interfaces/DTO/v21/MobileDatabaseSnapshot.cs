/*
 * Bundles one array per replicated record type into a single object, along with Sequence and
 * IsReplacement. Each array starts as Array.Empty, so a new snapshot exposes empty collections
 * rather than nulls unless a caller assigns null.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class MobileDatabaseSnapshot
    {
        /// <summary>
        /// Array.Empty returns one shared cached instance per element type, so these defaults
        /// allocate nothing; assigning an array replaces the default.
        /// </summary>
        public TenderTypeMDto[] TenderTypes { get; set; } = Array.Empty<TenderTypeMDto>();

        public ProductMDto[] Products { get; set; } = Array.Empty<ProductMDto>();

        public SystemSettingMDto[] SystemSettings { get; set; } = Array.Empty<SystemSettingMDto>();

        public ProductLocationMDto[] ProductLocations { get; set; } = Array.Empty<ProductLocationMDto>();

        public TransactionClassMDto[] TransactionClasses { get; set; } = Array.Empty<TransactionClassMDto>();

        public ForeignCurrencyPaymentExchangeRateMDto[] ForeignCurrencyPaymentExchangeRates { get; set; } = Array.Empty<ForeignCurrencyPaymentExchangeRateMDto>();

        public BookMDto[] Books { get; set; } = Array.Empty<BookMDto>();

        public CityMDto[] Cities { get; set; } = Array.Empty<CityMDto>();

        public CityInternationalMDto[] CitiesInternational { get; set; } = Array.Empty<CityInternationalMDto>();

        public StateMDto[] States { get; set; } = Array.Empty<StateMDto>();

        public ProvinceMDto[] Provinces { get; set; } = Array.Empty<ProvinceMDto>();

        public CountryMDto[] Countries { get; set; } = Array.Empty<CountryMDto>();

        public PhoneTypeMDto[] PhoneTypes { get; set; } = Array.Empty<PhoneTypeMDto>();

        public OtherPaymentTypeMDto[] OtherPaymentTypes { get; set; } = Array.Empty<OtherPaymentTypeMDto>();

        public CustomerIdDocumentTypeMDto[] CustomerIdDocumentTypes { get; set; } = Array.Empty<CustomerIdDocumentTypeMDto>();

        public CustomerTaxTypeMDto[] CustomerTaxTypes { get; set; } = Array.Empty<CustomerTaxTypeMDto>();

        public MunicipalityMDto[] Municipalities { get; set; } = Array.Empty<MunicipalityMDto>();

        public AllowedInternationalAddressCombinationMDto[] AllowedInternationalAddressCombinations { get; set; } = Array.Empty<AllowedInternationalAddressCombinationMDto>();

        /// <summary>
        /// Nullable, so a snapshot can carry no sequence at all; null is distinct from 0.
        /// </summary>
        public int? Sequence { get; set; }

        /// <summary>
        /// A plain flag that defaults to false; nothing in this class changes any array based on
        /// it.
        /// </summary>
        public bool IsReplacement { get; set; }
    }
}
