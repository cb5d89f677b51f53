/*
 * Links one Function to one Group with an allowed flag. Setting function or group also adds the
 * row to that object's list through the named associations. Group aggregates its side, so deleting
 * a group also deletes its access rows.
 */
using DevExpress.Xpo;

namespace Galtefen.Framework.Business
{
    /// <summary>
    /// Whether a group is allowed a function.
    /// </summary>
    public class GroupFunctionAccess : BaseBO
    {
        private Function _function;
        private Group _group;
        private bool _allowed;

        public GroupFunctionAccess(Session session) : base(session) { }

        /// <summary>
        /// XPO pairs the two ends only when this name matches the association name on the Function
        /// side.
        /// </summary>
        [Association("GroupFunctionAccessFunction")]
        public Function function
        {
            get { return _function; }
            set { SetPropertyValue("function", ref _function, value); }
        }

        [Association("GroupFunctionAccessGroup")]
        public Group group
        {
            get { return _group; }
            set { SetPropertyValue("group", ref _group, value); }
        }

        public bool allowed
        {
            get { return _allowed; }
            set { SetPropertyValue("allowed", ref _allowed, value); }
        }
    }
}
