/*
 * An editable product with its texts, pricing rows, images, attributes, classifications and
 * related and suggested products, plus an error flag and message for reporting back.
 * LinkedProductDto is the short summary used for the related and suggested lists. The constructor
 * creates only Texts and Pricing, so AddText and AddPricing work on a new instance while the other
 * collections stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Product
{
    public class LinkedProductDto
    {
        public int Id { get; set; }

        public Guid Gid { get; set; }

        public string StyleNumber { get; set; }

        public string Title { get; set; }

        public Nullable<decimal> Price { get; set; }
    }

    public class ProductEditDto
    {
        public Nullable<int> Id { get; set; }

        public Guid Gid { get; set; }

        public int TypeId { get; set; }

        public string EAN { get; set; }

        public string StyleNumber { get; set; }

        public Nullable<int> GroupProductId { get; set; }

        public Nullable<int> ReleaseId { get; set; }

        public Nullable<int> StatusId { get; set; }

        public Nullable<int> VendorId { get; set; }

        public string VendorStyleNumber { get; set; }

        public string VendorTitle { get; set; }

        public bool SendToStore { get; set; }

        public IList<ProductTextDto> Texts { get; set; }

        public IList<ProductPricingDto> Pricing { get; set; }

        public IList<ProductImageDto> Images { get; set; }

        public IEnumerable<ProductAttributeDto> Attributes { get; set; }

        public IEnumerable<ProductClassificationEditDto> ClassificationOptions { get; set; }

        public bool Errored { get; set; }

        public string ErrorMessage { get; set; }

        public ProductEditDto()
        {
            Texts = new List<ProductTextDto>();

            Pricing = new List<ProductPricingDto>();
        }

        public IEnumerable<LinkedProductDto> RelatedProducts { get; set; }

        public IEnumerable<LinkedProductDto> SuggestedProducts { get; set; }

        /// <summary>
        /// Appends to Texts and returns the same object so the caller can keep filling it in. If
        /// Texts has been replaced by null or by a fixed-size list such as an array, Add throws.
        /// </summary>
        public ProductTextDto AddText(ProductTextDto dto)
        {
            Texts.Add(dto);

            return dto;
        }

        public ProductPricingDto AddPricing(ProductPricingDto dto)
        {
            Pricing.Add(dto);

            return dto;
        }
    }
}
