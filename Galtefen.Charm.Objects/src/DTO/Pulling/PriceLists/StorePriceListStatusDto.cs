/*
 * Carries a store's report on a price list it applied, as plain settable properties. The explicit
 * interface member hands IStorePriceListStatus readers the same Errors collection, typed as the
 * interface.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Specs.Store.Status;

namespace Galtefen.Charm.Objects.DTO.Pulling.PriceLists
{
    /// <summary>
    /// What the store reports back after applying a price list: the revision it now holds, the
    /// counts and the errors.
    /// </summary>
    public class StorePriceListStatusDto : IStorePriceListStatus
    {
        public Guid Gid { get; set; }
        public int Sid { get; set; }
        public bool IsLatest { get; set; }
        public Guid ActivePriceListGid { get; set; }
        public int ActivePriceListRev { get; set; }
        public string ActivePriceListRevTime { get; set; }
        /// <summary>
        /// The four counts are set independently; nothing here keeps NumberOfErrors equal to the
        /// number of items in Errors.
        /// </summary>
        public int NumberOfErrors { get; set; }
        public int NumberOfUpdates { get; set; }
        public int NumberOfMatches { get; set; }
        public int NumberNotFound { get; set; }
        /// <summary>
        /// Starts as an empty list so a new instance can be enumerated at once, but the setter also
        /// accepts null.
        /// </summary>
        public IEnumerable<StorePricelistStatusErrorDto> Errors { get; set; } = new List<StorePricelistStatusErrorDto>();
        public DateTime StoreTimeStamp { get; set; }

        IEnumerable<IStorePriceListStatusError> IStorePriceListStatus.Errors => Errors;
    }

    public class StorePricelistStatusErrorDto : IStorePriceListStatusError
    {
        public DateTime StoreTimeStamp { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Nullable, so an error can be recorded without a product.
        /// </summary>
        public Guid? RelatedProductGid { get; set; }
    }
}
