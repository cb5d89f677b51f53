/*
 * Manages a single Group and its function assignments. Each time an item loads, it rebuilds one
 * GroupFunctionAssignmentNode per function in storage, all bound to the loaded group and sharing
 * the node list.
 */
using System.Collections.Generic;
using DevExpress.Xpo;

namespace Galtefen.Framework.Business.Services
{
    public class SecurityGroupDetailManager : TransactionalDetailManager<Group>
    {
        protected override void initialize()
        {
            base.initialize();
        }
        Security.SecurityData _data;
        public SecurityGroupDetailManager(AppSession s) : base(s) { }

        private List<GroupFunctionAssignmentNode> _nodes = new List<GroupFunctionAssignmentNode>();

        protected override void onItemLoaded()
        {
            base.onItemLoaded();
            // Functions are read through this manager's session, so the nodes work on the same
            // session as the group.
            _data = new Security.SecurityData(xpoSession);
            // The list is cleared rather than replaced, so the instance already handed to the
            // nodes and to callers of nodes stays current.
            _nodes.Clear();

            foreach (Function f in _data.functionStorage)
            {
                _nodes.Add(new GroupFunctionAssignmentNode(f, bo, _nodes));
            }
        }

        public List<GroupFunctionAssignmentNode> nodes
        {
            get { return _nodes; }
        }

        public Group group
        {
            get { return bo; }
        }
    }
}
