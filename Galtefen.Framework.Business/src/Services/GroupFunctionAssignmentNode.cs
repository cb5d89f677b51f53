/*
 * Presents one Function against one Group as a bindable row for a tree of assignments. ID and
 * parentID come from the function and its parent function, so a tree view can nest the rows. The
 * three-state assigned value, and available, both depend on the current group. Setting the group,
 * setting assigned or calling refresh raises change notifications for both properties, so bound
 * views re-read them together.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Galtefen.Framework.Business.Services
{
    public class GroupFunctionAssignmentNode : INotifyPropertyChanged
    {
        private GroupFunctionAssignmentNode _parent;
        private Function _function;
        private Group _group;

        public int ID { get { return _function.id; } }

        /// <summary>
        /// Top-level functions report 0 as their parent ID.
        /// </summary>
        public int parentID { get {
                if (_function.ParentFunction == null) return 0;
            return _function.ParentFunction.id; } }

        public GroupFunctionAssignmentNode(Function f, Group g, List<GroupFunctionAssignmentNode> nodes)
        {
            _function = f;
            _group = g;
            _nodes = nodes;
        }
        
        public Group group
        {
                get{
            return _group;
                    }
            set
            {
                // Setting the group it already has raises no notification.
                if (_group != value)
                {
                    _group = value;
                    onPropertyChanged("assigned");
                    onPropertyChanged("available");
                }
            }
        }

        public string name
        {
            get { return _function.name; }
        }

        public bool? assigned
        {
            
            // With no group this is false. When the function has an assignment for the group, it
            // takes the value of available. Without one it is null, the third state.
            get {
                if (_group == null) return false;
                if (_function.isAssignedAccessForGroup(_group))
                {
                return available;
                }
                return null;
            }
            set {
                // A null value removes the group's assignment instead of storing true or false.
                if (value.HasValue)
                {
                    _function.setAssignedAccessForGroup(_group, (bool)value);
                }
                else
                _function.removeAssignedAccessForGroup(_group);

                onPropertyChanged("assigned");
                onPropertyChanged("available");
            }
        }

        public bool available
        {
            get {
                if (_group == null) return false;
                return _function.getAccessForGroup(_group);
            }
        }


        /// <summary>
        /// Raises both notifications without changing anything, so bound views re-read values that
        /// changed elsewhere.
        /// </summary>
        public void refresh()
        {
            this.onPropertyChanged("assigned");
            this.onPropertyChanged("available");
        
        }

        public event PropertyChangedEventHandler PropertyChanged;

        List<GroupFunctionAssignmentNode> _nodes;

        private void onPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
