/*
 * Persistent user account with a unique login name, a global Gid, many-to-many groups and per-user
 * settings. It inherits audit fields from BaseBO and change tracking and validation from BaseDO.
 * isSystem and isAdmin identify special accounts by exact userName match. AsCharmObject flattens
 * the user into a StoreUserDto for replication, turning references into Gids, and the explicit
 * IRepV3EntityReplicatedToSlave member returns the same DTO.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.Framework.Business.Model;
using Galtefen.Framework.Business.Model.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.Framework.Business
{
    /// <summary>
    /// A user of the system
    /// </summary>
    public class User : 
        BaseBO, 
        IIdentifiedByGid, 
        IRepV3EntityReplicatedToSlave
    {
        /// <summary>
        /// isSystem and isAdmin compare userName with these constants exactly, so case matters.
        /// </summary>
        public const string SYSTEM_USER_NAME = "system";
        public const string ADMIN_USER_NAME = "admin";
        public const string ADMIN_DEFAULT_PASSWORD = "";

        public User(Session session)
            : base(session)
        {
        }


        /// <summary>
        /// UseAssociationNameAsIntermediateTableName makes the link table take the association's
        /// name.
        /// </summary>
        [Association("UserGroups", UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<Group> groups
        {
            get
            {
                return GetCollection<Group>("groups");
            }
        }

        /// <summary>
        /// Each newly constructed instance starts with a fresh random Guid.
        /// </summary>
        private Guid _gid = Guid.NewGuid();

        /// <summary>
        /// Global Identifier
        /// </summary>
        public Guid Gid
        {
            get => _gid;
            set => SetPropertyValue(nameof(Gid), ref _gid, value);
        }

        /// <summary>
        /// Username of the login name, needs to be unique
        /// </summary>
        [Indexed(Name = "IX_User_UserName", Unique = true)]
        public string userName
        {
            get
            {
                return _userName;
            }
            set
            {
                // The unique index IX_User_UserName means a duplicate userName is rejected by the
                // database when the save commits, not here.
                SetPropertyValue("userName", ref _userName, value);
            }
        }

        /// <summary>
        /// Plain text Password
        /// </summary>
        public string password
        {
            get
            {
                return _password;
            }
            set
            {
                SetPropertyValue("password", ref _password, value);
            }
        }

        /// <summary>
        /// Email Address
        /// </summary>
        public string email
        {
            get
            {
                return _email;
            }
            set
            {
                SetPropertyValue("email", ref _email, value);
            }
        }

        /// <summary>
        /// Display Name
        /// </summary>
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                this.SetPropertyValue("name", ref _name, value);
            }
        }

        /// <summary>
        /// If set to true then, cannot be used to access system
        /// </summary>
        public bool inActive
        {
            get
            {
                return _inActive;
            }
            set
            {
                SetPropertyValue("inActive", ref _inActive, value);
            }
        }

  
        /// <summary>
        /// An External User Code
        /// </summary>
        public string UserCode
        {
            get { return _userCode; }
            set { SetPropertyValue(nameof(UserCode), ref _userCode, value); }
        }

        public string CompanyIdNumber
        {
            get { return _companyIdNumber; }
            set { SetPropertyValue(nameof(CompanyIdNumber), ref _companyIdNumber, value); }
        }


        /// <summary>
        /// Uses its own association-named intermediate table.
        /// </summary>
        [Association(@"UserSettings", typeof(Galtefen.Framework.Business.Model.UserSetting), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<UserSetting> userSettings
        {
            get
            {
                return GetCollection<UserSetting>("userSettings");
            }
        }

        public override string ToString()
        {
            // Returns null for a user whose userName has not been set.
            return this.userName;
        }

        /// <summary>
        /// Gets or sets the primary group of the user (non-persistent)
        /// </summary>
        [NonPersistent]
        public Group group
        {
            get
            {
                // The primary group is simply the first item in groups, in the order the
                // collection holds them.
                if (groups.Count == 0)
                {
                    return null;
                }

                return groups[0] as Group;
            }
            set
            {
                // ToList takes a snapshot, so removing from groups does not change the collection
                // being looped over. Setting null clears all groups and leaves none.
                foreach (Group g in groups.ToList())
                {
                    this.groups.Remove(g);
                }

                if (value is not null)
                {
                    this.groups.Add(value);
                }
            }
        }

        private string _userName;
        private string _password;
        private string _name;
        private string _email;
        private bool _inActive;
        private string _userCode;
        private string _companyIdNumber;

        /// <summary>
        /// A non-persistent property indicating that the user should not be displayed to general users
        /// </summary>
        [NonPersistent]
        public bool isHidden
        {
            get
            {
                // Only the system user is hidden; the admin user is not.
                return this.isSystem();
            }
        }

        public bool isSystem()
        {
            return this.userName == SYSTEM_USER_NAME;
        }

        #region Charm Gateway

        public bool isAdmin()
        {
            return this.userName == ADMIN_USER_NAME;
        }

        public StoreUserDto AsCharmObject()
        {
            // A null createdBy or modifiedBy becomes Guid.Empty. Group Gids are de-duplicated.
            // MasterId is the local id, which is negative for an unsaved user.
            var id = new StoreUserDto
            {
                MasterId = this.id,
                Comments = this.comments,
                CreatedBy = (this.createdBy?.Gid).GetValueOrDefault(Guid.Empty),
                CreatedTime = this.createdTime.AsRepV3DateTime(),
                Email = this.email,
                Gid = this.Gid,
                GroupGids = this.groups.Select(g => g.Gid).Distinct().ToArray(),
                InActive = this.inActive,
                ModifiedBy = (this.modifiedBy?.Gid).GetValueOrDefault(Guid.Empty),
                ModifiedTime = this.modifiedTime.AsRepV3DateTime(),
                Name = this.name,
                Password = this.password,
                UserCode = this.UserCode,
                UserName = this.userName,
                CompanyIdNumber = CompanyIdNumber
            };

            return id;
        }

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            // Returns the same StoreUserDto as the public method, typed as object.
            return this.AsCharmObject();
        }

        #endregion

    }
}
