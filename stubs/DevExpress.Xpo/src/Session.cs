// Stand-in for DevExpress XPO: Session, UnitOfWork, NestedUnitOfWork and ExplicitUnitOfWork over the SQLite store (identity map, change tracking, commit in one transaction with optimistic locking).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Exceptions;
using DevExpress.Xpo.Metadata;
using Microsoft.Data.Sqlite;

namespace DevExpress.Xpo
{
    public class ObjectManipulationEventArgs : EventArgs
    {
        public ObjectManipulationEventArgs(Session session, object theObject)
        {
            Session = session;
            Object = theObject;
        }

        public ObjectManipulationEventArgs(object theObject) : this(null, theObject) { }

        public Session Session { get; }
        public object Object { get; }
    }

    public delegate void ObjectManipulationEventHandler(object sender, ObjectManipulationEventArgs e);

    public class Session : Component, Helpers.ISessionProvider
    {
        IDataLayer _dataLayer;
        string _connectionString;
        readonly Dictionary<Type, Dictionary<object, PersistentBase>> _identityMap = new Dictionary<Type, Dictionary<object, PersistentBase>>();
        internal readonly List<PersistentBase> ToSave = new List<PersistentBase>();
        readonly HashSet<PersistentBase> _toSaveSet = new HashSet<PersistentBase>();
        internal readonly List<PersistentBase> ToDelete = new List<PersistentBase>();
        internal readonly List<LinkChange> Links = new List<LinkChange>();
        readonly List<PersistentBase> _newObjects = new List<PersistentBase>();
        internal readonly List<NestedUnitOfWork> ActiveNested = new List<NestedUnitOfWork>();
        bool _inTransaction;
        int _objectsLoading;
        internal readonly object SyncRoot = new object();

        public Session() : this((IDataLayer)null) { }

        /// <summary>
        /// The objects passed in disposeOnDisconnect are ignored in this stub; XPO keeps them and
        /// disposes them when the session disconnects.
        /// </summary>
        public Session(IDataLayer layer, params IDisposable[] disposeOnDisconnect)
        {
            _dataLayer = layer;
        }

        public Session(IContainer container) : this((IDataLayer)null)
        {
            container?.Add(this);
        }

        public event ObjectManipulationEventHandler ObjectSaving;
        public event ObjectManipulationEventHandler ObjectSaved;
        public event ObjectManipulationEventHandler ObjectDeleting;
        public event ObjectManipulationEventHandler ObjectDeleted;
        public event ObjectManipulationEventHandler ObjectLoaded;
        public event ObjectManipulationEventHandler ObjectLoading;
        public event EventHandler BeforeCommitTransaction;
        public event EventHandler AfterCommitTransaction;

        protected virtual void OnObjectSaving(ObjectManipulationEventArgs e) => ObjectSaving?.Invoke(this, e);
        protected virtual void OnObjectSaved(ObjectManipulationEventArgs e) => ObjectSaved?.Invoke(this, e);
        protected virtual void OnObjectDeleting(ObjectManipulationEventArgs e) => ObjectDeleting?.Invoke(this, e);
        protected virtual void OnObjectDeleted(ObjectManipulationEventArgs e) => ObjectDeleted?.Invoke(this, e);
        protected virtual void OnObjectLoaded(ObjectManipulationEventArgs e) => ObjectLoaded?.Invoke(this, e);

        // ---------------------------------------------------------------- connection

        public string ConnectionString
        {
            get => _connectionString;
            set { _connectionString = value; _dataLayer = null; }
        }

        public IDataLayer DataLayer
        {
            get
            {
                if (_dataLayer == null) Connect();
                return _dataLayer;
            }
        }

        public XPDictionary Dictionary => DataLayer.Dictionary;

        public bool IsConnected => _dataLayer != null;

        public bool IsObjectsLoading => Root._objectsLoading > 0;

        public bool IsObjectsSaving { get; private set; }

        /// <summary>
        /// Stored but never read in this stub, where an update always writes every persistent
        /// column; in XPO, turning this on makes updates write only the properties that were
        /// modified.
        /// </summary>
        public bool TrackPropertiesModifications { get; set; }

        /// <summary>
        /// Never consulted here: updates and deletes check the lock field whenever the class has
        /// one, while XPO skips the optimistic lock check when LockingOption is None.
        /// </summary>
        public LockingOption LockingOption { get; set; } = LockingOption.Optimistic;

        /// <summary>
        /// Has no effect in this stub, which always reads stale unchanged objects again as
        /// LoadObjects does; in XPO this setting chooses how a changed row is handled on read.
        /// </summary>
        public OptimisticLockingReadBehavior OptimisticLockingReadBehavior { get; set; }

        public IdentityMapBehavior IdentityMapBehavior { get; set; }

        public int LockingTimeout { get; set; }

        public bool IsDisposed { get; private set; }

        Session Helpers.ISessionProvider.Session => this;

        public void Connect()
        {
            if (_dataLayer != null) return;
            if (_connectionString != null) _dataLayer = XpoDefault.GetDataLayer(_connectionString, AutoCreateOption.DatabaseAndSchema);
            else if (XpoDefault.DataLayer != null) _dataLayer = XpoDefault.DataLayer;
            else if (XpoDefault.ConnectionString != null) _dataLayer = XpoDefault.DataLayer = XpoDefault.GetDataLayer(XpoDefault.ConnectionString, AutoCreateOption.DatabaseAndSchema);
            else throw new InvalidOperationException("The session has no data layer and no connection string");
        }

        /// <summary>
        /// Does nothing in this stub; XPO's Disconnect disconnects the session from its data layer.
        /// </summary>
        public void Disconnect()
        {
        }

        internal ConnectionProviderSql Store => ((BaseDataLayer)DataLayer).Store;

        /// <summary>The session that holds the identity map (a nested unit of work shares its parent's).</summary>
        internal virtual Session Root => this;

        internal virtual bool TracksChanges => _inTransaction;

        SqliteConnection _explicitConnection;
        SqliteTransaction _explicitTransaction;

        /// <summary>An open connection and transaction that reads and writes must use (an explicit transaction's).</summary>
        internal virtual SqliteTransaction OpenTransaction => _explicitTransaction;

        /// <summary>Opens a database transaction that the following commits write into, until ExplicitCommitTransaction or ExplicitRollbackTransaction.</summary>
        public void ExplicitBeginTransaction()
        {
            if (Root != this) throw new InvalidOperationException("A nested unit of work has no database transaction of its own");
            if (_explicitTransaction != null) throw new InvalidOperationException("The session is already in an explicit transaction");
            _explicitConnection = Store.CreateConnection();
            _explicitTransaction = _explicitConnection.BeginTransaction(true);
        }

        public void ExplicitCommitTransaction()
        {
            _explicitTransaction?.Commit();
            CloseExplicitTransaction();
        }

        public void ExplicitRollbackTransaction()
        {
            _explicitTransaction?.Rollback();
            CloseExplicitTransaction();
        }

        void CloseExplicitTransaction()
        {
            _explicitTransaction?.Dispose();
            _explicitConnection?.Dispose();
            _explicitTransaction = null;
            _explicitConnection = null;
        }

        public event EventHandler AfterBeginTransaction;

        protected void RaiseAfterBeginTransaction() => AfterBeginTransaction?.Invoke(this, EventArgs.Empty);

        internal T WithConnection<T>(Func<SqliteConnection, SqliteTransaction, T> action)
        {
            var tx = Root.OpenTransaction;
            if (tx != null) return action(tx.Connection, tx);
            using (var conn = Store.CreateConnection())
                return action(conn, null);
        }

        // ---------------------------------------------------------------- metadata

        public XPClassInfo GetClassInfo(Type classType) => Dictionary.GetClassInfo(classType);
        public XPClassInfo GetClassInfo(object theObject) => Dictionary.GetClassInfo(theObject.GetType());
        public XPClassInfo GetClassInfo<T>() => GetClassInfo(typeof(T));

