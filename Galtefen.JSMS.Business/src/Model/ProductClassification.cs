/*
 * Defines a product classification, such as a titled set of options, together with one value row
 * per product that ties a product to one of those options. Both the Options and ProductValues
 * collections are aggregated, so they belong to this object. CreateProductPlaceholders fills in a
 * row for every product that lacks one. Those rows have no option, and
 * DeleteNullProductValuePlaceholders removes every row that still has none. AsCharmObject flattens
 * the classification and its options into a StoreProductClassificationDto. The explicit interface
 * member returns the same DTO for replication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Dto.Inventory;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductClassification : BaseBOWithGid, IRepV3RootEntityReplicatedToSlave<StoreProductClassificationDto>, IRepV3EntityReplicatedToSlave
    {
        #region PersistentProperties

        string _title;
        public string Title
        {
            get { return _title; }
            set { SetPropertyValue<string>(nameof(Title), ref _title, value); }
        }

        bool _isCloudManaged;
        public bool IsCloudManaged
        {
            get => _isCloudManaged;
            set => SetPropertyValue<bool>(nameof(IsCloudManaged), ref _isCloudManaged, value);
        }

        DateTime? _cloudRevTime;
        public DateTime? CloudRevTime
        {
            get => _cloudRevTime;
            set => this.SetPropertyValue<DateTime?>(nameof(CloudRevTime), ref _cloudRevTime, value);
        }

        #endregion

        #region Associations 

        [Association("ProductClassificationOptions"), Aggregated]
        public XPCollection<ProductClassificationOption> Options
        {
            get { return GetCollection<ProductClassificationOption>(nameof(Options)); }
        }

        [Association("ProductClassificationProducts"), Aggregated]
        public XPCollection<ProductClassificationValue> ProductValues
        {
            get { return GetCollection<ProductClassificationValue>(nameof(ProductValues)); }
        }

        #endregion

        #region Constructors

        public ProductClassification(Session s) : base(s) {}

        #endregion

        public override bool validate()
        {
            // Errors are cleared first so a previous failed validation does not linger after Title
            // is fixed.
            clearErrors();

            if(String.IsNullOrWhiteSpace(Title))
                errors.Add(1, "Title is required", nameof(Title));

            return !errors.Any();
        }

        #region Methods

        public void CreateProductPlaceholders()
        {
            // Queries every Product in the session's database. For each one it scans ProductValues
            // again, so the cost grows with products times existing rows.
            foreach(var product in new XPQuery<Product>(Session))
            {
                // Matches on id, not object identity, so a product loaded as a different instance
                // still counts as present.
                if(!ProductValues.Any(c => c.Product.id == product.id))
                {
                    ProductValues.Add(new ProductClassificationValue(Session)
                    {
                        Product = product,
                        ProductClassification = this
                    });
                }
            }
        }

        public void DeleteNullProductValuePlaceholders()
        {
            // ToArray takes a snapshot, because removing rows from ProductValues while enumerating
            // it would change the sequence being walked.
            foreach(var productValue in ProductValues.Where(pv => pv.ProductClassificationOption == null).ToArray())
            {
                // Delete marks the row for deletion in the session, and Remove detaches it from
                // this collection, so both steps are needed.
                productValue.Delete();
                ProductValues.Remove(productValue);
            }
        }

        /// <summary>
        /// The untyped interface member forwards to the typed method, so both return the same DTO.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        public StoreProductClassificationDto AsCharmObject()
        {
            // Options are ordered by id so the DTO lists them in a stable order. A null modifiedBy
            // or createdBy yields a null Gid, not an exception.
            return new StoreProductClassificationDto
            {
                Gid = this.Gid,
                MasterId = this.id,
                Title = this.Title,
                IsCloudManaged = this.IsCloudManaged,
                CloudRevTime = this.CloudRevTime.AsRepV3DateTime(),
                Options = this.Options.OrderBy(o => o.id).Select(thisOption => new StoreProductClassificationOptionDto()
                {
                    Gid = thisOption.Gid,
                    Value = thisOption.Value,
                    MasterId = thisOption.id
                }).ToList(),
                ModifiedBy = this.modifiedBy?.Gid,
                CreatedBy = this.createdBy?.Gid,
                ModifiedTime = this.modifiedTime.AsRepV3DateTime(),
                CreatedTime = this.createdTime.AsRepV3DateTime(),
                Comments = this.comments
            };
        }

        #endregion
    }
}
