/*
 * Groups the price level, price list and price list detail objects, plus a per-store status row
 * comparing a store's revision with its price list's. A PriceLevelDto holds PriceListDto objects,
 * each holding PriceListDetailDto rows; the constructors start those collections empty so the LINQ
 * properties that read them work on new objects. Each detail row carries its own per-field changed
 * flags, the list rolls them up into its Any...Differences properties, and the level picks its
 * active list by IsActive.
 */
using System;
using System.Collections.Generic;
using System.Linq;



namespace Galtefen.CharmSysCloud.Dto.WebApp.PriceLevel
{
    public class PriceLevelStoreStatusDto
    {
        public string StoreName { get; set; }

        public string StoreCode { get; set; }

        public int StoreId { get; set; }

        public string PriceListName { get; set; }

        public int PriceListId { get; set; }

        public Guid PriceListGid { get; set; }

        public int PriceListRev { get; set; }

        public string PriceListRevTime { get; set; }

        public int Rev { get; set; }

        public string RevTime { get; set; }

        public int Errors { get; set; }

        public int Updates { get; set; }

        public int NotFound { get; set; }

        public int Matches { get; set; }

        /// <summary>
        /// Computed on each read: true whenever Rev differs from PriceListRev, so Rev 3 with
        /// PriceListRev 5 gives true, while 5 and 5 give false.
        /// </summary>
        public bool RevMismatch { get { return Rev != PriceListRev; } }

        public DateTime? UpdatedTimeUtc { get; set; }

        public DateTime? StoreTimeStamp { get; set; }

        public bool IsActiveList { get; set; }
    }



    /// <summary>
    /// Detail row for one product in a price list; the plain fields hold the list's values, and the
    /// Active fields hold a second set of the same values beside them.
    /// </summary>
    public class PriceListDetailDto : DataObjectDto
    {
        public Guid ProductGid { get; set; }

        public decimal? Cost { get; set; }

        public decimal? Price { get; set; }

        public decimal? SRP { get; set; }

        public bool? Taxable { get; set; }

        public bool? Taxable2 { get; set; }

        public decimal? PriceWithTax { get; set; }

        public decimal? SRPWithTax { get; set; }

        public bool? WithinTolerance { get; set; }

        public string StyleNumber { get; set; }

        public int? PriceListId { get; set; }

        public string PriceListName { get; set; }

        public string PriceLevelName { get; set; }

        public string Country { get; set; }

        
        public decimal? ActiveCost { get; set; }

        public decimal? ActivePrice { get; set; }

        public decimal? ActiveSRP { get; set; }

        public bool? ActiveTaxable { get; set; }

        public bool? ActiveTaxable2 { get; set; }

        /// <summary>
        /// These changed flags are plain settable bools; nothing in this class compares the values
        /// with the Active ones, so whoever builds the row must set them.
        /// </summary>
        public bool CostChanged { get; set; }

        public bool PriceChanged { get; set; }

        public bool SRPChanged { get; set; }

        public bool TaxableChanged { get; set; }

        public bool Taxable2Changed { get; set; }

        /// <summary>
        /// Changed is set on its own and is not read by PriceListDto.AnyDifferences, which checks
        /// only the five per-field flags.
        /// </summary>
        public bool Changed { get; set; }

        public bool InvalidData { get; set; }

        public string ValidationMessage { get; set; }



    }

    public class PriceListDto : DataObjectDto
    {
        public IEnumerable<PriceListDetailDto> Details { get; set; }

        public string Name { get; set; }

        public string Comments { get; set; }

        public bool IsActive { get; set; }

        public Guid Gid { get; set; }

        public int Rev { get; set; }

        public string RevTime { get; set; }

        /// <summary>
        /// MakeActive and ShowDetails are strings, not bools.
        /// </summary>
        public string MakeActive { get; set; }

        public string ShowDetails { get; set; }

        public int? CopyPriceListId { get; set; }

        public bool OverrideValidation { get; set; }

        public int? PriceLevelId { get; set; }

        /// <summary>
        /// Details starts as an empty list so the Any properties return false on a new object; if
        /// Details is later set to null, reading them throws ArgumentNullException.
        /// </summary>
        public PriceListDto()
        {
            Details = new List<PriceListDetailDto>();
        }

        /// <summary>
        /// Each Any property scans Details and is true as soon as one row has its matching flag;
        /// three rows with only the second CostChanged give AnyCostDifferences true and
        /// AnyPriceDifferences false. Every read rescans the list.
        /// </summary>
        public bool AnyCostDifferences
        {
            get
            {
                return this.Details.Any(x => x.CostChanged);
            }
        }

        public bool AnyPriceDifferences
        {
            get
            {
                return this.Details.Any(x => x.PriceChanged);
            }
        }

        public bool AnySRPDifferences
        {
            get
            {
                return this.Details.Any(x => x.SRPChanged);
            }
        }

        public bool AnyTaxableDifferences
        {
            get
            {
                return this.Details.Any(x => x.TaxableChanged);
            }
        }

        public bool AnyTaxable2Differences
        {
            get
            {
                return this.Details.Any(x => x.Taxable2Changed);
            }
        }

        public bool AnyDifferences
        {
            get
            {
                // Stops at the first true result, so when cost changes exist the other four scans
                // are skipped; checking Taxable2 before Taxable only affects how much gets
                // scanned.
                return AnyCostDifferences || AnyPriceDifferences || AnySRPDifferences || AnyTaxable2Differences || AnyTaxableDifferences;
            }
           
          
        }
    }


    /// <summary>
    /// A price level with its tax rates, vendor, currency and price lists.
    /// </summary>
    public class PriceLevelDto : DataObjectDto

    {
        public string Code { get; set; }

        public string Description { get; set; }

        public string Name { get; set; }

        public string Country { get; set; }

        public decimal TaxRate1 { get; set; }

        public decimal TaxRate2 { get; set; }

        public IEnumerable<PriceListDto> PriceLists { get; set; }

        public int? VendorId { get; set; }

        public string Vendor { get; set; }

        public string Currency { get; set; }

        public string PriceListComments { get; set; }

        public string PriceListName { get; set; }

        /// <summary>
        /// Returns the first list with IsActive set, or null if none is; when several are active
        /// only the first in order is returned. Throws if PriceLists has been set to null.
        /// </summary>
        public PriceListDto ActivePriceList => PriceLists.FirstOrDefault(x => x.IsActive);

        public string ItemDescription
        {
            get {
                // The "P" format multiplies by 100, so TaxRate1 0.16 renders as 16.00% with
                // spacing and separators following the current culture; Name Retail and Country MX
                // give "Retail | Country: MX | Tax Rate: 16.00%".
                return Name + " | Country: " + Country + " | Tax Rate: " + TaxRate1.ToString("P");
            }
        }

        /// <summary>
        /// Starts PriceLists empty so ActivePriceList returns null instead of throwing on a new
        /// object.
        /// </summary>
        public PriceLevelDto()
        {
            PriceLists = new List<PriceListDto>();
        }
    }

}