        public void UpdateSchema(params Assembly[] assemblies)
        {
            Dictionary.GetDataStoreSchema(assemblies);
            Store.EnsureSchema(Dictionary.PersistentClasses());
        }

        public void UpdateSchema(params Type[] types)
        {
            Store.EnsureSchema(types.Select(GetClassInfo));
        }

        public void UpdateSchema(params XPClassInfo[] types) => Store.EnsureSchema(types);

        /// <summary>
        /// An empty body here; XPO's CreateObjectTypeRecords writes the object type records of the
        /// persistent classes to the database.
        /// </summary>
        public void CreateObjectTypeRecords() { }

        // ---------------------------------------------------------------- identity map and loading

        internal static object NormalizeKey(XPClassInfo ci, object key)
        {
            if (key == null || key is DBNull) return null;
            if (key is PersistentBase pb) key = pb.ClassInfo.KeyProperty.GetValue(pb);
            var t = ci.KeyProperty?.StorageType;
            if (t == null) return key;
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t.IsInstanceOfType(key)) return key;
            return ConnectionProviderSql.FromDb(key, t);
        }

        Dictionary<object, PersistentBase> MapOf(XPClassInfo ci)
        {
            if (!_identityMap.TryGetValue(ci.ClassType, out var map))
                _identityMap[ci.ClassType] = map = new Dictionary<object, PersistentBase>();
            return map;
        }

        internal PersistentBase FindInMap(XPClassInfo ci, object key)
        {
            var root = Root;
            lock (root.SyncRoot)
            {
                key = NormalizeKey(ci, key);
                if (key == null) return null;
                return root.MapOf(ci).TryGetValue(key, out var o) ? o : null;
            }
        }

        internal IEnumerable<PersistentBase> MapObjects(XPClassInfo ci)
        {
            var root = Root;
            lock (root.SyncRoot)
                return root._identityMap.TryGetValue(ci.ClassType, out var map) ? map.Values.ToList() : new List<PersistentBase>();
        }

        void AddToMap(PersistentBase obj)
        {
            var ci = obj.ClassInfo;
            var key = NormalizeKey(ci, ci.KeyProperty.GetValue(obj));
            if (key != null) lock (Root.SyncRoot) Root.MapOf(ci)[key] = obj;
        }

        void RemoveFromMap(PersistentBase obj)
        {
            var ci = obj.ClassInfo;
            if (ci.KeyProperty == null) return;
            var key = NormalizeKey(ci, ci.KeyProperty.GetValue(obj));
            lock (Root.SyncRoot)
                if (key != null && Root.MapOf(ci).TryGetValue(key, out var o) && o == obj) Root.MapOf(ci).Remove(key);
        }

        public void DropIdentityMap()
        {
            lock (Root.SyncRoot) Root._identityMap.Clear();
        }

        static string KeyColumn(XPClassInfo ci) =>
            ci.KeyProperty == null ? throw new KeyPropertyAbsentException(ci) : ConnectionProviderSql.Quote(ci.KeyProperty.MappingField);

        static SqliteCommand Command(SqliteConnection conn, SqliteTransaction tx, string sql, IList<object> args)
        {
            var cmd = conn.CreateCommand();
            cmd.Transaction = tx;
            cmd.CommandText = sql;
            if (args != null)
                for (int i = 0; i < args.Count; i++) cmd.Parameters.AddWithValue("@p" + i, ConnectionProviderSql.ToDb(args[i]));
            return cmd;
        }

