/*
 * Stores named settings as strings, with typed readers, for the system, a station or a user.
 * Setting holds the name and value; SystemSetting adds cloud-management fields, a replication DTO
 * and an update from a cloud DTO. StationSetting and UserSetting tie each setting to its owner
 * through an association and a unique index on owner and setting name.
 */
using System;
using DevExpress.Xpo;

using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Dto.Settings;


namespace Galtefen.JSMS.Business.Model.Framework.Model.Settings
{
    [NonPersistent()]
    public class Setting : BaseBO
    {
        string _setting;
        [Size(120)]
        public string setting
        {
            get { return _setting; }
            set { SetPropertyValue<string>("setting", ref _setting, value); }
        }

        string _value;
        [Size(4000)]
        public string value
        {
            get { return _value; }
            set { SetPropertyValue<string>("value", ref _value, value); }
        }

        /// <summary>
        /// Parses with int.TryParse: "42" gives 42, while "4.5", text or a null value give null.
        /// </summary>
        public Nullable<int> asInteger()
        {
            int iVal;
            if (int.TryParse(value, out iVal))
            {
                return iVal;
            }

            return null;
        }

        /// <summary>
        /// Uses the current culture, so the decimal separator accepted depends on the machine;
        /// unparsable or null values give null.
        /// </summary>
        public Nullable<decimal> asDecimal()
        {
            decimal dVal;
            if (decimal.TryParse(value, out dVal))
            {
                return dVal;
            }
            return null;
        }

        public Setting(Session session) : base(session) { }
    }

    public class SystemSetting : Setting, IRepV3RootEntityReplicatedToSlave<StoreSystemSettingDto>
    {
        public SystemSetting(Session s) : base(s)
        {
            
        }

        private bool _isCloudManaged;
        public bool IsCloudManaged
        {
            get => _isCloudManaged;
            set => SetPropertyValue(nameof(IsCloudManaged), ref _isCloudManaged, value);
        }

        private DateTime? _cloudRevTime;
        public DateTime? CloudRevTime
        {
            get => _cloudRevTime;
            set => SetPropertyValue(nameof(CloudRevTime), ref _cloudRevTime, value);
        }

        /// <summary>
        /// Unlike ComplianceEvent, user references go out as local ids, not Gids.
        /// </summary>
        public StoreSystemSettingDto AsCharmObject()
        {
            return new StoreSystemSettingDto
            {
                MasterId = this.id,
                Setting = this.setting,
                Value = this.value,
                Comments = this.comments,
                IsCloudManaged = this.IsCloudManaged,
                CloudRevTime = this.CloudRevTime,
                CreatedByMasterId = this.createdBy?.id,
                CreatedTime = this.createdTime.AsRepV3DateTime(),
                ModifiedByMasterId = this.modifiedBy?.id,
                ModifiedTime = this.modifiedTime.AsRepV3DateTime()
            };
        }

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        /// <summary>
        /// Any update from the cloud marks the setting as cloud-managed; nothing here sets it back
        /// to false.
        /// </summary>
        public void UpdateFromCloudEntityDto(Galtefen.Charm.Objects.Dto.CloudManagedEntities.CloudManagedStoreSystemSettingDto dto)
        {
            this.setting = dto.Setting;
            this.value = dto.Value;
            this.CloudRevTime = dto.CloudRevTime;
            this.IsCloudManaged = true;
        }
    }

    public class StationSetting : Setting
    {
        Station _station;
        [DevExpress.Xpo.Association("StationSettings", typeof(UserSetting), UseAssociationNameAsIntermediateTableName = true),
         DevExpress.Xpo.Persistent("StationId")]
        [DevExpress.Xpo.Indexed("setting", Name = "IXStationSetting", Unique = true)]
        public Station station
        {
            get { return _station; }
            set { SetPropertyValue<Station>("station", ref _station, value); }
        }

        public StationSetting(Session session) : base(session) { }
    }

    public class UserSetting : Setting
    {
        User _user;
        [DevExpress.Xpo.Association("UserSettings", typeof(UserSetting), UseAssociationNameAsIntermediateTableName = true),
         DevExpress.Xpo.Persistent("UserId")]
        [DevExpress.Xpo.Indexed("setting", Name = "IXUSerSetting", Unique = true)]
        public User user
        {
            get { return _user; }
            set { SetPropertyValue<User>("user", ref _user, value); }
        }

        public UserSetting(Session session) : base(session) { }
    }
}
