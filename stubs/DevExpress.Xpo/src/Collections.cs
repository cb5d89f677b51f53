// Stand-in for DevExpress XPO: XPCollection (criteria, sorting, association collections) and the list sources that screens bind, as plain lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class SortProperty
    {
        public SortProperty() { }
        /// <summary>The property to sort by, named plainly or in criteria syntax ("[name]", as designers write it).</summary>
        public SortProperty(string propertyName, SortingDirection direction)
            : this(propertyName != null && propertyName.StartsWith("[") ? CriteriaOperator.Parse(propertyName) : new OperandProperty(propertyName), direction) { }
        public SortProperty(CriteriaOperator property, SortingDirection direction)
        {
            Property = property;
            Direction = direction;
        }

        public CriteriaOperator Property { get; set; }
        public SortingDirection Direction { get; set; }
        public string PropertyName
        {
            get => (Property as OperandProperty)?.PropertyName ?? Property?.ToString();
            set => Property = new OperandProperty(value);
        }
    }

    public class SortingCollection : List<SortProperty>
    {
        public SortingCollection() { }
        public SortingCollection(params SortProperty[] sortProperties) : base(sortProperties ?? new SortProperty[0]) { }
        public SortingCollection(object owner, params SortProperty[] sortProperties) : this(sortProperties) { }
    }

    public enum XPCollectionChangedType { BeforeAdd, AfterAdd, BeforeRemove, AfterRemove }

    public class XPCollectionChangedEventArgs : EventArgs
    {
        public XPCollectionChangedEventArgs(XPCollectionChangedType changedType, object changedObject, int newIndex = -1)
        {
            CollectionChangedType = changedType;
            ChangedObject = changedObject;
            NewIndex = newIndex;
        }

        public XPCollectionChangedType CollectionChangedType { get; }
        public object ChangedObject { get; }
        public int NewIndex { get; }
    }

    public delegate void XPCollectionChangedEventHandler(object sender, XPCollectionChangedEventArgs e);

    [Flags]
    public enum CollectionBindingBehavior { AllowNone = 0, AllowNew = 1, AllowRemove = 2 }

    /// <summary>A list of persistent objects: those of a class that fit the criteria, or an object's association collection.</summary>
    public abstract class XPBaseCollection : Component, IBindingList, IList, ICollection, IEnumerable, ITypedList, ISupportInitialize
    {
        Session _session;
        List<object> _items;
        readonly PersistentBase _owner;
        readonly XPMemberInfo _member;
        CriteriaOperator _criteria;
        CriteriaOperator _filter;

        protected XPBaseCollection() { }

        protected XPBaseCollection(Session session, Type objectType)
        {
            _session = session;
            ObjectType = objectType;
        }

        internal XPBaseCollection(Session session, PersistentBase owner, XPMemberInfo member)
        {
            _session = session;
            _owner = owner;
            _member = member;
            ObjectType = member.CollectionElementType?.ClassType;
        }

        /// <summary>The session: the one set, else the one a ResolveSession handler hands in, else XpoDefault.Session.</summary>
        public Session Session
        {
            get
            {
                if (_session == null && ResolveSession != null)
                {
                    var e = new ResolveSessionEventArgs();
                    ResolveSession(this, e);
                    _session = e.Session?.Session;
                }
                return _session ?? (_session = XpoDefault.Session);
            }
            set { _session = value; _items = null; }
        }

        public event ResolveSessionEventHandler ResolveSession;

        public string CriteriaString
        {
            get => CriteriaOperator.ToString(Criteria);
            set => Criteria = CriteriaOperator.Parse(value);
        }

        bool _initializing;

        /// <summary>Between BeginInit and EndInit (a designer setting the collection up) nothing loads: the collection reads as empty.</summary>
        public void BeginInit() { _initializing = true; }

        /// <summary>Ends the set-up and tells the bound controls, which then load the collection.</summary>
        public void EndInit()
        {
            _initializing = false;
            Changed();
        }

        /// <summary>Loads the collection and then calls the callback (with the error, if loading failed).</summary>
        public bool LoadAsync(Helpers.AsyncLoadObjectsCallback callback)
        {
            Exception error = null;
            try
            {
                // Loads synchronously on the calling thread, so the callback has run before the
                // method returns, unlike XPO, which loads in the background and returns at once.
                Load();
            }
            catch (Exception e)
            {
                error = e;
            }
            callback?.Invoke(new ICollection[] { _items }, error);
            return true;
        }

        public virtual Type ObjectType { get; set; }

        public XPClassInfo ObjectClassInfo => ObjectType == null ? null : Session.GetClassInfo(ObjectType);

        public CriteriaOperator Criteria
        {
            get => _criteria;
            // New criteria reload the collection: bound controls are told (ListChanged, Reset).
            set { _criteria = value; _items = null; Changed(); }
        }

        /// <summary>A filter applied to the loaded objects.</summary>
        public CriteriaOperator Filter
        {
            get => _filter;
            set { _filter = value; Changed(); }
        }

        /// <summary>
        /// Read only while the collection loads: changing it afterwards re-sorts nothing until
        /// Reload or new criteria, unlike XPO, which re-sorts a loaded collection.
        /// </summary>
        public SortingCollection Sorting { get; set; } = new SortingCollection();
        public int TopReturnedObjects { get; set; }
        public int SkipReturnedObjects { get; set; }
        public bool LoadingEnabled { get; set; } = true;
        public bool SelectDeleted { get; set; }
        public bool DeleteObjectOnRemove { get; set; }
        /// <summary>
        /// Stored only: nothing in this stub reads it, while XPO's collection uses it for the
        /// string comparisons of its client-side filtering.
        /// </summary>
        public bool CaseSensitive { get; set; }
        /// <summary>
        /// Stored only: GetItemProperties lists every property whatever this holds, while XPO's
        /// collection lists just the properties named here.
        /// </summary>
        public string DisplayableProperties { get; set; }
        public CollectionBindingBehavior BindingBehavior { get; set; } = CollectionBindingBehavior.AllowNew | CollectionBindingBehavior.AllowRemove;
        public bool IsLoaded => _items != null;
        public object Tag { get; set; }

        public event XPCollectionChangedEventHandler CollectionChanged;
        public event ListChangedEventHandler ListChanged;

        List<object> Items
        {
            get
            {
                if (_items == null && _initializing) return new List<object>();
                if (_items == null) LoadItems();
                return _items;
            }
        }

        IEnumerable<object> Visible()
        {
            IEnumerable<object> list = Items;
            if (!ReferenceEquals(_filter, null)) list = list.Where(o => CriteriaEvaluator.Fit(_filter, o));
            return list;
        }

        List<object> View => ReferenceEquals(_filter, null) ? Items : Visible().ToList();

        /// <summary>Loads the collection and tells its bound controls (ListChanged, Reset).</summary>
        public void Load()
        {
            LoadItems();
            Changed();
        }

        void LoadItems()
        {
            if (!LoadingEnabled && _owner == null)
            {
                _items = new List<object>();
                return;
            }
            IEnumerable<object> list;
            if (_owner != null)
            {
                if (_member.AssociatedMember == null)
                    throw new InvalidOperationException($"The association {_member.AssociationName} of {_member.Owner.FullName}.{_member.Name} has no other end");
                var children = _member.IsManyToMany ? _session.LoadLinked(_member, _owner) : _session.LoadChildren(_member, _owner);
                _session.NestedHolding(_owner)?.Adopt(children);
                list = children.Where(o => CriteriaEvaluator.Fit(_criteria, o));
            }
            else
            {
                if (ObjectType == null) throw new InvalidOperationException("The collection has no object type");
                IEnumerable<PersistentBase> objects = Session.GetObjectsOf(ObjectClassInfo, false);
                if (!SelectDeleted) objects = objects.Where(o => !o.IsDeletedFlag);
                list = Session.Filter(objects, _criteria);
            }
            list = Session.Sort(list, Sorting);
            if (SkipReturnedObjects > 0) list = list.Skip(SkipReturnedObjects);
            if (TopReturnedObjects > 0) list = list.Take(TopReturnedObjects);
            _items = list.ToList();
        }

        public void Reload()
        {
            _items = null;
            Changed();
        }

        void Changed() => ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));

        internal void AddInternal(object obj)
        {
            if (_items == null || _items.Contains(obj)) return;
            _items.Add(obj);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, _items.Count - 1));
        }

        bool _changing;

        /// <summary>An object whose reference now names (or no longer names) this collection's owner
        /// joins (or leaves) it as an Add or Remove would, with CollectionChanged before and after.</summary>
        internal void AddByReference(object obj)
        {
            if (_items == null || _items.Contains(obj)) return;
            if (!_changing) CollectionChanged?.Invoke(this, new XPCollectionChangedEventArgs(XPCollectionChangedType.BeforeAdd, obj));
            AddInternal(obj);
            if (!_changing) CollectionChanged?.Invoke(this, new XPCollectionChangedEventArgs(XPCollectionChangedType.AfterAdd, obj, _items.Count - 1));
        }

        internal void RemoveByReference(object obj)
        {
            if (_items == null || !_items.Contains(obj)) return;
            if (!_changing) CollectionChanged?.Invoke(this, new XPCollectionChangedEventArgs(XPCollectionChangedType.BeforeRemove, obj));
            RemoveInternal(obj);
            if (!_changing) CollectionChanged?.Invoke(this, new XPCollectionChangedEventArgs(XPCollectionChangedType.AfterRemove, obj));
        }

        internal void RemoveInternal(object obj)
        {
            if (_items == null) return;
            int i = _items.IndexOf(obj);
            if (i < 0) return;
            _items.RemoveAt(i);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, i));
        }

        public int BaseAdd(object newObject)
        {
            CollectionChanged?.Invoke(this, new XPCollectionChangedEventArgs(XPCollectionChangedType.BeforeAdd, newObject));
            if (_owner != null && newObject is PersistentBase item)
            {
                if (_member.IsManyToMany)
                {
                    if (!Items.Contains(item))
                    {
                        AddInternal(item);
                        item.FindLoadedCollection(_member.AssociatedMember.Name)?.AddInternal(_owner);
                        _owner.Session.LinkChanged(_member, _owner, item, true);
                    }
                }
                else
                {
                    var _ = Items;
                    _changing = true;
                    try { _member.AssociatedMember.SetValue(item, _owner); }
                    finally { _changing = false; }
                    AddInternal(item);
                }
            }
            else if (!Items.Contains(newObject))
            {
                AddInternal(newObject);
            }
            int index = Items.IndexOf(newObject);
            CollectionChanged?.Invoke(this, new XPCollectionChangedEventArgs(XPCollectionChangedType.AfterAdd, newObject, index));
            return index;
        }

        public bool BaseRemove(object theObject)
        {
            if (!Items.Contains(theObject)) return false;
            CollectionChanged?.Invoke(this, new XPCollectionChangedEventArgs(XPCollectionChangedType.BeforeRemove, theObject));
            if (_owner != null && theObject is PersistentBase item)
            {
                if (_member.IsManyToMany)
                {
                    RemoveInternal(item);
                    item.FindLoadedCollection(_member.AssociatedMember.Name)?.RemoveInternal(_owner);
                    if (!_owner.IsDeletedFlag || !item.IsNew) _owner.Session.LinkChanged(_member, _owner, item, false);
                }
                else
                {
                    _changing = true;
                    try { if (ReferenceEquals(_member.AssociatedMember.GetValue(item), _owner)) _member.AssociatedMember.SetValue(item, null); }
                    finally { _changing = false; }
                    RemoveInternal(item);
                }
            }
            else
            {
                RemoveInternal(theObject);
            }
            if (DeleteObjectOnRemove && theObject is PersistentBase pb && !pb.IsDeletedFlag) pb.Session.Delete(pb);
            CollectionChanged?.Invoke(this, new XPCollectionChangedEventArgs(XPCollectionChangedType.AfterRemove, theObject));
            return true;
        }

        public int Count => View.Count;
        public object this[int index]
        {
            get => View[index];
            set => throw new NotSupportedException();
        }

        public IEnumerator GetEnumerator() => View.ToList().GetEnumerator();

        public int Add(object value) => BaseAdd(value);
        public void Remove(object value) => BaseRemove(value);
        public bool Contains(object value) => View.Contains(value);
        public int IndexOf(object value) => View.IndexOf(value);
        public void AddRange(ICollection objects)
        {
            foreach (var o in objects) BaseAdd(o);
        }

        public void Clear()
        {
            foreach (var o in Items.ToList()) BaseRemove(o);
        }
        public void Insert(int index, object value) => BaseAdd(value);
        public void RemoveAt(int index) => BaseRemove(this[index]);
        public bool IsReadOnly => false;
        public bool IsFixedSize => false;
        public object SyncRoot => this;
        public bool IsSynchronized => false;
        public void CopyTo(Array array, int index) => ((ICollection)View).CopyTo(array, index);

        // IBindingList
        public bool AllowNew => (BindingBehavior & CollectionBindingBehavior.AllowNew) != 0;
        public bool AllowEdit { get; set; } = true;
        public bool AllowRemove => (BindingBehavior & CollectionBindingBehavior.AllowRemove) != 0;
        public bool SupportsChangeNotification => true;
        public bool SupportsSearching => false;
        public bool SupportsSorting => false;
        public bool IsSorted => Sorting.Count > 0;
        public PropertyDescriptor SortProperty => null;
        public ListSortDirection SortDirection => ListSortDirection.Ascending;
        public object AddNew()
        {
            var obj = ObjectClassInfo.CreateNewObject(Session);
            BaseAdd(obj);
            return obj;
        }
        public void AddIndex(PropertyDescriptor property) { }
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) { }
        public int Find(PropertyDescriptor property, object key) => -1;
        public void RemoveIndex(PropertyDescriptor property) { }
        public void RemoveSort() { }

        // ITypedList
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            if (ObjectType == null) return new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            // As XPO lists them: each member, and for a reference "member!" (the referenced object, which a
            // lookup bound to the list edits) and "member!Key" (its key).
            var props = TypeDescriptor.GetProperties(ObjectType).Cast<PropertyDescriptor>().ToList();
            foreach (var p in props.Where(p => typeof(PersistentBase).IsAssignableFrom(p.PropertyType)).ToList())
            {
                props.Add(new ReferencePropertyDescriptor(p, false));
                props.Add(new ReferencePropertyDescriptor(p, true));
            }
            return new PropertyDescriptorCollection(props.ToArray());
        }
        public string GetListName(PropertyDescriptor[] listAccessors) => ObjectType?.Name ?? "";

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public class XPCollection : XPBaseCollection
    {
        public XPCollection() { }
        public XPCollection(IContainer container) { container?.Add(this); }
        public XPCollection(Session session, Type objType) : base(session, objType) { }
        public XPCollection(Session session, Type objType, CriteriaOperator criteria, params SortProperty[] sortProperties) : base(session, objType)
        {
            Criteria = criteria;
            if (sortProperties != null) Sorting.AddRange(sortProperties);
        }
        public XPCollection(Type objType) : base(null, objType) { }
        public XPCollection(Type objType, CriteriaOperator criteria, params SortProperty[] sortProperties) : this(null, objType, criteria, sortProperties) { }
        internal XPCollection(Session session, PersistentBase owner, XPMemberInfo member) : base(session, owner, member) { }
    }

    public class XPCollection<T> : XPBaseCollection, IList<T>, ICollection<T>, IEnumerable<T>
    {
        public XPCollection() : base(null, typeof(T)) { }
        public XPCollection(Session session) : base(session, typeof(T)) { }
        public XPCollection(Session session, CriteriaOperator criteria, params SortProperty[] sortProperties) : base(session, typeof(T))
        {
            Criteria = criteria;
            if (sortProperties != null) Sorting.AddRange(sortProperties);
        }
        public XPCollection(Session session, bool loadingEnabled) : base(session, typeof(T)) { LoadingEnabled = loadingEnabled; }
        public XPCollection(Session session, IEnumerable<T> originalCollection) : base(session, typeof(T))
        {
            LoadingEnabled = false;
            foreach (var o in originalCollection) BaseAdd(o);
        }
        public XPCollection(CriteriaOperator criteria, params SortProperty[] sortProperties) : this(null, criteria, sortProperties) { }
        internal XPCollection(Session session, PersistentBase owner, XPMemberInfo member) : base(session, owner, member) { }

        public new T this[int index]
        {
            get => (T)base[index];
            set => throw new NotSupportedException();
        }

        public void Add(T newObject) => BaseAdd(newObject);
        public bool Remove(T theObject) => BaseRemove(theObject);
        public bool Contains(T item) => base.Contains(item);
        public int IndexOf(T item) => base.IndexOf(item);
        public void Insert(int index, T item) => BaseAdd(item);
        public void CopyTo(T[] array, int arrayIndex)
        {
            foreach (var o in this) array[arrayIndex++] = o;
        }
        public void AddRange(IEnumerable<T> items)
        {
            foreach (var o in items) BaseAdd(o);
        }

        public new IEnumerator<T> GetEnumerator()
        {
            var e = base.GetEnumerator();
            while (e.MoveNext()) yield return (T)e.Current;
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A binding source over a class's objects: here a plain list loaded at once.</summary>
    public class XPServerCollectionSource : Component, IListSource, ISupportInitialize
    {
        XPCollection _list;

        public XPServerCollectionSource() { }
        public XPServerCollectionSource(IContainer container) { container?.Add(this); }
        public XPServerCollectionSource(Session session, Type objectType) : this(session, objectType, null) { }
        public XPServerCollectionSource(Session session, Type objectType, CriteriaOperator fixedCriteria)
        {
            Session = session;
            ObjectType = objectType;
            FixedFilterCriteria = fixedCriteria;
        }
        public XPServerCollectionSource(Session session, XPClassInfo objectClassInfo) : this(session, objectClassInfo.ClassType) { }

        Session _session;
        Type _objectType;
        CriteriaOperator _fixed;

        public Session Session { get => _session; set { _session = value; _list = null; } }
        public Type ObjectType { get => _objectType; set { _objectType = value; _list = null; } }
        // New criteria and Reload reload the list the grid holds, which tells it (ListChanged, Reset).
        public CriteriaOperator FixedFilterCriteria { get => _fixed; set { _fixed = value; if (_list != null) _list.Criteria = value; } }
        public string FixedFilterString
        {
            get => CriteriaOperator.ToString(_fixed);
            set => FixedFilterCriteria = CriteriaOperator.Parse(value);
        }
        public string DefaultSorting { get; set; }
        /// <summary>
        /// DisplayableProperties, AllowEdit, AllowNew, AllowRemove and TrackChanges are stored only
        /// and GetList ignores them, while XPO's source uses them to choose the listed columns,
        /// what a bound grid may edit, add and remove, and whether it follows changes made through
        /// sessions.
        /// </summary>
        public string DisplayableProperties { get; set; }
        public bool AllowEdit { get; set; }
        public bool AllowNew { get; set; }
        public bool AllowRemove { get; set; }
        public bool TrackChanges { get; set; }

        public bool ContainsListCollection => false;

        /// <summary>Asked for the session when none was set.</summary>
        public event ResolveSessionEventHandler ResolveSession;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public IList GetList()
        {
            if (_session == null && ResolveSession != null)
            {
                var e = new ResolveSessionEventArgs();
                ResolveSession(this, e);
                _session = e.Session?.Session;
            }
            if (_list == null && _session != null && _objectType != null)
            {
                _list = new XPCollection(_session, _objectType, _fixed, ParseSorting(DefaultSorting));
            }
            return (IList)_list ?? new ArrayList();
        }

        public void Reload() => _list?.Reload();

        internal static SortProperty[] ParseSorting(string sorting)
        {
            if (string.IsNullOrWhiteSpace(sorting)) return new SortProperty[0];
            return sorting.Split(';', ',').Where(s => s.Trim().Length > 0).Select(s =>
            {
                var parts = s.Trim().Split(' ');
                var desc = parts.Length > 1 && parts[1].StartsWith("desc", StringComparison.OrdinalIgnoreCase);
                return new SortProperty(parts[0].Trim('[', ']'), desc ? SortingDirection.Descending : SortingDirection.Ascending);
            }).ToArray();
        }
    }

    public class ResolveSessionEventArgs : EventArgs
    {
        public Helpers.ISessionProvider Session { get; set; }
        public object Tag { get; set; }
    }

    public delegate void ResolveSessionEventHandler(object sender, ResolveSessionEventArgs e);

    /// <summary>An instant-feedback source: here a plain list from the session that ResolveSession hands in.</summary>
    public class XPInstantFeedbackSource : Component, IListSource
    {
        IList _list;

        public XPInstantFeedbackSource() { }
        public XPInstantFeedbackSource(IContainer container) { container?.Add(this); }
        public XPInstantFeedbackSource(Type objectType) { ObjectType = objectType; }
        public XPInstantFeedbackSource(Type objectType, string displayableProperties, CriteriaOperator fixedCriteria)
        {
            ObjectType = objectType;
            DisplayableProperties = displayableProperties;
            FixedFilterCriteria = fixedCriteria;
        }

        public Type ObjectType { get; set; }
        public CriteriaOperator FixedFilterCriteria { get; set; }
        public string FixedFilterString
        {
            get => CriteriaOperator.ToString(FixedFilterCriteria);
            set => FixedFilterCriteria = CriteriaOperator.Parse(value);
        }
        public string DefaultSorting { get; set; }
        public string DisplayableProperties { get; set; }

        public event EventHandler<ResolveSessionEventArgs> ResolveSession;
        /// <summary>
        /// Never raised in this stub, while XPO's source raises it when it is done with a session
        /// that ResolveSession handed in, so that handlers can dispose of it.
        /// </summary>
        public event EventHandler<ResolveSessionEventArgs> DismissSession;

        public bool ContainsListCollection => false;

        public IList GetList()
        {
            if (_list != null) return _list;
            var e = new ResolveSessionEventArgs();
            // Raised on the calling thread, and the list then loads at once, while XPO's
            // instant-feedback source resolves its session and loads in the background, showing
            // rows as they arrive.
            ResolveSession?.Invoke(this, e);
            var session = e.Session?.Session;
            if (session == null || ObjectType == null) return new ArrayList();
            _list = new XPCollection(session, ObjectType, FixedFilterCriteria, XPServerCollectionSource.ParseSorting(DefaultSorting));
            return _list;
        }

        /// <summary>
        /// Only drops the cached list: no bound control is told, and the next GetList call rebuilds
        /// it, while XPO's Refresh reloads the data into the bound grid.
        /// </summary>
        public void Refresh() => _list = null;
    }

    /// <summary>A binding source over a list of persistent objects.</summary>
    public class XPBindingSource : System.Windows.Forms.BindingSource
    {
        public XPBindingSource() { }
        public XPBindingSource(IContainer container) : base(container) { }
        public Type ObjectType { get; set; }
        public Session Session { get; set; }
    }
}

namespace DevExpress.Xpo.Helpers
{
    using System.Collections;

    public interface ISessionProvider
    {
        Session Session { get; }
    }

    public delegate void AsyncLoadObjectsCallback(ICollection[] result, Exception ex);
}

namespace DevExpress.Xpo
{
    /// <summary>
    /// Mono's WinForms binding looks a bound member up among the current item's own properties, where .NET
    /// asks the list; so an object describes the "member!" and "member!Key" columns its collection lists
    /// (only an object, not its type, whose members are the stored ones).
    /// </summary>
    internal class ReferenceColumnsProvider : TypeDescriptionProvider
    {
        public ReferenceColumnsProvider(TypeDescriptionProvider parent) : base(parent) { }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            var descriptor = base.GetTypeDescriptor(objectType, instance);
            return instance == null ? descriptor : new Descriptor(descriptor);
        }

        class Descriptor : CustomTypeDescriptor
        {
            public Descriptor(ICustomTypeDescriptor parent) : base(parent) { }

            public override PropertyDescriptorCollection GetProperties() => WithReferences(base.GetProperties());

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) => WithReferences(base.GetProperties(attributes));

            static PropertyDescriptorCollection WithReferences(PropertyDescriptorCollection members)
            {
                var props = members.Cast<PropertyDescriptor>().ToList();
                foreach (var p in props.Where(p => typeof(PersistentBase).IsAssignableFrom(p.PropertyType)).ToList())
                {
                    props.Add(new ReferencePropertyDescriptor(p, false));
                    props.Add(new ReferencePropertyDescriptor(p, true));
                }
                return new PropertyDescriptorCollection(props.ToArray());
            }
        }
    }

    /// <summary>A list's "member!" (the referenced object) or "member!Key" (its key) column of a reference member.</summary>
    internal class ReferencePropertyDescriptor : PropertyDescriptor
    {
        readonly PropertyDescriptor member;
        readonly bool key;

        public ReferencePropertyDescriptor(PropertyDescriptor member, bool key) : base(member.Name + (key ? "!Key" : "!"), null)
        {
            this.member = member;
            this.key = key;
        }

        public override Type ComponentType => member.ComponentType;
        public override bool IsReadOnly => member.IsReadOnly;
        public override Type PropertyType => key ? typeof(object) : member.PropertyType;
        public override bool CanResetValue(object component) => false;
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) => false;

        public override object GetValue(object component)
        {
            var value = member.GetValue(component) as PersistentBase;
            return key ? value?.ClassInfo.KeyProperty?.GetValue(value) : value;
        }

        public override void SetValue(object component, object value)
        {
            if (value == DBNull.Value) value = null;
            if (key && value != null && component is PersistentBase owner)
                value = owner.Session.GetObjectByKey(member.PropertyType, value);
            member.SetValue(component, value);
        }
    }
}
