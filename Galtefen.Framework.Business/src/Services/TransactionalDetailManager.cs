using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using Galtefen.Framework.Business.Model;
using System.ComponentModel;

namespace Galtefen.Framework.Business.Services
{
    /// base class for a manager that deals with details
    /// it handles dealing with xpcollections of managed list.
    public class TransactionalDetailManager<BOType> : TransactionalManager where BOType : BaseDO, INotifyPropertyChanged
    {
        /// <summary>
        /// Set only while a nested session is in use; commitChangesAndReload and
        /// rollbackChangesAndReload reload from it after the stack is popped.
        /// </summary>
        protected BOType _parentBO;
        /// <summary>
        /// The top of the stack is the current object; each sub-transaction pushes the same record
        /// fetched into its nested unit of work and pops it when the sub-transaction ends.
        /// </summary>
        protected Stack<BOType> _BOStack;
        protected XPCollection _xpcDetail;
        /// <summary>
        /// When true, commitChanges calls onItemInserted with a fresh copy of a newly inserted
        /// record, read through a separate unit of work.
        /// </summary>
        protected bool _callOnItemInserted;
        
        public delegate void ItemLoadedDelegate(object sender, EventArgs e);
        public event ItemLoadedDelegate ItemLoaded;
        
        public delegate void ItemUnloadedDelegate(object sender, EventArgs e);
        public event ItemUnloadedDelegate ItemUnloaded;

        #region Constructors

        public TransactionalDetailManager(AppSession s): base(s)
        {
            initialize();
        }

        public TransactionalDetailManager(AppSession appSess, Session s): base(appSess, s)
        {
            initialize();
        }
        public TransactionalDetailManager(AppSession appSess, Session s, bool createNestedSession): base(appSess, s, createNestedSession)
        {
            initialize();
        }

        /// <summary>
        /// Runs from every constructor, after the base constructor has already opened the session
        /// and called onNewSessionCreated, so overrides of that hook must not touch _BOStack.
        /// </summary>
        protected virtual void initialize()
        {
            _BOStack = new Stack<BOType>();
        }

        #endregion

        #region Properties

        /// the core collection for the detail view
        /// prevents the need to updating the collection everytime the bo changes etc
        /// as the core collection is binded to the detail depending on what is currently loaded
        public XPCollection xpcDetail
        {
            get
            {
                return _xpcDetail;
            }
            // Can be assigned once only; if an object is already loaded it is added to the
            // collection straight away.
            set
            {
                if (_xpcDetail != null)
                {
                    throw new Exception("Detail already set");
                }
                _xpcDetail = value;
                
                if (bo != null)
                {
                    setupDetailXPCollection();
                }
            }
        }

        /// BO property
        /// the manager has one object which may be nested in another transaction
        /// or rooted in a unit of work
        public BOType bo
        {
            get
            {                
                if (_BOStack.Count > 0)
                {
                    return _BOStack.Peek();
                }

                return null;
            }
            // Only the first object can be assigned; later levels are pushed by
            // onSubTransactionStarted. Assigning null when the stack is empty pushes a null entry,
            // so bo still reads null.
            set
            {               
                if (_BOStack.Count == 0)
                    _BOStack.Push(value);
                else
                    throw new Exception("Alrady have a BO");
            }
        }
        #endregion

        #region xpcToManaged managment

        protected List<XPCollection> _xpcToMange = new List<XPCollection>();

        /// <summary>
        /// Collections added after an object is loaded are bound to the current session at once;
        /// the rest are bound on the next load.
        /// </summary>
        public virtual void addXPCToManage(XPCollection xpc)
        {
            if (bo != null)
            {
                setupManagedXPCollection(xpc);
            }
            _xpcToMange.Add(xpc);
        }
        #endregion

        #region data methods

        public virtual void loadById(int id)
        {
            loadById(id, true);
        }

