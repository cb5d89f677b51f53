/*
 * One row linking a group to a function with an allowed flag. Both references are association ends
 * whose collections live on Function and Group.
 */
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model.Admin.Security
{
    public class GroupFunctionAccess : BaseBO
    {
        private Function _function;
        private Group _group;
        private bool _allowed;

        public GroupFunctionAccess(DevExpress.Xpo.Session s) : base(s)
        {
        }

        [DevExpress.Xpo.Association("GroupFunctionAccessFunction")]
        public Function function
        {
            get { return _function; }
            set { base.SetPropertyValue<Function>("function", ref _function, value); }
        }

        [DevExpress.Xpo.Association("GroupFunctionAccessGroup")]
        public Group group
        {
            get { return _group; }
            set { base.SetPropertyValue<Group>("group", ref _group, value); }
        }

        public bool allowed
        {
            get { return _allowed; }
            set { base.SetPropertyValue<bool>("allowed", ref _allowed, value); }
        }

        /// <summary>
        /// Refuses to save a live row that lacks its group or function, since Function's lookups
        /// read the group id of every row. Deleted rows skip the check so they can still be
        /// removed.
        /// </summary>
        protected override void OnSaving()
        {
            if (!IsDeleted)
            {
                if (_group == null || _function == null)
                    throw new InvalidOperationException("Group and Function must be set");
            }
            base.OnSaving();
        }

        public StoreGroupFunctionAccessDto AsCharmObject()
        {
            // Created and modified times go out as stored, and a null function gives a null
            // FunctionFullyQualifiedName.
            return new()
            {
                Allowed = allowed,
                Comments = comments,
                CreatedByMasterId = createdBy?.id,
                CreatedTime = createdTime,
                ModifiedByMasterId = modifiedBy?.id,
                ModifiedTime = modifiedTime,
                FunctionFullyQualifiedName = function?.FullyQualifiedName,
                MasterId = id,
            };
        }
    }
}
