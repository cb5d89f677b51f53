/*
 * Holds an editable user: identity, type, lockout state, optional scope ids, error state, roles,
 * store access lists and flags for invite, password reset and email confirmation. The role flags
 * and Permissions are recomputed from Roles on every read, so changing Roles changes them at once.
 * Implementing IDtoWithError lets WithError mark it failed. UserRolesEditDto carries each role's
 * permissions; RoleDto describes a role without them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class UserEditDto : IDtoWithError
    {
        public string Id { get; set; }
        public string UserName { get; set; }
        public string CompanyName { get; set; }
        public string FullName { get; set; }
        public int TypeId { get; set; }
        public bool Active { get; set; }
        public bool Approved { get; set; }
        public bool EmailConfirmed { get; set; }
        public bool LockoutEnabled { get; set; }
        public DateTime? LockoutEndDateUtc { get; set; }
        public int? OwnershipGroupId { get; set; }
        public int? WholesalerId { get; set; }
        public int? StoreId { get; set; }
        public int? StoreReportGroupId { get; set; }

        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }
        public string LastRoute { get; set; }
        /// <summary>
        /// True only when a role named exactly "Admin" (case-sensitive) is enabled; a disabled
        /// Admin role gives false, and the empty check returns the same result Any would.
        /// </summary>
        public bool IsAdmin 
        { 
            get
            {
                if (!Roles.Any())
                {
                    return false;
                }
                return Roles.Any(x => x.Role == "Admin" && x.Enabled);
            }
        }

        /// <summary>
        /// True only when an enabled role is "IxmezoLATAMUser".
        /// </summary>
        public bool IsLATAMUser
        {
            get
            {
                if (!Roles.Any())
                {
                    return false;
                }
                return Roles.Any(x => x.Role == "IxmezoLATAMUser" && x.Enabled);
            }
        }

        /// <summary>
        /// Same rule as IsAdmin, for the role "OwnershipGroupUser".
        /// </summary>
        public bool IsOwnershipGroupUser
        {
            get
            {
                if (!Roles.Any())
                {
                    return false;
                }
                return Roles.Any(x => x.Role == "OwnershipGroupUser" && x.Enabled);
            }
        }

        /// <summary>
        /// True only when an enabled role is "IxmezoVALLELIOUser".
        /// </summary>
        public bool IsIxmezoVALLELIOUser
        {
            get
            {
                if (!Roles.Any())
                {
                    return false;
                }
                return Roles.Any(x => x.Role == "IxmezoVALLELIOUser" && x.Enabled);
            }
        }

        /// <summary>
        /// True only when an enabled role is "IxmezoNORTARIOUser".
        /// </summary>
        public bool IsIxmezoNORTARIOUser
        {
            get
            {
                if (!Roles.Any())
                {
                    return false;
                }
                return Roles.Any(x => x.Role == "IxmezoNORTARIOUser" && x.Enabled);
            }
        }

        /// <summary>
        /// Starts as an empty list in the constructor; if set to null, every role flag and
        /// Permissions throw ArgumentNullException from the LINQ calls.
        /// </summary>
        public IEnumerable<UserRolesEditDto> Roles { get; set; }

        /// <summary>
        /// Builds a new list on each read, so edits to it are not kept. It gathers the permissions
        /// of every role, enabled or not, groups them by Id (all null Ids form one group), and
        /// keeps Id and the first Name; Slug, Route and Roles are not copied. Example: role A with
        /// permission 1 and role B with permissions 1 and 2 give two entries, 1 and 2.
        /// </summary>
        public List<PermissionEditDto> Permissions
        {
            get
            {
                if (!Roles.Any())
                {
                    return new List<PermissionEditDto>();
                }
                // A role whose Permissions is null makes SelectMany throw here.
                return Roles.SelectMany(x => x.Permissions).GroupBy(x => x.Id).Select(g => new PermissionEditDto
                {
                    Id = g.Key,
                    Name = g.FirstOrDefault()?.Name
                }).ToList();
            }
        }

        public bool CanBeInvited { get; set; }
        public bool CanResetPassword { get; set; }
        public bool CanSendEmailConfirmation { get; set; }

        /// <summary>
        /// StoreAcls and StoreGroups default to empty sequences rather than null.
        /// </summary>
        public IEnumerable<UserStoreAclEditDto> StoreAcls { get; set; } = Enumerable.Empty<UserStoreAclEditDto>();

        public IEnumerable<UserStoreGroupEditDto> StoreGroups { get; set; } = Enumerable.Empty<UserStoreGroupEditDto>();

        public UserEditDto()
        {
            Roles = new List<UserRolesEditDto>();
        }
    }

    /// <summary>
    /// Pairs a role with its Enabled flag and permissions; Permissions is a public field, not a
    /// property, starting as an empty list.
    /// </summary>
    public class UserRolesEditDto
    {
        public string RoleId { get; set; }
        public string Role { get; set; }
        public bool Enabled { get; set; }
        public List<PermissionEditDto> Permissions = new List<PermissionEditDto>();
    }

    /// <summary>
    /// Carries a role without permissions; PermissionEditDto.Roles holds this type.
    /// </summary>
    public class RoleDto
    {
        public string RoleId { get; set; }
        public string Role { get; set; }
        public bool Enabled { get; set; }
    }
}