        /// <summary>
        /// Only works at root level, because the id is looked up in a fresh root unit of work;
        /// nested managers must use load with the parent's object.
        /// </summary>
        protected void loadById(int id, bool fireOnLoaded)
        {
            
            // The previous commit or rollback set the session to null, so a reload opens a new one
            // here.
            if (xpoSession == null)
            {
                beginTransactionSession();
            }

            if (_parentSession != null)
            {
                throw new Exception("Can't load by ID when nested transaction");
            }

            BOType loaded = xpoSession.GetObjectByKey<BOType>(id);
            if (loaded == null)
            {
                throw new Exception("Item with ID not found");
            }
            bo = loaded;

            if (fireOnLoaded)
            {
                onItemLoaded();
            }
        }


        public virtual void load(BOType bo)
        {
            load(bo, true);
        }

        protected void load(BOType cbo, bool fireOnLoaded)
        {
            if (xpoSession == null)
            {
                beginTransactionSession();
            }

            if (_parentSession != null)
            {
                _parentBO = cbo;
                // The nested copy keeps pending changes from the parent session, which a lookup by
                // key would miss; merged into the parent session, the object is used as it is.
                bo = _isMerged ? cbo : _nuow.GetNestedObject<BOType>(cbo);   // will throw exception if incorrect object passed or is a acompletely differnt object
            }
            else            
            {
                bo = xpoSession.GetObjectByKey<BOType>(cbo.id);
            }

            if (fireOnLoaded)
            {
                onItemLoaded();
            }
        }


        public virtual void createNew()
        {
            createNew(null);
        }

        /// <summary>
        /// initializeMethod runs before onItemCreated and onItemLoaded, so handlers see the
        /// initialised values.
        /// </summary>
        protected void createNew(Action<BOType> initializeMethod)
        {
            if (xpoSession == null)
            {
                beginTransactionSession();
            }

            bo = createNewBO(xpoSession);

            if (initializeMethod != null)
            {
                initializeMethod(bo);
            }

            onItemCreated();
            onItemLoaded();
        }


        /// <summary>
        /// this method will create a BO of the type manager creates in the session specified
        /// Generally this is since a new object goes into an unneeded unit of work
        /// then need to re-create into the work.
        /// (IE create new item on quote -> need new item in quote session not a unit of work)
        /// </summary>
        /// <returns></returns>
        private BOType createNewBO(Session s)
        {
            // Relies on BOType having a public constructor that takes a Session.
            BOType cbo = Activator.CreateInstance(typeof(BOType), s) as BOType;
            return cbo;
        }

        public virtual void delete()
        {
            bo.Delete();
        }
        #endregion

        #region commit/rollback methods

        public override void commitChanges()
        {
            // Decided before the commit, because after it the object has its database id.
            bool isNTINSERT = false;
            // make sure we're not in a sub transaction
            if (isInSubTransaction())
            {
                throw new Exception("Sub Transaction Present");
            }
           
            // A negative id marks an object that has not been saved yet.
            if (bo.id < 0) {
                isNTINSERT = true;
            }
            
            BaseBO bbo = bo as BaseBO;
            if (bbo != null)
            {
                setModifiedInfo(bbo);
            }
            
            base.commitChanges();

            // Runs after the main commit in its own unit of work, so records created by
            // onItemInserted are saved separately and a failure there does not undo the main
            // commit.
            if (isNTINSERT && _callOnItemInserted)
            {
                using (var uow = new UnitOfWork(appSession.dataLayer))
                {
                    BOType nnBO = uow.GetObjectByKey<BOType>(bo.id);
                    onItemInserted(nnBO);
                    uow.CommitChanges();
                }
            }
            
            // The events fire before the pop, so handlers can still read bo.
            onChangesCommited();
            onItemUnloaded();

            _BOStack.Pop();
        }

        /// <summary>
        /// call if you are no created a new object in the same session
        /// such as new status with the same workflow
        /// </summary>
        /// <param name="bo"></param>
        public virtual void onItemInserted(BOType bo)
        {

        }

