/*
 * Named product attribute that owns an aggregated list of options, with validation and replication
 * to store copies. validate rebuilds the error list on each call and reports a blank attribute
 * name or any option without a name. DeleteOptions removes options one at a time. AsCharmObject
 * flattens the attribute, its options ordered by id and its audit fields into a
 * StoreProductAttributeDto, and the untyped interface member returns the same object.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Dto.Inventory;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Resources;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductAttribute : BaseBOWithGid, 
        IRepV3RootEntityReplicatedToSlave<StoreProductAttributeDto>, 
        IRepV3EntityReplicatedToSlave
    {
        private string _name;
        private bool _isCloudManaged;
        private DateTime? _cloudRevTime;

        public ProductAttribute(Session sess) : base(sess)
        {
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                SetPropertyValue(nameof(Name), ref _name, value);
            }
        }

        public bool IsCloudManaged
        {
            get
            {
                return _isCloudManaged;
            }
            set
            {
                SetPropertyValue(nameof(IsCloudManaged), ref _isCloudManaged, value);
            }
        }

        public DateTime? CloudRevTime
        {
            get
            {
                return _cloudRevTime;
            }
            set
            {
                SetPropertyValue(nameof(CloudRevTime), ref _cloudRevTime, value);
            }
        }

        /// <summary>
        /// The association name pairs with ProductAttributeOption.Attribute; Aggregated makes the
        /// options belong to the attribute and be deleted with it.
        /// </summary>
        [Association("ProductAttributeOptions"), Aggregated]
        public XPCollection<ProductAttributeOption> Options
        {
            get
            {
                return GetCollection<ProductAttributeOption>(nameof(Options));
            }
        }

        public override bool validate()
        {
            // Clears earlier errors first so the result reflects only the current state.
            clearErrors();

            if (string.IsNullOrWhiteSpace(Name))
            {
                errors.Add(1, ProductAttributeResource.ProductAttributeModel_NameIsRequired, nameof(Name));
            }

            // Uses IsNullOrEmpty rather than the whitespace check applied to Name, so an option
            // named with spaces only passes; the error is filed under Name.
            if (Options.Any(op => string.IsNullOrEmpty(op.Name)))
                errors.Add("", ProductAttributeResource.ProductAttributeModel_NameIsNullOrBlank, nameof(Name));

            return !errors.Any();
        }

        public void DeleteOptions()
        {
            // ToList takes a copy first, because removing from Options while enumerating it
            // directly would break the loop.
            foreach (ProductAttributeOption attrOption in Options.ToList())
            {
                attrOption.Delete();
                Options.Remove(attrOption);
            }
        }

        /// <summary>
        /// The explicit implementation lets callers holding only the untyped interface receive the
        /// same DTO.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        public StoreProductAttributeDto AsCharmObject()
        {
            // Options are sorted by id so the DTO lists them in a stable order; users go out as
            // their Gids, null users give null, and times pass through DtoHelper.
            return new StoreProductAttributeDto
            {
                MasterId = id,
                Gid = Gid,
                Name = Name,

                IsCloudManaged = IsCloudManaged,
                CloudRevTime = DtoHelper.AsRepV3DateTime(CloudRevTime),
                Options = Options.OrderBy(o => o.id).Select(opt => new StoreProductAttributeOptionDto { Gid = opt.Gid, Name = opt.Name, MasterId = opt.id }).ToList(),
                ModifiedBy = modifiedBy?.Gid,
                CreatedBy = createdBy?.Gid,
                ModifiedTime = DtoHelper.AsRepV3DateTime(modifiedTime),
                CreatedTime = DtoHelper.AsRepV3DateTime(createdTime),
                Comments = comments
            };
        }
    }
}