        /// <summary>Reads the rows of a class (all of them, or those the SQL condition selects) into objects of this session.</summary>
        internal List<PersistentBase> LoadObjects(XPClassInfo ci, string where, IList<object> args)
        {
            var root = Root;
            if (root != this)
            {
                var loaded = root.LoadObjects(ci, where, args);
                (this as NestedUnitOfWork)?.Adopt(loaded);
                return loaded;
            }
            if (!ci.IsPersistent) throw new CannotLoadObjectsException($"{ci.FullName} is not persistent");
            ci.Finish();
            Store.EnsureSchema(ci);
            var cols = ci.LoadColumns;
            var sql = $"SELECT {string.Join(", ", cols.Select(c => ConnectionProviderSql.Quote(c.MappingField)))} FROM {ConnectionProviderSql.Quote(ci.TableName)}"
                + (where == null ? "" : " WHERE " + where);
            var rows = WithConnection((conn, tx) =>
            {
                var list = new List<object[]>();
                using (var cmd = Command(conn, tx, sql, args))
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var row = new object[cols.Length];
                        r.GetValues(row);
                        list.Add(row);
                    }
                }
                return list;
            });

            var result = new List<PersistentBase>(rows.Count);
            var created = new List<KeyValuePair<PersistentBase, object[]>>();
            // An object already loaded whose row another unit of work saved since (its lock field differs) and
            // that has no unsaved change here is read again, as XPO's default ReloadObject read behavior does.
            var stale = new List<KeyValuePair<PersistentBase, object[]>>();
            int lockColumn = ci.OptimisticLockField == null ? -1 : Array.IndexOf(cols, ci.OptimisticLockField);
            lock (SyncRoot)
            {
                _objectsLoading++;
                try
                {
                    var map = MapOf(ci);
                    foreach (var row in rows)
                    {
                        var key = NormalizeKey(ci, row[0]);
                        if (key != null && map.TryGetValue(key, out var existing))
                        {
                            if (lockColumn > 0 && !IsObjectToSave(existing) && !existing.IsDeletedFlag
                                && Convert.ToInt64(row[lockColumn] is DBNull ? 0 : row[lockColumn] ?? 0) != Convert.ToInt64(existing.LockValue ?? 0))
                                stale.Add(new KeyValuePair<PersistentBase, object[]>(existing, row));
                            result.Add(existing);
                            continue;
                        }
                        PersistentBase.CreatingLoadedObject = true;
                        PersistentBase obj;
                        try
                        {
                            obj = (PersistentBase)ci.CreateObject(this);
                        }
                        finally
                        {
                            PersistentBase.CreatingLoadedObject = false;
                        }
                        obj.CallOnLoading();
                        ci.KeyProperty.SetValue(obj, key);
                        if (key != null) map[key] = obj;
                        created.Add(new KeyValuePair<PersistentBase, object[]>(obj, row));
                        result.Add(obj);
                    }
                    SetRowValues(ci, cols, created);
                    foreach (var o in stale) o.Key.BeginLoading();
                    try { SetRowValues(ci, cols, stale); }
                    finally { foreach (var o in stale) o.Key.EndLoading(); }
                }
                finally
                {
                    _objectsLoading--;
                }
            }
            foreach (var o in stale) o.Key.RaiseChanged(new ObjectChangeEventArgs(this, o.Key, ObjectChangeReason.Reset));
            foreach (var c in created)
            {
                c.Key.EndLoading();
                c.Key.CallOnLoaded();
                OnObjectLoaded(new ObjectManipulationEventArgs(this, c.Key));
            }
            return result;
        }

        void SetRowValues(XPClassInfo ci, XPMemberInfo[] cols, List<KeyValuePair<PersistentBase, object[]>> created)
        {
            var pending = new Dictionary<XPClassInfo, HashSet<object>>();
            foreach (var c in created)
            {
                for (int i = 1; i < cols.Length; i++)
                {
                    var m = cols[i];
                    if (m.IsReference)
                    {
                        var refCi = m.ReferenceType;
                        var key = NormalizeKey(refCi, c.Value[i]);
                        if (key != null && !MapOf(refCi).ContainsKey(key))
                        {
                            if (!pending.TryGetValue(refCi, out var set)) pending[refCi] = set = new HashSet<object>();
                            set.Add(key);
                        }
                    }
                }
            }
            foreach (var p in pending) LoadByKeys(p.Key, p.Value.ToList());
            // The members are set in their order, references among them, as XPO loads an object (a setter
            // may read a reference set before it).
            foreach (var c in created)
            {
                for (int i = 1; i < cols.Length; i++)
                {
                    var m = cols[i];
                    if (!m.IsReference) { SetFromDb(c.Key, m, c.Value[i]); continue; }
                    var refCi = m.ReferenceType;
                    var key = NormalizeKey(refCi, c.Value[i]);
                    PersistentBase value = null;
                    if (key != null) MapOf(refCi).TryGetValue(key, out value);
                    m.SetValue(c.Key, value);
                }
            }
        }

        static void SetFromDb(PersistentBase obj, XPMemberInfo m, object raw)
        {
            object value = m.Converter != null
                ? m.Converter.ConvertFromStorageType(ConnectionProviderSql.FromDb(raw, m.Converter.StorageType))
                : ConnectionProviderSql.FromDb(raw, m.MemberType);
            m.SetValue(obj, value);
        }

        internal void LoadByKeys(XPClassInfo ci, IList<object> keys)
        {
            for (int start = 0; start < keys.Count; start += 500)
            {
                var chunk = keys.Skip(start).Take(500).ToList();
                var names = string.Join(", ", chunk.Select((k, i) => "@p" + i));
                LoadObjects(ci, $"{KeyColumn(ci)} IN ({names})", chunk);
            }
        }

        internal object LoadDelayedValue(PersistentBase obj, XPMemberInfo m)
        {
            var ci = obj.ClassInfo;
            Store.EnsureSchema(ci);
            var raw = WithConnection((conn, tx) =>
            {
                using (var cmd = Command(conn, tx, $"SELECT {ConnectionProviderSql.Quote(m.MappingField)} FROM {ConnectionProviderSql.Quote(ci.TableName)} WHERE {KeyColumn(ci)} = @p0",
                    new[] { ci.KeyProperty.GetValue(obj) }))
                    return cmd.ExecuteScalar();
            });
            if (m.IsReference) return GetObjectByKey(m.ReferenceType, raw);
            if (m.Converter != null) return m.Converter.ConvertFromStorageType(ConnectionProviderSql.FromDb(raw, m.Converter.StorageType));
            return ConnectionProviderSql.FromDb(raw, m.MemberType);
        }

        // ---------------------------------------------------------------- object access

        public object GetObjectByKey(XPClassInfo classInfo, object id) => GetObjectByKey(classInfo, id, false);

        public object GetObjectByKey(XPClassInfo classInfo, object id, bool alwaysGetFromDb)
        {
            var key = NormalizeKey(classInfo, id);
            if (key == null) return null;
            var found = FindInMap(classInfo, key);
            if (found != null)
            {
                if (alwaysGetFromDb) Reload(found);
                (this as NestedUnitOfWork)?.Adopt(new[] { found });
                return found;
            }
            LoadByKeys(classInfo, new[] { key });
            return FindInMap(classInfo, key);
        }

        public object GetObjectByKey(Type classType, object id) => GetObjectByKey(GetClassInfo(classType), id);
        public object GetObjectByKey(Type classType, object id, bool alwaysGetFromDb) => GetObjectByKey(GetClassInfo(classType), id, alwaysGetFromDb);
        public T GetObjectByKey<T>(object id) => (T)GetObjectByKey(GetClassInfo(typeof(T)), id);
        public T GetObjectByKey<T>(object id, bool alwaysGetFromDb) => (T)GetObjectByKey(GetClassInfo(typeof(T)), id, alwaysGetFromDb);

        public object GetLoadedObjectByKey(XPClassInfo classInfo, object id) => FindInMap(classInfo, id);
        public T GetLoadedObjectByKey<T>(object id) => (T)(object)FindInMap(GetClassInfo(typeof(T)), id);

        public object GetKeyValue(object theObject) => ((PersistentBase)theObject).ClassInfo.KeyProperty.GetValue(theObject);

        /// <summary>The objects of a class: the stored ones, and in a transaction also the new ones, less the deleted.</summary>
        internal List<PersistentBase> GetObjectsOf(XPClassInfo ci, bool inTransaction)
        {
            var list = LoadObjects(ci, null, null);
            if (inTransaction)
            {
                list.RemoveAll(o => o.IsDeletedFlag);
                list.AddRange(NewObjectsOf(ci));
            }
            return list;
        }

        internal IEnumerable<PersistentBase> NewObjectsOf(XPClassInfo ci)
        {
            var result = new List<PersistentBase>();
            for (Session s = this; s != null; s = (s as NestedUnitOfWork)?.Parent)
                result.AddRange(s._newObjects.Where(o => o.IsNew && !o.IsDeletedFlag && ci.ClassType.IsInstanceOfType(o)));
            foreach (var n in Root.ActiveNested)
                if (n != this) result.AddRange(n._newObjects.Where(o => o.IsNew && !o.IsDeletedFlag && ci.ClassType.IsInstanceOfType(o) && !result.Contains(o)));
            return result;
        }

        public ICollection GetObjects(XPClassInfo classInfo, CriteriaOperator criteria, SortingCollection sorting, int topSelectedRecords, bool selectDeleted, bool force)
        {
            IEnumerable<PersistentBase> list = GetObjectsOf(classInfo, false);
            if (!selectDeleted) list = list.Where(o => !o.IsDeletedFlag);
            list = Filter(list, criteria);
            list = Sort(list, sorting);
            if (topSelectedRecords > 0) list = list.Take(topSelectedRecords);
            return list.ToList();
        }

        public ICollection<T> GetObjects<T>(CriteriaOperator criteria) =>
            GetObjects(GetClassInfo(typeof(T)), criteria, null, 0, false, false).Cast<T>().ToList();

        public object FindObject(Type classType, CriteriaOperator criteria) => FindObject(GetClassInfo(classType), criteria);

        public object FindObject(XPClassInfo classInfo, CriteriaOperator criteria) =>
            Filter(GetObjectsOf(classInfo, false), criteria).FirstOrDefault();

        public T FindObject<T>(CriteriaOperator criteria) => (T)FindObject(typeof(T), criteria);

        public T FindObject<T>(PersistentCriteriaEvaluationBehavior behavior, CriteriaOperator criteria) =>
            (T)(object)Filter(GetObjectsOf(GetClassInfo(typeof(T)), behavior == PersistentCriteriaEvaluationBehavior.InTransaction), criteria).FirstOrDefault();

        internal static IEnumerable<PersistentBase> Filter(IEnumerable<PersistentBase> list, CriteriaOperator criteria)
        {
            if (ReferenceEquals(criteria, null)) return list;
            return list.Where(o => CriteriaEvaluator.Fit(criteria, o));
        }

        internal static IEnumerable<T> Sort<T>(IEnumerable<T> list, SortingCollection sorting)
        {
            if (sorting == null || sorting.Count == 0) return list;
            IOrderedEnumerable<T> ordered = null;
            foreach (SortProperty sp in sorting)
            {
                Func<T, object> key = o => CriteriaEvaluator.Evaluate(sp.Property, o);
                var cmp = CriteriaEvaluator.ValueComparer.Instance;
                ordered = ordered == null
                    ? (sp.Direction == SortingDirection.Ascending ? list.OrderBy(key, cmp) : list.OrderByDescending(key, cmp))
                    : (sp.Direction == SortingDirection.Ascending ? ordered.ThenBy(key, cmp) : ordered.ThenByDescending(key, cmp));
            }
            return ordered;
        }

        public object Evaluate(Type objType, CriteriaOperator expression, CriteriaOperator criteria) =>
            Evaluate(GetClassInfo(objType), expression, criteria);

        public object Evaluate(XPClassInfo classInfo, CriteriaOperator expression, CriteriaOperator criteria)
        {
            if (!CriteriaEvaluator.UsesObject(expression) && ReferenceEquals(criteria, null)) return CriteriaEvaluator.Evaluate(expression, null);
            var objects = Filter(GetObjectsOf(classInfo, false), criteria).ToList();
            return CriteriaEvaluator.EvaluateOver(expression, objects);
        }

        public object Evaluate<T>(CriteriaOperator expression, CriteriaOperator criteria) => Evaluate(typeof(T), expression, criteria);

        public XPQuery<T> Query<T>() => new XPQuery<T>(this);

        public XPQuery<T> QueryInTransaction<T>() => new XPQuery<T>(this, true);

        /// <summary>
        /// The classInfo argument is never used, and each named member is read separately on each
        /// object; XPO's PreFetch loads the given members of all the objects together in batched
        /// queries.
        /// </summary>
        public void PreFetch(XPClassInfo classInfo, IEnumerable objects, params string[] properties)
        {
            foreach (var o in objects.OfType<PersistentBase>())
                foreach (var p in properties)
                {
                    var m = o.ClassInfo.FindMember(p);
                    if (m != null) m.GetValue(o);
                }
        }

        public void PreFetch(IEnumerable objects, params string[] properties) => PreFetch(null, objects, properties);

        public void PreFetch<T>(IEnumerable<T> objects, params string[] properties) => PreFetch(null, objects, properties);

        // ---------------------------------------------------------------- changes

        internal void RegisterNewObject(PersistentBase obj)
        {
            _newObjects.Add(obj);
            if (TracksChanges) AddToSave(obj);
        }

        internal void RemoveFromSave(PersistentBase obj)
        {
            if (_toSaveSet.Remove(obj)) ToSave.Remove(obj);
        }

        internal void NewObjectMoved(PersistentBase obj)
        {
            if (!_newObjects.Contains(obj)) _newObjects.Add(obj);
        }

        internal void AddToSave(PersistentBase obj)
        {
            if (_toSaveSet.Add(obj)) ToSave.Add(obj);
        }

        /// <summary>The innermost open nested unit of work that holds the object (loaded, created or handed in through it).</summary>
        internal NestedUnitOfWork NestedHolding(PersistentBase obj)
        {
            var nested = Root.ActiveNested;
            for (int i = nested.Count - 1; i >= 0; i--)
                if (nested[i].Holds(obj)) return nested[i];
            return null;
        }

        /// <summary>
        /// The session that records a change of the object: the nested unit of work that holds it,
        /// else the root when it tracks changes, else the innermost open nested unit of work.
        /// </summary>
        internal Session RecorderFor(PersistentBase obj)
        {
            var holder = NestedHolding(obj);
            if (holder != null) return holder;
            var root = Root;
            if (root.TracksChanges || root.ActiveNested.Count == 0) return root;
            return root.ActiveNested[root.ActiveNested.Count - 1];
        }

        internal void OnObjectChanged(PersistentBase obj, string propertyName, object oldValue)
        {
            if (obj.IsDeletedFlag) return;
            var recorder = RecorderFor(obj);
            (recorder as NestedUnitOfWork)?.RecordUndo(obj, propertyName, oldValue);
            if (recorder.TracksChanges) recorder.AddToSave(obj);
        }

        public bool IsNewObject(object theObject) => theObject is PersistentBase pb && pb.IsNew;

        public bool IsObjectToSave(object theObject) => theObject is PersistentBase pb && (_toSaveSet.Contains(pb) || RecorderFor(pb)._toSaveSet.Contains(pb));

        public bool IsObjectToDelete(object theObject) => theObject is PersistentBase pb && (ToDelete.Contains(pb) || RecorderFor(pb).ToDelete.Contains(pb));

        public bool IsObjectMarkedDeleted(object theObject) => theObject is PersistentBase pb && pb.IsDeletedFlag;

        public ICollection GetObjectsToSave() => ToSave.Where(o => !o.IsDeletedFlag).ToList();

        public ICollection GetObjectsToDelete() => ToDelete.ToList();

        public bool InTransaction => TracksChanges;

        public void BeginTransaction()
        {
            _inTransaction = true;
            RaiseAfterBeginTransaction();
        }

        public void CommitTransaction()
        {
            BeforeCommitTransaction?.Invoke(this, EventArgs.Empty);
            Flush();
            _inTransaction = false;
            AfterCommitTransaction?.Invoke(this, EventArgs.Empty);
        }

        public void RollbackTransaction()
        {
            DropChanges();
            _inTransaction = false;
        }

        internal void DropChanges()
        {
            ToSave.Clear();
            _toSaveSet.Clear();
            ToDelete.Clear();
            Links.Clear();
            _newObjects.RemoveAll(o => o.IsNew);
        }

        public virtual void Save(object theObject)
        {
            var obj = (PersistentBase)theObject;
            var recorder = (Session)NestedHolding(obj) ?? this;
            recorder.AddToSave(obj);
            if (!recorder.TracksChanges) recorder.Flush();
        }

        public void Save(ICollection objects)
        {
            foreach (var o in objects.OfType<PersistentBase>()) Save(o);
        }

        public void Delete(object theObject)
        {
            var obj = (PersistentBase)theObject;
            if (obj.IsDeletedFlag) return;
            var recorder = (Session)NestedHolding(obj) ?? (this is NestedUnitOfWork ? this : RecorderFor(obj));
            var e = new ObjectManipulationEventArgs(this, obj);
            OnObjectDeleting(e);
            obj.CallOnDeleting();
            obj.IsDeletedFlag = true;
            (recorder as NestedUnitOfWork)?.RecordDeleted(obj);
            obj.RaiseChanged(new ObjectChangeEventArgs(this, obj, ObjectChangeReason.Delete));
            var ci = obj.ClassInfo;
            foreach (var m in ci.Members)
            {
                if (m.IsAssociationList)
                {
                    var coll = (XPBaseCollection)m.GetValue(obj);
                    foreach (var child in coll.Cast<object>().OfType<PersistentBase>().ToList())
                    {
                        if (m.IsAggregated) Delete(child);
                        else coll.Remove(child);
                    }
                }
                else if (m.IsReference && m.IsAggregated && m.GetValue(obj) is PersistentBase refObj)
                {
                    Delete(refObj);
                }
                else if (m.IsReference && m.AssociatedMember != null && m.GetValue(obj) is PersistentBase owner)
                {
                    owner.FindLoadedCollection(m.AssociatedMember.Name)?.RemoveInternal(obj);
                }
            }
            if (!obj.IsNew) recorder.ToDelete.Add(obj);
            if (recorder._toSaveSet.Remove(obj)) recorder.ToSave.Remove(obj);
            if (!recorder.TracksChanges) recorder.Flush();
            obj.CallOnDeleted();
            OnObjectDeleted(e);
        }

        public void Delete(ICollection objects)
        {
            foreach (var o in objects.Cast<object>().ToList()) Delete(o);
        }

        public void Reload(object theObject) => Reload(theObject, false);

        public void Reload(object theObject, bool forceAggregatesReload)
        {
            var obj = (PersistentBase)theObject;
            if (obj.IsNew) return;
            var ci = obj.ClassInfo;
            ci.Finish();
            var cols = ci.LoadColumns;
            var row = WithConnection((conn, tx) =>
            {
                using (var cmd = Command(conn, tx, $"SELECT {string.Join(", ", cols.Select(c => ConnectionProviderSql.Quote(c.MappingField)))} FROM {ConnectionProviderSql.Quote(ci.TableName)} WHERE {KeyColumn(ci)} = @p0",
                    new[] { ci.KeyProperty.GetValue(obj) }))
                using (var r = cmd.ExecuteReader())
                {
                    if (!r.Read()) return null;
                    var values = new object[cols.Length];
                    r.GetValues(values);
                    return values;
                }
            });
            if (row == null) return;
            obj.BeginLoading();
            try
            {
                SetRowValues(ci, cols, new List<KeyValuePair<PersistentBase, object[]>> { new KeyValuePair<PersistentBase, object[]>(obj, row) });
            }
            finally
            {
                obj.EndLoading();
            }
            obj.DelayedValues?.Clear();
            obj.Collections?.Clear();
            for (Session s = this; s != null; s = (s as NestedUnitOfWork)?.Parent)
                if (s._toSaveSet.Remove(obj)) s.ToSave.Remove(obj);
            obj.RaiseChanged(new ObjectChangeEventArgs(this, obj, ObjectChangeReason.Reset));
        }

        internal void ReferenceChanged(PersistentBase obj, XPMemberInfo member, PersistentBase oldOwner, PersistentBase newOwner)
        {
            var collectionName = member.AssociatedMember.Name;
            oldOwner?.FindLoadedCollection(collectionName)?.RemoveByReference(obj);
            newOwner?.FindLoadedCollection(collectionName)?.AddByReference(obj);
        }

        internal void LinkChanged(XPMemberInfo member, PersistentBase owner, PersistentBase item, bool add)
        {
            var recorder = RecorderFor(owner);
            recorder.Links.RemoveAll(l => l.Same(member, owner, item));
            recorder.Links.Add(new LinkChange(member, owner, item, add));
            recorder.AddToSave(owner);
            if (!recorder.TracksChanges) recorder.Flush();
        }

        // ---------------------------------------------------------------- commit

        /// <summary>Runs the saving events, then writes the pending inserts, updates, links and deletes in one transaction.</summary>
        public void FlushChanges() => Flush();

        internal virtual void Flush()
        {
            if (ToSave.Count == 0 && ToDelete.Count == 0 && Links.Count == 0) return;
            IsObjectsSaving = true;
            try
            {
                var processed = new HashSet<PersistentBase>();
                bool again = true;
                while (again)
                {
                    again = false;
                    foreach (var o in ToSave.ToArray())
                    {
                        if (o.IsDeletedFlag || !processed.Add(o)) continue;
                        again = true;
                        o.IsSaving = true;
                        try
                        {
                            OnObjectSaving(new ObjectManipulationEventArgs(this, o));
                            o.CallOnSaving();
                        }
                        finally
                        {
                            o.IsSaving = false;
                        }
                    }
                    foreach (var o in processed.ToArray())
                        foreach (var m in o.ClassInfo.PersistentProperties.Where(m => m.IsReference && !m.IsDelayed))
                            if (m.GetValue(o) is PersistentBase r && r.IsNew && !r.IsDeletedFlag && !_toSaveSet.Contains(r))
                            {
                                AddToSave(r);
                                again = true;
                            }
                    foreach (var l in Links)
                        if (l.Item.IsNew && !l.Item.IsDeletedFlag && !_toSaveSet.Contains(l.Item))
                        {
                            AddToSave(l.Item);
                            again = true;
                        }
                }

                var saves = ToSave.Where(o => !o.IsDeletedFlag).ToList();
                var deletes = ToDelete.Where(o => !o.IsNew).ToList();
                var links = Links.Where(l => !l.Owner.IsDeletedFlag && !l.Item.IsDeletedFlag).ToList();
                Write(saves, deletes, links);

                ToSave.Clear();
                _toSaveSet.Clear();
                ToDelete.Clear();
                Links.Clear();
                _newObjects.RemoveAll(o => !o.IsNew || o.IsDeletedFlag);
                foreach (var o in deletes) RemoveFromMap(o);
                foreach (var o in saves)
                {
                    o.CallOnSaved();
                    OnObjectSaved(new ObjectManipulationEventArgs(this, o));
                }
            }
            finally
            {
                IsObjectsSaving = false;
            }
        }

        void Write(List<PersistentBase> saves, List<PersistentBase> deletes, List<LinkChange> links)
        {
            var store = Store;
            store.EnsureSchema(saves.Concat(deletes).Select(o => o.ClassInfo).Distinct()
                .Concat(links.Select(l => l.Member.Owner)).Distinct().ToList());
            var own = Root.OpenTransaction == null;
            var conn = own ? store.CreateConnection() : Root.OpenTransaction.Connection;
            var tx = own ? conn.BeginTransaction() : Root.OpenTransaction;
            var keysAssigned = new List<PersistentBase>();
            var newLocks = new List<KeyValuePair<PersistentBase, object>>();
            try
            {
                var inserts = saves.Where(o => o.IsNew).ToList();
                var pendingInsert = new HashSet<PersistentBase>(inserts);
                var fixups = new List<PersistentBase>();
                while (pendingInsert.Count > 0)
                {
                    var next = inserts.FirstOrDefault(o => pendingInsert.Contains(o) && !RefersTo(o, pendingInsert));
                    if (next == null)
                    {
                        next = inserts.First(o => pendingInsert.Contains(o));
                        fixups.Add(next);
                    }
                    pendingInsert.Remove(next);
                    Insert(conn, tx, next, pendingInsert, keysAssigned, newLocks);
                }
                foreach (var o in saves.Where(o => !o.IsNew || fixups.Contains(o)))
                    Update(conn, tx, o, newLocks, !o.IsNew);
                foreach (var l in links) WriteLink(conn, tx, l);
                foreach (var o in deletes) DeleteRow(conn, tx, o);
                if (own) tx.Commit();
            }
            catch
            {
                if (own) tx.Rollback();
                foreach (var o in keysAssigned)
                {
                    o.BeginLoading();
                    try { o.ClassInfo.KeyProperty.SetValue(o, DefaultKey(o.ClassInfo)); }
                    finally { o.EndLoading(); }
                }
                throw;
            }
            finally
            {
                if (own)
                {
                    tx.Dispose();
                    conn.Dispose();
                }
            }
            foreach (var o in saves)
            {
                if (o.IsNew)
                {
                    o.IsNew = false;
                    AddToMap(o);
                }
            }
            foreach (var l in newLocks) l.Key.ClassInfo.OptimisticLockField.SetValue(l.Key, l.Value);
        }

        static object DefaultKey(XPClassInfo ci)
        {
            var t = ci.KeyProperty.MemberType;
            return t.IsValueType ? Activator.CreateInstance(t) : null;
        }

        static bool RefersTo(PersistentBase o, HashSet<PersistentBase> pending)
        {
            foreach (var m in o.ClassInfo.PersistentProperties)
                if (m.IsReference && !m.IsDelayed && m.GetValue(o) is PersistentBase r && r != o && pending.Contains(r)) return true;
            return false;
        }

        static IEnumerable<XPMemberInfo> WrittenColumns(PersistentBase o)
        {
            var ci = o.ClassInfo;
            foreach (var m in ci.PersistentProperties)
            {
                if (m.IsKey || m == ci.OptimisticLockField || m.IsFetchOnly) continue;
                if (m.IsDelayed && !o.IsNew && (o.DelayedValues == null || !o.DelayedValues.ContainsKey(m.Name))) continue;
                yield return m;
            }
        }

        static object ColumnValue(PersistentBase o, XPMemberInfo m, HashSet<PersistentBase> notYetInserted)
        {
            object v = m.IsDelayed ? (o.DelayedValues != null && o.DelayedValues.TryGetValue(m.Name, out var dv) ? dv : null) : m.GetValue(o);
            if (m.IsReference)
            {
                if (!(v is PersistentBase r)) return null;
                if (notYetInserted != null && notYetInserted.Contains(r)) return null;
                return r.ClassInfo.KeyProperty.GetValue(r);
            }
            if (m.Converter != null) v = m.Converter.ConvertToStorageType(v);
            return v;
        }

        void Insert(SqliteConnection conn, SqliteTransaction tx, PersistentBase o, HashSet<PersistentBase> notYetInserted,
            List<PersistentBase> keysAssigned, List<KeyValuePair<PersistentBase, object>> newLocks)
        {
            var ci = o.ClassInfo;
            if (ci.KeyProperty == null) throw new KeyPropertyAbsentException(ci);
            var names = new List<string>();
            var values = new List<object>();
            var key = ci.KeyProperty;
            bool autoIdentity = key.IsAutoGenerate && XPClassInfo.IsIntegral(key.StorageType);
            if (key.IsAutoGenerate && key.StorageType == typeof(Guid) && Guid.Empty.Equals(key.GetValue(o)))
            {
                o.BeginLoading();
                try { key.SetValue(o, Guid.NewGuid()); }
                finally { o.EndLoading(); }
            }
            if (!autoIdentity)
            {
                names.Add(key.MappingField);
                values.Add(key.GetValue(o));
            }
            if (ci.OptimisticLockField != null)
            {
                names.Add(ci.OptimisticLockField.MappingField);
                values.Add(0);
                newLocks.Add(new KeyValuePair<PersistentBase, object>(o, 0));
            }
            foreach (var m in WrittenColumns(o))
            {
                if (names.Contains(m.MappingField, StringComparer.OrdinalIgnoreCase)) continue;
                names.Add(m.MappingField);
                values.Add(ColumnValue(o, m, notYetInserted));
            }
            var sql = $"INSERT INTO {ConnectionProviderSql.Quote(ci.TableName)} ({string.Join(", ", names.Select(ConnectionProviderSql.Quote))}) VALUES ({string.Join(", ", values.Select((v, i) => "@p" + i))})";
            using (var cmd = Command(conn, tx, sql, values)) cmd.ExecuteNonQuery();
            if (autoIdentity)
            {
                using (var cmd = Command(conn, tx, "SELECT last_insert_rowid()", null))
                {
                    var id = cmd.ExecuteScalar();
                    o.BeginLoading();
                    try { key.SetValue(o, ConnectionProviderSql.FromDb(id, key.MemberType)); }
                    finally { o.EndLoading(); }
                    keysAssigned.Add(o);
                }
            }
        }

        void Update(SqliteConnection conn, SqliteTransaction tx, PersistentBase o, List<KeyValuePair<PersistentBase, object>> newLocks, bool checkLock)
        {
            var ci = o.ClassInfo;
            var sets = new List<string>();
            var values = new List<object>();
            foreach (var m in WrittenColumns(o))
            {
                if (sets.Any(s => s.StartsWith(ConnectionProviderSql.Quote(m.MappingField) + " =", StringComparison.OrdinalIgnoreCase))) continue;
                values.Add(ColumnValue(o, m, null));
                sets.Add($"{ConnectionProviderSql.Quote(m.MappingField)} = @p{values.Count - 1}");
            }
            var lockField = ci.OptimisticLockField;
            string lockCondition = "";
            if (lockField != null && checkLock)
            {
                var current = newLocks.Where(l => l.Key == o).Select(l => l.Value).LastOrDefault() ?? lockField.GetValue(o);
                int next = current == null ? 1 : Convert.ToInt32(current) + 1;
                values.Add(next);
                sets.Add($"{ConnectionProviderSql.Quote(lockField.MappingField)} = @p{values.Count - 1}");
                if (current == null) lockCondition = $" AND {ConnectionProviderSql.Quote(lockField.MappingField)} IS NULL";
                else
                {
                    values.Add(current);
                    lockCondition = $" AND {ConnectionProviderSql.Quote(lockField.MappingField)} = @p{values.Count - 1}";
                }
                newLocks.Add(new KeyValuePair<PersistentBase, object>(o, next));
            }
            if (sets.Count == 0) return;
            values.Add(ci.KeyProperty.GetValue(o));
            var sql = $"UPDATE {ConnectionProviderSql.Quote(ci.TableName)} SET {string.Join(", ", sets)} WHERE {KeyColumn(ci)} = @p{values.Count - 1}{lockCondition}";
            using (var cmd = Command(conn, tx, sql, values))
            {
                if (cmd.ExecuteNonQuery() == 0 && checkLock)
                    throw new LockingException(o);
            }
        }

        void DeleteRow(SqliteConnection conn, SqliteTransaction tx, PersistentBase o)
        {
            var ci = o.ClassInfo;
            var values = new List<object> { ci.KeyProperty.GetValue(o) };
            string lockCondition = "";
            var lockField = ci.OptimisticLockField;
            if (lockField != null)
            {
                var current = lockField.GetValue(o);
                if (current == null) lockCondition = $" AND {ConnectionProviderSql.Quote(lockField.MappingField)} IS NULL";
                else
                {
                    values.Add(current);
                    lockCondition = $" AND {ConnectionProviderSql.Quote(lockField.MappingField)} = @p1";
                }
            }
            using (var cmd = Command(conn, tx, $"DELETE FROM {ConnectionProviderSql.Quote(ci.TableName)} WHERE {KeyColumn(ci)} = @p0{lockCondition}", values))
            {
                if (cmd.ExecuteNonQuery() == 0 && lockField != null)
                {
                    using (var check = Command(conn, tx, $"SELECT COUNT(*) FROM {ConnectionProviderSql.Quote(ci.TableName)} WHERE {KeyColumn(ci)} = @p0", values.Take(1).ToList()))
                        if (Convert.ToInt64(check.ExecuteScalar()) > 0) throw new LockingException(o);
                }
            }
            foreach (var m in ci.Members.Where(m => m.IsManyToMany))
            {
                using (var cmd = Command(conn, tx, $"DELETE FROM {ConnectionProviderSql.Quote(m.IntermediateTableName)} WHERE {ConnectionProviderSql.Quote(m.AssociatedMember.Name)} = @p0", values.Take(1).ToList()))
                    cmd.ExecuteNonQuery();
            }
        }

        static void WriteLink(SqliteConnection conn, SqliteTransaction tx, LinkChange l)
        {
            var table = ConnectionProviderSql.Quote(l.Member.IntermediateTableName);
            var itemCol = ConnectionProviderSql.Quote(l.Member.Name);
            var ownerCol = ConnectionProviderSql.Quote(l.Member.AssociatedMember.Name);
            var args = new object[] { l.Item.ClassInfo.KeyProperty.GetValue(l.Item), l.Owner.ClassInfo.KeyProperty.GetValue(l.Owner) };
            var sql = l.Add
                ? $"INSERT INTO {table} ({itemCol}, {ownerCol}, \"OptimisticLockField\") SELECT @p0, @p1, 0 WHERE NOT EXISTS (SELECT 1 FROM {table} WHERE {itemCol} = @p0 AND {ownerCol} = @p1)"
                : $"DELETE FROM {table} WHERE {itemCol} = @p0 AND {ownerCol} = @p1";
            using (var cmd = Command(conn, tx, sql, args)) cmd.ExecuteNonQuery();
        }

        /// <summary>The keys of the objects that a many-to-many collection holds.</summary>
        internal List<PersistentBase> LoadLinked(XPMemberInfo member, PersistentBase owner)
        {
            var elementCi = member.CollectionElementType;
            Store.EnsureSchema(new[] { member.Owner, elementCi });
            var keys = WithConnection((conn, tx) =>
            {
                var list = new List<object>();
                using (var cmd = Command(conn, tx, $"SELECT {ConnectionProviderSql.Quote(member.Name)} FROM {ConnectionProviderSql.Quote(member.IntermediateTableName)} WHERE {ConnectionProviderSql.Quote(member.AssociatedMember.Name)} = @p0",
                    new[] { owner.ClassInfo.KeyProperty.GetValue(owner) }))
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) list.Add(NormalizeKey(elementCi, r.GetValue(0)));
                return list;
            });
            var missing = keys.Where(k => k != null && FindInMap(elementCi, k) == null).Distinct().ToList();
            if (missing.Count > 0) LoadByKeys(elementCi, missing);
            return keys.Select(k => FindInMap(elementCi, k)).Where(o => o != null).Distinct().ToList();
        }

        /// <summary>The objects whose reference points to the owner (one-to-many collection).</summary>
        internal List<PersistentBase> LoadChildren(XPMemberInfo member, PersistentBase owner)
        {
            var refMember = member.AssociatedMember;
            var elementCi = member.CollectionElementType;
            var list = new List<PersistentBase>();
            if (!owner.IsNew)
                list.AddRange(LoadObjects(elementCi, $"{ConnectionProviderSql.Quote(refMember.MappingField)} = @p0", new[] { owner.ClassInfo.KeyProperty.GetValue(owner) }));
            // Besides the stored rows: changed objects whose reference now points to the owner, and new ones.
            var root = Root;
            list.AddRange(root.ToSave.Where(o => elementCi.ClassType.IsInstanceOfType(o)));
            foreach (var n in root.ActiveNested) list.AddRange(n.ToSave.Where(o => elementCi.ClassType.IsInstanceOfType(o)));
            list.AddRange(NewObjectsOf(elementCi));
            return list.Distinct().Where(o => !o.IsDeletedFlag && ReferenceEquals(refMember.GetValue(o), owner)).ToList();
        }

        // ---------------------------------------------------------------- SQL

        public object ExecuteScalar(string sql) => ExecuteScalar(sql, null, null);

        public object ExecuteScalar(string sql, string[] parameterNames, object[] parameterValues) =>
            WithConnection((conn, tx) =>
            {
                using (var cmd = SqlCommand(conn, tx, sql, parameterNames, parameterValues))
                {
                    var v = cmd.ExecuteScalar();
                    return v is DBNull ? null : v;
                }
            });

        public object ExecuteScalar(string sql, QueryParameterCollection parameters) =>
            ExecuteScalar(sql, null, parameters?.Select(p => p.Value).ToArray());

        /// <summary>
        /// This and the other async SQL and sproc methods run synchronously and return an already
        /// completed or faulted task, and the cancellation token is ignored; XPO runs them
        /// asynchronously.
        /// </summary>
        public Task<object> ExecuteScalarAsync(string sql, CancellationToken cancellationToken = default) => Run(() => ExecuteScalar(sql));

        public Task<object> ExecuteScalarAsync(string sql, string[] parameterNames, object[] parameterValues, CancellationToken cancellationToken = default) =>
            Run(() => ExecuteScalar(sql, parameterNames, parameterValues));

        public int ExecuteNonQuery(string sql) => ExecuteNonQuery(sql, null, null);

        public int ExecuteNonQuery(string sql, string[] parameterNames, object[] parameterValues) =>
            WithConnection((conn, tx) =>
            {
                using (var cmd = SqlCommand(conn, tx, sql, parameterNames, parameterValues))
                    return cmd.ExecuteNonQuery();
            });

        public Task<int> ExecuteNonQueryAsync(string sql, CancellationToken cancellationToken = default) => Run(() => ExecuteNonQuery(sql));

        public SelectedData ExecuteQuery(string sql) => ExecuteQuery(sql, null, null);

        public SelectedData ExecuteQuery(string sql, string[] parameterNames, object[] parameterValues) =>
            WithConnection((conn, tx) =>
            {
                using (var cmd = SqlCommand(conn, tx, sql, parameterNames, parameterValues))
                    return ReadAll(cmd, out _);
            });

        /// <summary>SQLite has no stored procedures: the call goes to it as an EXEC statement and fails with its error.</summary>
        public SelectedData ExecuteSproc(string sprocName, params OperandValue[] parameters) =>
            ExecuteQuery(SprocCall(sprocName, parameters), null, parameters?.Select(p => p?.Value).ToArray());

        /// <summary>The rows of the procedure's result as objects of T, each column set on the member of its name.</summary>
        public ICollection<T> GetObjectsFromSproc<T>(string sprocName, params OperandValue[] parameters)
        {
            string[] cols = null;
            var data = WithConnection((conn, tx) =>
            {
                using (var cmd = SqlCommand(conn, tx, SprocCall(sprocName, parameters), null, parameters?.Select(p => p?.Value).ToArray()))
                    return ReadAll(cmd, out cols);
            });
            var ci = GetClassInfo(typeof(T));
            var result = new List<T>();
            var members = ci.PersistentProperties.Where(m => !m.IsReference).ToList();
            foreach (var row in data.ResultSet[0].Rows)
            {
                PersistentBase.CreatingLoadedObject = true;
                T obj;
                try { obj = (T)ci.CreateObject(this); }
                finally { PersistentBase.CreatingLoadedObject = false; }
                var pb = (PersistentBase)(object)obj;
                for (int i = 0; i < row.Values.Length; i++)
                {
                    var m = members.FirstOrDefault(x => string.Equals(x.MappingField, cols[i], StringComparison.OrdinalIgnoreCase)
                        || string.Equals(x.Name, cols[i], StringComparison.OrdinalIgnoreCase));
                    if (m != null) SetFromDb(pb, m, row.Values[i]);
                }
                pb.EndLoading();
                result.Add(obj);
            }
            return result;
        }

        public Task<ICollection<T>> GetObjectsFromSprocAsync<T>(string sprocName, params OperandValue[] parameters) => Run(() => GetObjectsFromSproc<T>(sprocName, parameters));

        static string SprocCall(string name, OperandValue[] parameters) =>
            $"EXEC {name} " + string.Join(", ", (parameters ?? new OperandValue[0]).Select((p, i) => "@p" + i));

        static Task<T> Run<T>(Func<T> f)
        {
            try
            {
                return Task.FromResult(f());
            }
            catch (Exception e)
            {
                return Task.FromException<T>(e);
            }
        }

        static SqliteCommand SqlCommand(SqliteConnection conn, SqliteTransaction tx, string sql, string[] names, object[] values)
        {
            var cmd = conn.CreateCommand();
            cmd.Transaction = tx;
            cmd.CommandText = sql;
            if (values != null)
                for (int i = 0; i < values.Length; i++)
                {
                    var name = names != null && i < names.Length ? names[i] : "@p" + i;
                    if (!name.StartsWith("@") && !name.StartsWith(":") && !name.StartsWith("$")) name = "@" + name;
                    cmd.Parameters.AddWithValue(name, ConnectionProviderSql.ToDb(values[i]));
                }
            return cmd;
        }

        static SelectedData ReadAll(SqliteCommand cmd, out string[] columns)
        {
            var rows = new List<SelectStatementResultRow>();
            using (var r = cmd.ExecuteReader())
            {
                columns = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToArray();
                while (r.Read())
                {
                    var values = new object[r.FieldCount];
                    r.GetValues(values);
                    for (int i = 0; i < values.Length; i++) if (values[i] is DBNull) values[i] = null;
                    rows.Add(new SelectStatementResultRow(values));
                }
            }
            return new SelectedData(new SelectStatementResult(rows));
        }

        // ---------------------------------------------------------------- nesting and disposal

        public NestedUnitOfWork BeginNestedUnitOfWork() => new NestedUnitOfWork(this);

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                IsDisposed = true;
                OnDisposing();
            }
            base.Dispose(disposing);
        }

        internal virtual void OnDisposing()
        {
            if (_explicitTransaction != null) ExplicitRollbackTransaction();
        }
    }

    public delegate void AsyncCommitCallback(Exception exception);

    internal sealed class LinkChange
    {
        public LinkChange(XPMemberInfo member, PersistentBase owner, PersistentBase item, bool add)
        {
            Member = member;
            Owner = owner;
            Item = item;
            Add = add;
        }

        public XPMemberInfo Member { get; }
        public PersistentBase Owner { get; }
        public PersistentBase Item { get; }
        public bool Add { get; }

        public bool Same(XPMemberInfo member, PersistentBase owner, PersistentBase item) =>
            (Member == member && Owner == owner && Item == item)
            || (Member == member.AssociatedMember && Owner == item && Item == owner);
    }

    public enum LockingOption { None, Optimistic }
    public enum OptimisticLockingReadBehavior { Default, Ignore, Mixed, ReloadObject, ThrowException, MergeCollisionThrowException, MergeCollisionIgnore, MergeCollisionReload }
    public enum IdentityMapBehavior { Default, Weak, Strong }
    public enum PersistentCriteriaEvaluationBehavior { BeforeTransaction, InTransaction }

    /// <summary>A session that keeps every change until CommitChanges writes them in one transaction.</summary>
    public class UnitOfWork : Session
    {
        public UnitOfWork() { }
        public UnitOfWork(IDataLayer layer, params IDisposable[] disposeOnDisconnect) : base(layer, disposeOnDisconnect) { }
        public UnitOfWork(IContainer container) : base(container) { }

        internal override bool TracksChanges => true;

        public virtual void CommitChanges()
        {
            Flush();
            RaiseAfterBeginTransaction();
        }

        /// <summary>
        /// Commits synchronously and invokes the callback before returning; XPO commits in the
        /// background and calls the callback when it is done.
        /// </summary>
        public void CommitChangesAsync(AsyncCommitCallback callback)
        {
            Exception error = null;
            try
            {
                CommitChanges();
            }
            catch (Exception e)
            {
                error = e;
            }
            callback?.Invoke(error);
        }

        /// <summary>
        /// The commit runs synchronously and the token is ignored, unlike XPO, which commits
        /// asynchronously and observes cancellation.
        /// </summary>
        public Task CommitChangesAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                CommitChanges();
                return Task.CompletedTask;
            }
            catch (Exception e)
            {
                return Task.FromException(e);
            }
        }

        public void RollbackChanges()
        {
            DropChanges();
            RaiseAfterBeginTransaction();
        }

        public void ReloadChangedObjects()
        {
            foreach (var o in ToSave.Where(o => !o.IsNew).ToList()) Reload(o);
            DropChanges();
        }

    }

    /// <summary>
    /// A unit of work inside another session. It shares its parent's objects; CommitChanges hands
    /// its saves and deletes to the parent, which writes them when it commits, and disposing it
    /// without a commit puts back the member values and deletions made through it.
    /// </summary>
    public class NestedUnitOfWork : UnitOfWork
    {
        internal NestedUnitOfWork(Session parent) : base(parent.DataLayer)
        {
            Parent = parent;
            Root.ActiveNested.Add(this);
        }

        public Session Parent { get; }

        internal override Session Root => Parent.Root;

        readonly HashSet<PersistentBase> _scope = new HashSet<PersistentBase>();

        internal bool Holds(PersistentBase obj) => obj.Session == this || _scope.Contains(obj);

        internal void Adopt(IEnumerable<PersistentBase> objects)
        {
            foreach (var o in objects) _scope.Add(o);
        }

        public T GetNestedObject<T>(T obj)
        {
            // The object itself is returned after being added to this unit's scope, because here a
            // nested unit of work shares its parent's objects; XPO's GetNestedObject returns a
            // separate copy that belongs to the nested unit of work.
            if (obj is PersistentBase pb)
            {
                if (pb.Session != this && pb.Session.Root != Root) throw new SessionMixingException(this, obj);
                _scope.Add(pb);
            }
            return obj;
        }

        public object GetNestedObject(object obj) => GetNestedObject<object>(obj);

        /// <summary>
        /// Returns the same object, since objects are shared with the parent here; XPO returns the
        /// parent session's own copy of the object.
        /// </summary>
        public T GetParentObject<T>(T obj) => obj;

        public override void CommitChanges()
        {
            var saving = ToSave.Where(o => !o.IsDeletedFlag).ToList();
            foreach (var o in saving)
            {
                OnObjectSavingInternal(o);
            }
            var deletes = ToDelete.ToList();
            var links = Links.ToList();
            foreach (var o in saving.Where(o => o.Session == this)) o.SetSession(Parent);
            var parentRecorder = Parent;
            DropChanges();
            foreach (var o in saving)
            {
                if (o.IsNew) Parent.NewObjectMoved(o);
                parentRecorder.AddToSave(o);
            }
            parentRecorder.ToDelete.AddRange(deletes.Where(d => !parentRecorder.ToDelete.Contains(d)));
            foreach (var d in deletes) parentRecorder.RemoveFromSave(d);
            parentRecorder.Links.AddRange(links);
            if (Parent is NestedUnitOfWork outer)
            {
                outer.Adopt(saving);
                outer.Adopt(deletes);
                foreach (var u in _undo) outer.RecordUndo(u.Key, u.Value.Key, u.Value.Value);
                outer._deleted.AddRange(_deleted);
            }
            _undo.Clear();
            _undone.Clear();
            _deleted.Clear();
            if (!parentRecorder.TracksChanges) parentRecorder.Flush();
        }

        void OnObjectSavingInternal(PersistentBase o)
        {
            OnObjectSavingNested(new ObjectManipulationEventArgs(this, o));
        }

        void OnObjectSavingNested(ObjectManipulationEventArgs e) => OnObjectSaving(e);

        readonly List<KeyValuePair<PersistentBase, KeyValuePair<string, object>>> _undo = new List<KeyValuePair<PersistentBase, KeyValuePair<string, object>>>();
        readonly HashSet<(PersistentBase, string)> _undone = new HashSet<(PersistentBase, string)>();
        readonly List<PersistentBase> _deleted = new List<PersistentBase>();

        internal void RecordUndo(PersistentBase obj, string propertyName, object oldValue)
        {
            if (propertyName != null && _undone.Add((obj, propertyName)))
                _undo.Add(new KeyValuePair<PersistentBase, KeyValuePair<string, object>>(obj, new KeyValuePair<string, object>(propertyName, oldValue)));
        }

        internal void RecordDeleted(PersistentBase obj) => _deleted.Add(obj);

        internal override void OnDisposing()
        {
            base.OnDisposing();
            Root.ActiveNested.Remove(this);
            foreach (var d in _deleted) d.IsDeletedFlag = false;
            for (int i = _undo.Count - 1; i >= 0; i--)
            {
                var obj = _undo[i].Key;
                var member = obj.ClassInfo.FindMember(_undo[i].Value.Key);
                if (member == null) continue;
                obj.BeginLoading();
                try { member.SetValue(obj, _undo[i].Value.Value); }
                finally { obj.EndLoading(); }
            }
            foreach (var l in Links)
            {
                l.Owner.FindLoadedCollection(l.Member.Name)?.Reload();
                l.Item.FindLoadedCollection(l.Member.AssociatedMember.Name)?.Reload();
            }
            DropChanges();
        }
    }

    /// <summary>A unit of work that keeps one database transaction open until it commits or is disposed.</summary>
    public class ExplicitUnitOfWork : UnitOfWork
    {
        SqliteConnection _conn;
        SqliteTransaction _tx;

        public ExplicitUnitOfWork() { }
        public ExplicitUnitOfWork(IDataLayer layer, params IDisposable[] disposeOnDisconnect) : base(layer, disposeOnDisconnect) { }

        internal override SqliteTransaction OpenTransaction
        {
            get
            {
                if (_tx == null)
                {
                    _conn = Store.CreateConnection();
                    _tx = _conn.BeginTransaction(true);
                }
                return _tx;
            }
        }

        public override void CommitChanges()
        {
            Flush();
            if (_tx != null)
            {
                _tx.Commit();
                Close();
            }
        }

        void Close()
        {
            _tx?.Dispose();
            _conn?.Dispose();
            _tx = null;
            _conn = null;
        }

        internal override void OnDisposing()
        {
            if (_tx != null)
            {
                _tx.Rollback();
                Close();
            }
            base.OnDisposing();
        }
    }
}