        public override void rollbackChanges()
        {
            // make sure we're not in a sub transaction
            if (isInSubTransaction())
            {
                throw new Exception("Sub Transaction Present");
            }

            base.rollbackChanges();
            onItemUnloaded();
            if (_BOStack.Count > 0) _BOStack.Pop();
        }
        /// <summary>
        /// The id is kept before committing because the commit pops the object off the stack.
        /// </summary>
        public void commitChangesAndReload()
        {            
            BOType current = bo;
            commitChanges();
            // When nested, the parent object is loaded again so that its collections also come
            // from the new nested session.
            if (_parentSession != null) // if nested reload parent so even collection objects are nested
            {
                load(_parentBO);
            }
            else
            {
                loadById(current.id);
            }
        }

        public void rollbackChangesAndReload()
        {                        
            BOType current = bo;
            rollbackChanges();
            if (_parentSession != null)
            {
                load(_parentBO);
            }
            else
            {
                loadById(current.id);
            }                       
        }

        #endregion

        #region sub transactions methods        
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

        public override void onSubTransactionStarted()
        {
            base.onSubTransactionStarted();
            onItemUnloaded();
            // The new nested unit of work is already on top of the base stack, so xpoSession is
            // that sub-transaction and the cast holds.
            _BOStack.Push(((NestedUnitOfWork)xpoSession).GetNestedObject<BOType>(_BOStack.Peek())); // get object from parent bo            
            onItemLoaded(); // we're in sub transaction now so push a new oject so and make sure all events fire
        }

        public override void onSubTransactionEnded()
        {
            // By now the base class has popped the sub-transaction, so the outer object is bound
            // back to the outer session.
            base.onSubTransactionEnded();            
            onItemUnloaded();
            _BOStack.Pop();
            onItemLoaded();
        }
        #endregion

        #region event methods

        /// <summary>
        /// Dirty means that a session is open and inside a transaction.
        /// </summary>
        public bool isDirty()
        {
            if (xpoSession == null) return false;
            return xpoSession.InTransaction;
        }

        protected virtual void onItemCreated()
        {

        }

        protected virtual void onItemLoaded()
        {
            // setup xpcollections
            _xpcToMange.ForEach(xpc => setupManagedXPCollection(xpc));

            // setup detail collection
            setupDetailXPCollection();

            // fire events

            if (ItemLoaded != null)
            {
                ItemLoaded(this, new EventArgs());
            }
        }


        protected virtual void onItemUnloaded()
        {
            _xpcToMange.ForEach(xpc => unloadManagedXPCollection(xpc));

            unloadDetailXPCollection();

            if (ItemUnloaded != null)
            {
                ItemUnloaded(this, new EventArgs());
            }

            
        }
        
        /// <summary>
        /// This method is called when ChangeCOmmitted is called, so can rebind the core collection
        /// </summary>
        protected virtual void onChangesCommited()
        {

        }

        /// <summary>
        /// Rolls back any open session, unbinds every collection and clears the detail collection
        /// and the object.
        /// </summary>
        public void detach()
        {
            if (xpoSession != null)
            {
                rollbackChanges();
            }

            unloadDetailXPCollection();
            _xpcToMange.ForEach(xpc => unloadManagedXPCollection(xpc));
            _xpcToMange.Clear();

            _xpcDetail = null;
            _BOStack.Clear();
        }
        #endregion


        #region mgt methods
        public void setupDetailXPCollection()
        {
            if (xpcDetail != null)
            {
                // Loading is switched off so the collection holds only the current object and is
                // not filled from the database.
                xpcDetail.LoadingEnabled = false;
                xpcDetail.DeleteObjectOnRemove = false;
                xpcDetail.BindingBehavior = CollectionBindingBehavior.AllowNone;
                xpcDetail.Session = xpoSession;
                xpcDetail.Add(bo);
            }
        }

        public void unloadDetailXPCollection()
        {
            if (xpcDetail != null)
            {
                xpcDetail.Remove(bo);
            }
        }

        public void setupManagedXPCollection(XPCollection col)
        {
            // Loading is switched off while the session changes and then on again, so the reload
            // uses the new session.
            col.LoadingEnabled = false;                        
            col.Session = xpoSession;            
            col.LoadingEnabled = true;
            col.Load();
        }

        public void unloadManagedXPCollection(XPCollection col)
        {                        
            col.LoadingEnabled = false;
        }
        #endregion
    }
}
