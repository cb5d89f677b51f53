/*
 * Persists one node in a tree of security functions and decides whether groups may use it. Each
 * node links to its parent and children and owns GroupFunctionAccess rows that hold an allowed
 * flag for each group. An access check walks up the parent chain: a node with no row for the group
 * defers to its parent, and a node with a row needs that row allowed and every ancestor to agree.
 * FullName builds the dotted path used to find the matching static definition, and AsCharmObject
 * flattens the node for replication.
 */
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.Charm.Objects.Dto;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Linq;

namespace Galtefen.JSMS.Business.Model.Admin.Security
{
    public class Function : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreFunctionDto>
    {
        private string _name;
        private string _fullyQualifiedName;
        private Function _parentFunction;

        public Function(DevExpress.Xpo.Session session) : base(session)
        {
        }

        [DevExpress.Xpo.Size(80)]
        public string Name
        {
            get { return _name; }
            set { base.SetPropertyValue("Name", ref _name, value); }
        }

        public string FullyQualifiedName
        {
            get { return _fullyQualifiedName; }
            set { SetPropertyValue("FullyQualifiedName", ref _fullyQualifiedName, value); }
        }

        /// <summary>
        /// Aggregated, so the function owns these access rows and XPO deletes them together with
        /// it.
        /// </summary>
        [DevExpress.Xpo.Association("GroupFunctionAccessFunction"), DevExpress.Xpo.Aggregated()]
        public DevExpress.Xpo.XPCollection<GroupFunctionAccess> GroupFunctionAccessList
        {
            get
            {
                return base.GetCollection<GroupFunctionAccess>("GroupFunctionAccessList");
            }
        }

        /// <summary>
        /// Property for DevExpress mapping
        /// </summary>
        [DevExpress.Xpo.Association("Root-Children")]
        public Function ParentFunction
        {
            get
            {
                return _parentFunction;
            }
            set { SetPropertyValue<Function>("ParentFunction", ref _parentFunction, value); }
        }

        /// <summary>
        /// Both ends of the Root-Children association, so XPO keeps Children in step with each
        /// child's ParentFunction.
        /// </summary>
        [DevExpress.Xpo.Association("Root-Children")]
        public DevExpress.Xpo.XPCollection<Function> Children
        {
            get
            {
                return GetCollection<Function>("Children");
            }
        }


        [DevExpress.Xpo.NonPersistent()]
        public string FullName
        {
            // Joins the ancestor names with dots, recursively. For example, a parent named Sales
            // and Name Refund give Sales.Refund, and a root returns just its Name.
            get { return ParentFunction == null ? Name : ParentFunction.FullName + '.' + Name; }
        }

        [DevExpress.Xpo.NonPersistent()]
        public SecFunctionDef SecFunctionDef
        {
            // Searches the static list by FullName each time it is read and returns null if no
            // definition matches.
            get { return SecFunctionDef.securityFunctionDefs.FirstOrDefault(e => e.fullName == FullName); }
        }

        /// <summary>
        /// Returns true only if no node on the path to the root denies the group. For example, with
        /// Sales denied and Sales.Refund allowed, Sales.Refund returns false; with no rows on
        /// either node, it returns true.
        /// </summary>
        public bool GetAccessForGroup(Group g)
        {
            var gfa = GetGroupFunctionAccess(g);

            if (gfa == null)
            {
                if (ParentFunction == null)
                    return true;
                else
                    return ParentFunction.GetAccessForGroup(g);
            }
            else
            {
                if (ParentFunction != null)
                    return gfa.allowed && ParentFunction.GetAccessForGroup(g);
                else
                    return gfa.allowed;
            }

        }

        public bool IsAssignedAccessForGroup(Group g)
        {
            return GetGroupFunctionAccess(g) != null;
        }

        private GroupFunctionAccess GetGroupFunctionAccess(Group g)
        {
            // Matches rows by group id, so every stored row must have its group set. Returns the
            // first match, or null if there is none.
            return GroupFunctionAccessList.FirstOrDefault(gfa => gfa.group.id == g.id);
        }


        /// <summary>
        /// Reuses the group's existing row, or creates one in this function's session, then sets
        /// the flag and both ends of the link before adding it to the list.
        /// </summary>
        public void SetAssignedAccessForGroup(Group g, bool p)
        {
            var gfa = GetGroupFunctionAccess(g) ?? new GroupFunctionAccess(base.Session);

            gfa.allowed = p;
            gfa.function = this;
            gfa.group = g;

            GroupFunctionAccessList.Add(gfa);
        }

        public void RemoveAssignedAccessForGroup(Group group)
        {
            // Copies the matching rows to an array first, so the loop runs over a fixed list
            // rather than the live collection while rows are deleted.
            var gfas = GroupFunctionAccessList.Where(gfa => gfa.group.id == group.id).ToArray();

            foreach (var gfa in gfas)
                gfa.Delete();
        }

        /// <summary>
        /// Returns true at the first group that has access. An empty collection gives false.
        /// </summary>
        public bool GetAccessForGroups(DevExpress.Xpo.XPCollection<Group> xPCollection)
        {
            var access = false;

            foreach (var group in xPCollection)
            {
                access = access || GetAccessForGroup(group);

                if (access)
                    return true;
            }

            return false;
        }

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        public StoreFunctionDto AsCharmObject()
        {
            // ParentFunctionMasterId is null for a root, so the DTO still carries the shape of the
            // tree.
            return new()
            {
                MasterId = id,
                Name = Name,
                FullyQualifiedName = FullyQualifiedName,
                ParentFunctionMasterId = ParentFunction?.id
            };
        }
    }
}
