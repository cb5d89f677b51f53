/*
 * Persists a security group that users belong to and that holds access rows for functions. It can
 * be replicated as a StoreGroupDto. It can also be overwritten from a cloud group DTO matched by
 * name, which marks it as cloud managed. Each new instance starts with a random Gid.
 */
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Dto.CloudManagedEntities;
using Galtefen.Charm.Objects.Specs;
using Galtefen.JSMS.Business.Model.Base;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Model.Admin.Security
{
    public class Group : BaseBO, IIdentifiedByGid, IRepV3RootEntityReplicatedToSlave<StoreGroupDto>, ICloudManagedEntityMatchedByName<CloudManagedStoreCharmGroupDto>
    {
        private string _name;
        private Guid _gid = Guid.NewGuid();
        private bool _isCloudManaged;
        private DateTime? _cloudRevTime;

        public Group(DevExpress.Xpo.Session appSession) : base(appSession)
        {
        }

        [DevExpress.Xpo.Size(80)]
        public string Name
        {
            get { return _name; }
            set { base.SetPropertyValue("Name", ref _name, value); }
        }

        public Guid Gid
        {
            get { return _gid; }
            set { base.SetPropertyValue("Gid", ref _gid, value); }
        }

        public bool IsCloudManaged
        {
            get { return _isCloudManaged; }
            set => SetPropertyValue(nameof(IsCloudManaged), ref _isCloudManaged, value);
        }

        public DateTime? CloudRevTime
        {
            get { return _cloudRevTime; }
            set => SetPropertyValue(nameof(CloudRevTime), ref _cloudRevTime, value);
        }

        /// <summary>
        /// Aggregated, so the group owns its access rows and XPO deletes them together with it.
        /// </summary>
        [DevExpress.Xpo.Association("GroupFunctionAccessGroup"), DevExpress.Xpo.Aggregated()]
        public DevExpress.Xpo.XPCollection<GroupFunctionAccess> GroupFunctionAccessList
        {
            get
            {
                return base.GetCollection<GroupFunctionAccess>("GroupFunctionAccessList");
            }
        }

        /// <summary>
        /// Many-to-many with User.Groups through an intermediate table named after the association.
        /// </summary>
        [DevExpress.Xpo.Association("UserGroups", UseAssociationNameAsIntermediateTableName = true)]
        public DevExpress.Xpo.XPCollection<User> Users
        {
            get
            {
                return base.GetCollection<User>("Users");
            }
        }

        public StoreGroupDto AsCharmObject()
        {
            // The FunctionAccess Select is deferred, so the access rows are read and converted
            // only when that sequence is enumerated, not when the DTO is built. Times pass through
            // DtoHelper.AsRepV3DateTime.
            return new()
            {
                MasterId = id,
                Comments = comments,
                CreatedByMasterId = createdBy?.id,
                ModifiedByMasterId = modifiedBy?.id,
                CreatedTime = DtoHelper.AsRepV3DateTime(createdTime),
                ModifiedTime = DtoHelper.AsRepV3DateTime(modifiedTime),
                CloudRevTime = CloudRevTime,
                IsCloudManaged = IsCloudManaged,
                Name = Name,
                Gid = Gid,
                FunctionAccess = GroupFunctionAccessList.Select(gfal => gfal.AsCharmObject()),
            };
        }

        /// <summary>
        /// The explicit interface form returns the same typed DTO as an object.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        /// <summary>
        /// Copies the identity, name and revision time from the cloud and sets IsCloudManaged.
        /// Users and function access are left untouched.
        /// </summary>
        public void UpdateFromCloudEntityDto(CloudManagedStoreCharmGroupDto dto)
        {
            Gid = dto.Gid;
            Name = dto.Name;
            CloudRevTime = dto.CloudRevTime;
            IsCloudManaged = true;
        }
    }
}
