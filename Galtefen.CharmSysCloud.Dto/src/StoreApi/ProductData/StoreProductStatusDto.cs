using System;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.ProductData
{
    /// <summary>
    /// Status a store reports back for a product it received during sync.
    /// </summary>
    public class StoreProductStatusDto
    {
        /// <summary>
        /// The 'SyncedProductGid' of the cloud.  The 'gid' column in the store database.
        /// </summary>
        public Guid Gid { get; set; }

        /// <summary>
        /// Used with the SyncedProductGid field, a store can deem a product's 'status' based on what it got
        /// and what it's internal logic determined.  Possible options are below.  
        /// 
        /// 1 - Confirm:  The product was received and no adjustments were made.
        /// 2 - Updated:  The product was received and some {hidden} logic was ran to adjust some the the incomming values.
        /// 3 - Error:    The product could not be received because of an error.
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Null when the store sends no modification time.
        /// </summary>
        public DateTime? LastModifiedTime { get; set; }
    }

    /// <summary>
    /// An attribute with its option list; option names are unique only within one attribute, so
    /// match options by Gid.
    /// </summary>
    public class StoreProductAttributeDto
    {
        /// <summary>
        /// Store coded SystemId for this option
        /// </summary>
        public Guid Gid { get; set; }

        /// <summary>
        /// Name of the attribute
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Available options for this attribute
        /// </summary>
        public IEnumerable<StoreProductAttributeOptionDto> Options { get; set; }

    }

    /// <summary>
    /// Options are identified by Gid; Name alone can repeat across attributes.
    /// </summary>
    public class StoreProductAttributeOptionDto
    {
        /// <summary>
        /// Store coded Id for this option
        /// </summary>
        public Guid Gid { get; set; }

        /// <summary>
        /// Descriptive name of this option, their values are unqiue across the same Attribute, but not system wide
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Same shape as the attribute DTO, but for classifications.
    /// </summary>
    public class StoreProductClassificationDto
    {
        /// <summary>
        /// Store coded SystemId for this Clasifier
        /// </summary>
        public Guid Gid { get; set; }

        /// <summary>
        /// Name of the classification
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Available options for this classifier
        /// </summary>
        public IEnumerable<StoreProductClassificationOptionDto> Options { get; set; }

    }

    public class StoreProductClassificationOptionDto
    {
        /// <summary>
        /// Store coded Id for this option
        /// </summary>
        public Guid Gid { get; set; }

        /// <summary>
        /// Descriptive name of this option, their values are unique across the same Classifier, but not system wide
        /// </summary>
        public string Name { get; set; }
    }
}
