using System;
using System.Linq;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.ProductData
{
    /// <summary>
    /// Shape of one product exchanged between a store and the cloud during catalogue sync.
    /// </summary>
    public class StoreProductDto
    {
        //Table ID
        public Guid Gid { get; set; }

        //Required fields, cannot be null.
        public int ProductType { get; set; }
        public bool VariablePricing { get; set; }
        public string VendorCode { get; set; }
        public string StyleNumber { get; set; }
        public string Ean { get; set; }
        public string Title { get; set; }
        public string Descrip { get; set; }
        public decimal Cost { get; set; }
        public decimal Price { get; set; }
        public decimal SuggestedRetailPrice { get; set; }
        public bool Taxable { get; set; }
        public bool Taxable2 { get; set; }
        public string PriceLevel { get; set; }
        public string PriceList { get; set; }
        public bool SendToStore { get; set; }
        /// <summary>
        /// Release and LastModifiedTime are public fields rather than properties, so serializers or
        /// binders that only look at properties will skip them.
        /// </summary>
        public string Release;
        public DateTime? LastModifiedTime;

        //Relation fields
        public int? FeeType { get; set; }
        public Guid? GroupGid { get; set; }
        public string GroupOptionName { get; set; }
        public string GroupOptionValue { get; set; }

        public Guid[] RelatedProducts { get; set; }
        public Guid[] SuggestedProducts { get; set; }
        public Guid[] Attributes { get; set; }
        public Guid[] Classifications { get; set; }

        //Stock fields
        public int InStock { get; set; }

        //Image fields. Currently all charm installtions have 3 dependent image settings.
        public string ImageSmallIpadUrl { get; set; }
        public string ImageLargeIpadUrl { get; set; }
        public string ImageMainUrl { get; set; }
        /// <summary>
        /// The New URL and Md5 members sit beside each existing image URL, so each of the three
        /// image slots has a current URL, a new URL, a hash and a Guid.
        /// </summary>
        public string ImageSmallIpadUrlNew { get; set; }
        public string ImageLargeIpadUrlNew { get; set; }
        public string ImageMainUrlNew { get; set; }
        public string ImageSmallIpadMd5 { get; set; }
        public string ImageLargeIpadMd5 { get; set; }
        public string ImageMainMd5 { get; set; }
        public Guid? ImageSmallIpadGid { get; set; }
        public Guid? ImageLargeIpadGid { get; set; }
        public Guid? ImageMainGid { get; set; }

        //COnfiguration
        public bool Active { get; set; }

        // payload metadata.  This is for cases when the cloud attempts to import a product from the store,
        // but the target has mandatory fields that are missing, etc.  The errors and warnings are save off
        // with the payload information.
        public string Warning { get; set; }
        public string Error { get; set; }

        /// <summary>
        /// Active defaults to true, so a payload that omits it yields an active product rather than
        /// the bool default of false.
        /// </summary>
        public StoreProductDto()
        {
            Active = true;
        }
    }
}
