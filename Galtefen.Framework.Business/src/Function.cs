using DevExpress.Xpo;
using System.Linq;

namespace Galtefen.Framework.Business
{
    /// <summary>
    /// A secured function in the tree of functions. A group without its own row for a function
    /// inherits the access of the parent function; a root without a row is allowed.
    /// </summary>
    public class Function : BaseDO
    {
        private string _name;
        private Function _parentFunction;

        public Function(Session session) : base(session) { }

        [Persistent("Name"), Size(80)]
        public string name
        {
            get { return _name; }
            set { SetPropertyValue("name", ref _name, value); }
        }

        [Association("GroupFunctionAccessFunction"), Aggregated]
        public XPCollection<GroupFunctionAccess> GroupFunctionAccessList
        {
            get { return GetCollection<GroupFunctionAccess>("GroupFunctionAccessList"); }
        }

        [Association("Root-Children")]
        public Function ParentFunction
        {
            get { return _parentFunction; }
            set { SetPropertyValue("ParentFunction", ref _parentFunction, value); }
        }

        [Association("Root-Children")]
        public XPCollection<Function> Children
        {
            get { return GetCollection<Function>("Children"); }
        }

        [NonPersistent]
        public string fullName
        {
            get { return ParentFunction == null ? name : ParentFunction.fullName + '.' + name; }
        }

        public bool getAccessForGroup(Group g)
        {
            var gfa = getGroupFunctionAccess(g);
            bool parentAccess = ParentFunction == null || ParentFunction.getAccessForGroup(g);
            return gfa == null ? parentAccess : gfa.allowed && parentAccess;
        }

        public bool getAccessForGroups(XPCollection<Group> groups)
        {
            return groups.Any(getAccessForGroup);
        }

        public bool isAssignedAccessForGroup(Group g)
        {
            return getGroupFunctionAccess(g) != null;
        }

        public void setAssignedAccessForGroup(Group g, bool allowed)
        {
            var gfa = getGroupFunctionAccess(g) ?? new GroupFunctionAccess(Session);
            gfa.allowed = allowed;
            gfa.function = this;
            gfa.group = g;
            GroupFunctionAccessList.Add(gfa);
        }

        public void removeAssignedAccessForGroup(Group g)
        {
            foreach (var gfa in GroupFunctionAccessList.Where(a => a.group != null && a.group.id == g.id).ToArray())
            {
                gfa.Delete();
            }
        }

        private GroupFunctionAccess getGroupFunctionAccess(Group g)
        {
            return GroupFunctionAccessList.FirstOrDefault(a => a.group != null && a.group.id == g.id);
        }
    }
}
