/*
 * Persists a login user: credentials, contact details, an inactive flag, codes, and many-to-many
 * links to groups and settings. Two reserved user names mark the built-in system and admin
 * accounts. IsSystem and IsAdmin compare against these names exactly, and only the system user is
 * reported as hidden. AsCharmObject flattens the user for replication and sends groups by master
 * id.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Specs;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Model.Admin.Security
{
    public class User : BaseBO, IIdentifiedByGid, IRepV3RootEntityReplicatedToSlave<StoreUserDto>
    {
        /// <summary>
        /// IsSystem and IsAdmin match these names exactly and case-sensitively.
        /// </summary>
        public const string SYSTEM_USER_NAME = "system";
        public const string ADMIN_USER_NAME = "admin";
        public const string ADMIN_DEFAULT_PASSWORD = "";

        private string _userName;
        private string _password;
        private string _name;
        private string _eMail;
        private bool _inActive;
        private string _userCode;
        private string _companyIdNumber;
        /// <summary>
        /// Each new instance gets a random Gid.
        /// </summary>
        private Guid _gid = Guid.NewGuid();

        public User(Session appSession) : base(appSession) { }

        /// <summary>
        /// The other end of Group.Users; both sides share the UserGroups link table.
        /// </summary>
        [DevExpress.Xpo.Association("UserGroups", UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<Group> Groups
        {
            get
            {
                return base.GetCollection<Group>("Groups");
            }
        }

        public Guid Gid
        {
            get { return _gid; }
            set { base.SetPropertyValue("Gid", ref _gid, value); }
        }

        /// <summary>
        /// A unique index, so two users cannot share a UserName in the database.
        /// </summary>
        [DevExpress.Xpo.Indexed(Name = "IX_User_UserName", Unique = true)]
        public string UserName
        {
            get { return _userName; }
            set { base.SetPropertyValue<string>("UserName", ref _userName, value); }
        }
        public string Password
        {
            get { return _password; }
            set { base.SetPropertyValue<string>("Password", ref _password, value); }
        }

        public string EMail
        {
            get { return _eMail; }
            set { base.SetPropertyValue<string>("EMail", ref _eMail, value); }
        }

        public string Name
        {
            get { return _name; }
            set { base.SetPropertyValue<string>("Name", ref _name, value); }
        }

        public bool InActive
        {
            get => _inActive;
            set => SetPropertyValue(nameof(InActive), ref _inActive, value);
        }
        public string UserCode
        {
            get => _userCode;
            set => SetPropertyValue(nameof(UserCode), ref _userCode, value);
        }

        public string CompanyIdNumber { get => _companyIdNumber; set => SetPropertyValue(nameof(CompanyIdNumber), ref _companyIdNumber, value); }

        [DevExpress.Xpo.Association("UserSettings", typeof(UserSetting), UseAssociationNameAsIntermediateTableName = true)]
        public DevExpress.Xpo.XPCollection<UserSetting> UserSettings
        {
            get
            {
                return GetCollection<UserSetting>("UserSettings");
            }
        }

        public override string ToString()
        {
            // Returns null when UserName is not set.
            return UserName;
        }

        /// <summary>
        /// Hidden means the system user only; the admin user is not hidden.
        /// </summary>
        public bool IsHidden
        {
            get
            {
                return IsSystem();
            }
        }

        public bool IsSystem()
        {
            return UserName == SYSTEM_USER_NAME;
        }

        public bool IsAdmin()
        {
            return UserName == ADMIN_USER_NAME;
        }

        public StoreUserDto AsCharmObject()
        {
            // Groups are sent by master id with duplicates removed, and GroupGids is always an
            // empty array. Password is copied as stored, and times pass through
            // DtoHelper.AsRepV3DateTime.
            return new()
            {
                MasterId = id,
                Comments = comments,
                CreatedTime = DtoHelper.AsRepV3DateTime(createdTime),
                Email = EMail,
                Gid = Gid,
                GroupMasterIds = Groups.Select(g => g.id).Distinct().ToArray(),
                GroupGids = Array.Empty<Guid>(),
                InActive = InActive,
                ModifiedTime = DtoHelper.AsRepV3DateTime(modifiedTime),
                Name = Name,
                Password = Password,
                UserCode = UserCode,
                UserName = UserName,
                CompanyIdNumber = CompanyIdNumber,
                CreatedByMasterId = createdBy?.id,
                ModifiedByMasterId = modifiedBy?.id,
            };
        }

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }
    }

}
