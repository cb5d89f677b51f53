using DevExpress.Xpo;
using System;

namespace Galtefen.Framework.Business
{
    /// <summary>
    /// A security group; users belong to groups through the intermediate table "UserGroups", and
    /// each group's access to a function is a GroupFunctionAccess row.
    /// </summary>
    public class Group : BaseBO
    {
        private string _name;
        private Guid _gid = Guid.NewGuid();

        public Group(Session session) : base(session) { }

        [Size(80)]
        public string Name
        {
            get { return _name; }
            set { SetPropertyValue("Name", ref _name, value); }
        }

        public Guid Gid
        {
            get { return _gid; }
            set { SetPropertyValue("Gid", ref _gid, value); }
        }

        [Association("GroupFunctionAccessGroup"), Aggregated]
        public XPCollection<GroupFunctionAccess> GroupFunctionAccessList
        {
            get { return GetCollection<GroupFunctionAccess>("GroupFunctionAccessList"); }
        }

        [Association("UserGroups", UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<User> Users
        {
            get { return GetCollection<User>("Users"); }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
