/*
 * Three persisted lookup entities (employee gender, position and type) share one shape: a Gid, a
 * Name, a cloud-managed flag and a cloud revision time. Each setter goes through the base class's
 * SetPropertyValue instead of writing the field directly. The cloud-sync code pushes a cloud DTO
 * into a row with UpdateFromCloudEntityDto. Replication reads the row back out through
 * AsCharmObject, either typed or through the untyped interface member, and both routes build the
 * same store DTO.
 */
using System;
using Galtefen.Charm.Objects.Dto.CloudManagedEntities;
using Galtefen.Charm.Objects.Dto.Employees;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Employees
{
    /// <summary>
    /// Employee gender lookup row. It is both replicated to slaves as StoreEmployeeGenderDto and
    /// matched by name against CloudManagedStoreEmployeeGenderDto.
    /// </summary>
    public class EmployeeGender : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreEmployeeGenderDto>, ICloudManagedEntityMatchedByName<CloudManagedStoreEmployeeGenderDto>
    {
        public EmployeeGender(DevExpress.Xpo.Session session): base(session)
        {

        }

        private Guid _gid;
        public Guid Gid
        {
            get
            {
                return _gid;
            }
            set
            {
                SetPropertyValue(nameof(Gid), ref _gid, value);
            }
        }

        private string _name;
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

        private bool _isCloudManaged;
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

        /// <summary>
        /// Nullable. AsCharmObject copies it unchanged, so a row with no revision time reaches the
        /// DTO with null.
        /// </summary>
        private DateTime? _cloudRevTime;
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
        /// Explicit member of the untyped replication interface. It forwards to the typed
        /// AsCharmObject, so callers that only hold the interface get the same DTO.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        /// <summary>
        /// MasterId takes the inherited local id, so the DTO carries both this row's database id
        /// and its Gid.
        /// </summary>
        public StoreEmployeeGenderDto AsCharmObject() 
        {
            return new StoreEmployeeGenderDto 
            {
                MasterId = id,
                Gid = this.Gid,
                Name = this.Name,
                CloudRevTime = this.CloudRevTime,
                IsCloudManaged = this.IsCloudManaged
            };
        }

        /// <summary>
        /// Overwrites Gid, Name and CloudRevTime from the cloud DTO and then sets IsCloudManaged to
        /// true, whatever it was before. The method does not save; the new values stay pending in
        /// the session until the caller commits.
        /// </summary>
        public void UpdateFromCloudEntityDto(CloudManagedStoreEmployeeGenderDto dto)
        {
            Gid = dto.Gid;
            Name = dto.Name;
            CloudRevTime = dto.CloudRevTime;
            IsCloudManaged = true;
        }
    }

    /// <summary>
    /// Employee position lookup row. It has the same members and conversion rules as
    /// EmployeeGender, mapped to the position store and cloud DTOs.
    /// </summary>
    public class EmployeePosition : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreEmployeePositionDto>, ICloudManagedEntityMatchedByName<CloudManagedStoreEmployeePositionDto>
    {
        public EmployeePosition(DevExpress.Xpo.Session session) : base(session)
        {

        }

        private Guid _gid;
        public Guid Gid
        {
            get
            {
                return _gid;
            }
            set
            {
                SetPropertyValue(nameof(Gid), ref _gid, value);
            }
        }

        private string _name;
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

        private bool _isCloudManaged;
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

        private DateTime? _cloudRevTime;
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

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        /// <summary>
        /// Builds the store DTO the same way as EmployeeGender, with MasterId taken from the
        /// inherited id.
        /// </summary>
        public StoreEmployeePositionDto AsCharmObject()
        {
            return new StoreEmployeePositionDto
            {
                MasterId = id,
                Gid = this.Gid,
                Name = this.Name,
                CloudRevTime = this.CloudRevTime,
                IsCloudManaged = this.IsCloudManaged
            };
        }

        /// <summary>
        /// Copies the cloud values and always marks the row cloud-managed, without saving.
        /// </summary>
        public void UpdateFromCloudEntityDto(CloudManagedStoreEmployeePositionDto dto)
        {
            Gid = dto.Gid;
            Name = dto.Name;
            CloudRevTime = dto.CloudRevTime;
            IsCloudManaged = true;
        }
    }

    /// <summary>
    /// Employee type lookup row. It has the same members and conversion rules as EmployeeGender,
    /// mapped to the type store and cloud DTOs.
    /// </summary>
    public class EmployeeType : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreEmployeeTypeDto>, ICloudManagedEntityMatchedByName<CloudManagedStoreEmployeeTypeDto>
    {
        public EmployeeType(DevExpress.Xpo.Session session) : base(session)
        {

        }

        private Guid _gid;
        public Guid Gid
        {
            get
            {
                return _gid;
            }
            set
            {
                SetPropertyValue(nameof(Gid), ref _gid, value);
            }
        }

        private string _name;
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

        private bool _isCloudManaged;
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

        private DateTime? _cloudRevTime;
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

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        public StoreEmployeeTypeDto AsCharmObject()
        {
            return new StoreEmployeeTypeDto
            {
                MasterId = id,
                Gid = this.Gid,
                Name = this.Name,
                CloudRevTime = this.CloudRevTime,
                IsCloudManaged = this.IsCloudManaged
            };
        }

        /// <summary>
        /// Copies the cloud values and always marks the row cloud-managed, without saving.
        /// </summary>
        public void UpdateFromCloudEntityDto(CloudManagedStoreEmployeeTypeDto dto)
        {
            Gid = dto.Gid;
            Name = dto.Name;
            CloudRevTime = dto.CloudRevTime;
            IsCloudManaged = true;
        }
    }

}
