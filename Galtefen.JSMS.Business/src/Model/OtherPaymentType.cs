/*
 * Persists a payment type with a description and expired and return-only flags, and maps it to and
 * from StoreOtherPaymentTypeDto. AsCharmObject copies these fields plus Gid, id, comments and the
 * created and modified audit fields from the base class. UpdateFromCharmObject writes back only
 * the description and the two flags, leaving Gid, id and the audit fields as they are. The
 * non-generic interface member returns that same DTO typed as object.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Specs;
using Galtefen.JSMS.Business.Model.Base;


namespace Galtefen.JSMS.Business.Model
{
    public class OtherPaymentType : BaseBOWithGid, IIdentifiedByGid , IRepV3RootEntityReplicatedToSlave<Charm.Objects.DTO.Invoice.StoreOtherPaymentTypeDto>, IRepV3EntityReplicatedToSlave
    {

        public OtherPaymentType(Session session) : base(session) { }

        /// <summary>
        /// Starts as an empty string, so a new record maps a non-null Descrip until something else
        /// is assigned.
        /// </summary>
        private string _description = "";
        private bool _expired;
        private bool _returnOnly;

        [Size(50)]
        public string description { get => _description; set => _description = value; }

        public bool expired { get => _expired; set => SetPropertyValue(nameof(expired), ref _expired, value); }
        public bool returnOnly { get => _returnOnly; set => SetPropertyValue(nameof(returnOnly), ref _returnOnly, value); }

        /// <summary>
        /// The created and modified users are sent as their Gids, or null when unset, and both
        /// times go through AsRepV3DateTime.
        /// </summary>
        public Charm.Objects.DTO.Invoice.StoreOtherPaymentTypeDto AsCharmObject() => new Charm.Objects.DTO.Invoice.StoreOtherPaymentTypeDto()
        {
            Gid = Gid,
            Descrip = description,
            Expired = expired,
            ReturnOnly = returnOnly,
            MasterId = id,
            
            Comments=comments,
            CreatedBy=createdBy?.Gid,
            CreatedTime=createdTime.AsRepV3DateTime(),
            ModifiedBy=modifiedBy?.Gid,
            ModifiedTime=modifiedTime.AsRepV3DateTime()

        };
        /// <summary>
        /// Copies through the property setters, so the expired and returnOnly changes are reported
        /// to XPO. Saving remains the caller's job.
        /// </summary>
        public void UpdateFromCharmObject(Charm.Objects.DTO.Invoice.StoreOtherPaymentTypeDto dto)
        {
            description = dto.Descrip;
            expired = dto.Expired;
            returnOnly = dto.ReturnOnly;
        }

        /// <summary>
        /// Explicit implementation that lets callers holding only the non-generic interface get the
        /// same typed DTO.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

    }
}
