/*
 * Manages the edit life cycle of one object of type BOType inside the inherited transactional
 * session: create, load by id or by object, delete, commit and rollback. The current object sits
 * on top of a stack. Starting a sub-transaction pushes its nested copy, and ending one pops it, so
 * bo refers to the copy in the session being edited. Loading binds a detail XPCollection and any
 * registered collections to the session and raises ItemLoaded. Commit, rollback and
 * sub-transaction changes unbind them and raise ItemUnloaded. Subclasses hook in through
 * onItemCreated, onItemInserted and onChangesCommited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Base
{
  public class TransactionalDetailManager<BOType> : TransactionalManager where BOType : BaseDO, INotifyPropertyChanged
  {
    public delegate void ItemLoadedDelegate(object sender, EventArgs e);

    public event ItemLoadedDelegate ItemLoaded;

    public delegate void ItemUnloadedDelegate(object sender, EventArgs e);

    public event ItemUnloadedDelegate ItemUnloaded;

    protected BOType _parentBO;
    protected Stack<BOType> _BOStack;
    /// <summary>
    /// Collections that are rebound to the session on every load and have loading turned off on
    /// every unload.
    /// </summary>
    protected List<XPCollection> _xpcToMange = new List<XPCollection>();
    /// <summary>
    /// A collection that holds only the current object, added by hand instead of loaded.
    /// </summary>
    protected XPCollection _xpcDetail;
    /// <summary>
    /// When true, commitChanges calls onItemInserted for objects that were new; it stays false
    /// unless a subclass sets it.
    /// </summary>
    protected bool _callOnItemInserted;

    public TransactionalDetailManager(AppSession s) : base(s)
    {
      initialize();
    }

    public TransactionalDetailManager(AppSession appSess, Session s) : base(appSess,s)
    {
      initialize();
    }

    public TransactionalDetailManager(AppSession appSess, Session s, bool createNestedSession) : base(appSess, s, createNestedSession)
    {
      initialize();
    }

    protected virtual void initialize()
    {
      _BOStack = new Stack<BOType>();

    }

    public XPCollection xpcDetail
    {
      get { return _xpcDetail; }
      // Can be set only once. If an object is already loaded, the collection is attached right
      // away instead of at the next load.
      set 
      {
        if (_xpcDetail != null) throw new Exception("Detail already set");
        _xpcDetail = value; 
        if ( bo != null) setupDetailXPCollection();
      }
    }

    public BOType bo
    {
      get
      {
        if (_BOStack.Count > 0)
          return _BOStack.Peek();
        else
          return null;
      }
      // Only the first object can be set this way; deeper stack entries come from
      // onSubTransactionStarted.
      set
      {
        if (_BOStack.Count == 0)
          _BOStack.Push(value);
        else
          throw new Exception("Alrady have a BO");
      }
    }

    public virtual void addXPCToManage(XPCollection xpc)
    {
      // If an object is already loaded, the collection is bound now; otherwise binding waits for
      // the next load.
      if (bo != null) setupManagedXPCollection(xpc);
      _xpcToMange.Add(xpc);
    }

    public virtual void loadById(int id)
    {
      loadById(id, true);
    }

    protected void loadById(int id, bool fireOnLoaded)
    {
      if (xpoSession == null) beginTransactionSession();

      // Refused when a parent session exists; in that case the object has to be loaded through
      // load with the parent's object.
      if (_parentSession != null) throw new Exception("Can't load by ID when nested transaction");

      bo = xpoSession.GetObjectByKey<BOType>(id);

      if (bo == null) throw new Exception("Item with ID not found");

      if (fireOnLoaded) onItemLoaded();
    }

    public virtual void load(BOType bo)
    {
      load(bo, true);
    }

    /// <summary>
    /// In a nested session, the parent's object is remembered for later reloads. bo becomes either
    /// that same object, when _isMerged is set, or its nested copy from _nuow. Without a parent
    /// session, the object is re-fetched by key into this session.
    /// </summary>
    protected void load(BOType cbo, bool fireOnLoaded)
    {
      if (xpoSession == null) beginTransactionSession();
      
      if (_parentSession != null)
      {
        _parentBO = cbo;
        bo = _isMerged ? cbo : _nuow.GetNestedObject<BOType>(cbo);
      }
      else
      {
        bo = xpoSession.GetObjectByKey<BOType>(cbo.id); 
      }
      
      if ( fireOnLoaded ) onItemLoaded();
    }

    public virtual void createNew()
    {
      createNew(null);
    }

    /// <summary>
    /// The optional initializer runs before onItemCreated and onItemLoaded, so hooks and listeners
    /// see the initialized values.
    /// </summary>
    protected void createNew(Action<BOType> initializeMethod)
    {
      if (xpoSession == null) beginTransactionSession();

      this.bo = createNewBO(xpoSession);

      if (initializeMethod != null) initializeMethod(bo);
      
      onItemCreated();
      onItemLoaded();
    }

    private BOType createNewBO(Session s)
    {
      return Activator.CreateInstance(typeof(BOType), s) as BOType;
    }

    public virtual void delete()
    {
      bo.Delete();
    }

    /// <summary>
    /// A negative id marks the object as new. Audit info is stamped, and then the session commits.
    /// Afterwards, collections are unbound and the object is popped, which leaves the manager with
    /// no object until the next load or createNew.
    /// </summary>
    public override void commitChanges()
    {
      bool createNewBO = false;

      // Throws while a sub-transaction is open; that sub-transaction must be committed or rolled
      // back first.
      if (isInSubTransaction()) throw new Exception("Sub Transaction Present");

      if (bo.id < 0) createNewBO = true;

      if (bo is BaseBO) setModifiedInfo(bo as BaseBO);

      base.commitChanges();

      if (createNewBO && _callOnItemInserted) 
      {
        // For new objects, onItemInserted gets a copy re-read after the main commit in a separate
        // unit of work on the data layer, and whatever it changes is committed on its own.
        using (UnitOfWork uow = new UnitOfWork(appSession.dataLayer))
        {
          BOType b = uow.GetObjectByKey<BOType>(bo.id);

          onItemInserted(b);

          uow.CommitChanges();
        }
      }

      onChangesCommited();

      onItemUnloaded();

      _BOStack.Pop();
    }

		public virtual void onItemInserted(BOType bo) { }

    public override void rollbackChanges()
    {
      if (isInSubTransaction()) throw new Exception("Sub Transaction Present");

      base.rollbackChanges();

      onItemUnloaded();

      // Unlike in commit, the pop is guarded, so the stack is not popped when nothing is loaded.
      if (_BOStack.Count > 0) _BOStack.Pop();
    }

    /// <summary>
    /// The object is captured before commit pops it. The reload then uses the parent's object when
    /// nested, or otherwise the id of the now-saved object.
    /// </summary>
    public void commitChangesAndReload()
    {
      BOType tbo = bo;

      commitChanges();

      if (_parentSession != null)
        load(_parentBO);
      else
        loadById(tbo.id);
    }

    /// <summary>
    /// Captures the object before rollback pops it, then reloads it the same way
    /// commitChangesAndReload does.
    /// </summary>
    public void rollbackChangesAndReload()
    {
      BOType tbo = bo;

      rollbackChanges();

      if (_parentSession != null)
        load(_parentBO);
      else
        loadById(tbo.id);
    }

    public override void beginSubTransaction()
    {
      base.beginSubTransaction();
    }

    public override void commitSubTransaction()
    {
      base.commitSubTransaction();
    }

    public override void rollbackSubTransaction()
    {
      base.rollbackSubTransaction();
    }

    /// <summary>
    /// The order matters: collections are unbound from the outer session, the nested copy of the
    /// current object is pushed, and then they are rebound to the nested session. The cast throws
    /// if xpoSession is not a NestedUnitOfWork.
    /// </summary>
    public override void onSubTransactionStarted()
    {
      base.onSubTransactionStarted();

      onItemUnloaded();
      _BOStack.Push(((NestedUnitOfWork)xpoSession).GetNestedObject<BOType>(_BOStack.Peek()));
      onItemLoaded();
    }

    /// <summary>
    /// Pops the nested copy so bo refers to the outer object again, unbinding before the pop and
    /// rebinding after it.
    /// </summary>
    public override void onSubTransactionEnded()
    {
      base.onSubTransactionEnded();

      onItemUnloaded();
      _BOStack.Pop();
      onItemLoaded();
    }

    /// <summary>
    /// Counts as dirty only when a session exists and reports an open transaction; it does not
    /// inspect individual objects.
    /// </summary>
    public bool isDirty()
    {
      return xpoSession != null && xpoSession.InTransaction;
    }

    protected virtual void onItemCreated()
    {
    }

    /// <summary>
    /// Managed collections and the detail collection are bound before ItemLoaded is raised, so
    /// handlers see them already loaded.
    /// </summary>
    protected virtual void onItemLoaded()
    {
      _xpcToMange.ForEach(xpc => setupManagedXPCollection(xpc));
      setupDetailXPCollection();

      if (ItemLoaded != null) ItemLoaded(this, new EventArgs());
    }

    protected virtual void onItemUnloaded()
    {
      _xpcToMange.ForEach(xpc => unloadManagedXPCollection(xpc));
      unloadDetailXPCollection();

      if (ItemUnloaded != null) ItemUnloaded(this, new EventArgs());
    }

    protected virtual void onChangesCommited()
    { }

    /// <summary>
    /// Rolls back any open session, then clears every collection and the object.
    /// </summary>
    public void detach()
    {
      // Rolling back first unbinds the collections and pops the object; the steps below then clear
      // whatever remains, including the registered collections.
      if (xpoSession != null)
        rollbackChanges();

      unloadDetailXPCollection();

      _xpcToMange.ForEach(xpc => unloadManagedXPCollection(xpc));
      _xpcToMange.Clear();

      // Clearing the field directly lets xpcDetail be set again, which its setter otherwise
      // forbids.
      _xpcDetail = null;
      _BOStack.Clear();
    }

    /// <summary>
    /// Loading is disabled so that the collection does not query the session; it holds only the
    /// current object, allows no binding edits, and does not delete the object when it is removed.
    /// </summary>
    public void setupDetailXPCollection()
    {
      if (xpcDetail != null)
      {
        xpcDetail.LoadingEnabled = false;
        xpcDetail.DeleteObjectOnRemove = false;
        xpcDetail.BindingBehavior = CollectionBindingBehavior.AllowNone;
        xpcDetail.Session = xpoSession;
        xpcDetail.Add(bo);
      }
    }

    public void unloadDetailXPCollection()
    {
      if (xpcDetail != null) xpcDetail.Remove(bo);
    }

    /// <summary>
    /// Loading is turned off while the session is swapped and turned back on before Load, so the
    /// contents are read from the current session.
    /// </summary>
    public void setupManagedXPCollection(XPCollection col)
    {
      col.LoadingEnabled = false;
      col.Session = xpoSession;
      col.LoadingEnabled = true;
      col.Load();
    }

    /// <summary>
    /// Only disables loading; the collection keeps its session and its items.
    /// </summary>
    public void unloadManagedXPCollection(XPCollection col)
    {
      col.LoadingEnabled = false;
    }
  }
}
