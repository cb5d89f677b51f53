/*
 * Presents group permission editing as a flat list of nodes, one per function. Each node wraps a
 * function and the group being edited, and exposes a three-state assigned flag and a derived
 * available flag for binding. SecurityGroupDetailManager rebuilds the nodes from a new
 * SecurityData on each load, so they refer to objects in the session being edited.
 * SecurityGroupsManager hands out detail managers for new or existing groups and deletes groups
 * through a nested unit of work.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using System.Collections.Generic;
using System.ComponentModel;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Security.Groups
{
  public class GroupFunctionAssignmentNode : INotifyPropertyChanged
  {
    private GroupFunctionAssignmentNode _parent;
    private Galtefen.JSMS.Business.Model.Admin.Security.Function _function;
    private Group _group;
    private List<GroupFunctionAssignmentNode> _nodes;

    /// <summary>
    /// ID and parentID let the flat list be shown as a tree; a function without a parent reports 0.
    /// </summary>
    public int ID => _function.id;

    public int parentID => _function.ParentFunction == null ? 0 : _function.ParentFunction.id ;

    public GroupFunctionAssignmentNode(Galtefen.JSMS.Business.Model.Admin.Security.Function f, Group g, List<GroupFunctionAssignmentNode> nodes)
    {
      _function = f;
      _group = g;
      _nodes = nodes;
    }
    public Group group 
    { 
      get { return _group; }
      // A different group changes both flags, so both change notices are raised.
      set 
      {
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
      get { return _function.Name; }
    }

    /// <summary>
    /// Three states: false when there is no group; null when IsAssignedAccessForGroup is not true;
    /// otherwise the group's effective access as given by available. Setting true or false stores
    /// an explicit assignment, and setting null removes it.
    /// </summary>
    public bool? assigned
    {
      get
      {
        if (_group == null) return false;

        if (_function.IsAssignedAccessForGroup(_group) == true) return available;
        
        return null;
      }
      set
      {
        if (value == true) _function.SetAssignedAccessForGroup(_group, true);
        else 
          if (value == false) _function.SetAssignedAccessForGroup(_group, false);
          else _function.RemoveAssignedAccessForGroup(_group);
        
        onPropertyChanged("assigned");
        onPropertyChanged("available");
      }
    }

    public bool available
    {
      get
      {
        if (_group == null) return false;

        // Effective access comes from GetAccessForGroup on the function, not from this node's own
        // assignment.
        return _function.GetAccessForGroup(_group);
      }
    }

    /// <summary>
    /// Raises both change notices without changing anything.
    /// </summary>
    public void refresh()
    {
      onPropertyChanged("assigned");
      onPropertyChanged("available");
    }

    private void onPropertyChanged(string name)
    {
      // Copying the handler to a local first means that a handler removed between the check and
      // the call cannot cause a null invocation.
      var p = PropertyChanged;
      if (p != null) p(this, new PropertyChangedEventArgs(name));
    }


    public event PropertyChangedEventHandler PropertyChanged;
  }

  public class SecurityGroupDetailManager : TransactionalDetailManager<Group>
  {
    private SecurityData _data;

    private List<GroupFunctionAssignmentNode> _nodes = new List<GroupFunctionAssignmentNode>();

    public SecurityGroupDetailManager(AppSession s) : base(s)
    {
    }

    protected override void initialize()
    {
      base.initialize();
    }

    /// <summary>
    /// Builds one node per function each time an item loads, replacing the nodes of any earlier
    /// load.
    /// </summary>
    protected override void onItemLoaded()
    {
      base.onItemLoaded();

      // A new SecurityData is built on the current session on every load, so the functions come
      // from the session being edited.
      _data = new SecurityData(xpoSession);

      _nodes.Clear();
      foreach (var f in _data.functionStorage)
      {
        // Each node gets this manager's current bo, which is the copy in the session being edited.
        _nodes.Add(new GroupFunctionAssignmentNode(f, bo, _nodes));
      }
    }

    public List<GroupFunctionAssignmentNode> nodes
    {
      get { return _nodes;  }
    }

    public Group group
    {
      get 
      {
        return bo;
      }
    }
  }

  public class SecurityGroupsManager : Manager
  {
    public SecurityGroupsManager(AppSession s) : base(s)
    {
    }

    public SecurityGroupDetailManager getNewGroupDetailManager()
    {
      // The detail manager is built from the application session, not from this manager's session.
      SecurityGroupDetailManager groupDetail = new SecurityGroupDetailManager(appSession);
      groupDetail.createNew();

      return groupDetail;
    }

    public SecurityGroupDetailManager getNewGroupDetailManager(Group g)
    {
      SecurityGroupDetailManager groupDetail = new SecurityGroupDetailManager(appSession);
      // Reloads by id, so the group is read in the detail manager's session rather than taken from
      // the caller's session.
      groupDetail.loadById(g.id);

      return groupDetail;
    }

		public void deleteGroup(Group g)
		{
			// The nested copy of the group is deleted and committed into this manager's session;
			// the delete reaches the database only when that outer session commits.
			using ( NestedUnitOfWork uow = xpoSession.BeginNestedUnitOfWork() )
			{
				uow.GetNestedObject(g).Delete();
				uow.CommitChanges();
			}
		}
	}
}
