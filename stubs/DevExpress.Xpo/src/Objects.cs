// Stand-in for DevExpress XPO: the persistent object bases (PersistentBase, XPBaseObject, XPLiteObject, XPObject) with change tracking.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public enum ObjectChangeReason
    {
        Reset,
        PropertyChanged,
        BeginEdit,
        EndEdit,
        CancelEdit,
        BeginInit,
        EndInit,
        Delete,
        Save
    }

    public class ObjectChangeEventArgs : EventArgs
    {
        public ObjectChangeEventArgs(Session session, object theObject, ObjectChangeReason reason, string propertyName, object oldValue, object newValue)
        {
            Session = session;
            Object = theObject;
            Reason = reason;
            PropertyName = propertyName;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public ObjectChangeEventArgs(Session session, object theObject, ObjectChangeReason reason)
            : this(session, theObject, reason, null, null, null) { }

        public Session Session { get; }
        public object Object { get; }
        public ObjectChangeReason Reason { get; }
        public string PropertyName { get; }
        public object OldValue { get; }
        public object NewValue { get; }
    }

    public delegate void ObjectChangeEventHandler(object sender, ObjectChangeEventArgs e);

    public interface IXPSimpleObject
    {
        Session Session { get; }
        XPClassInfo ClassInfo { get; }
    }

    public interface IXPObject : IXPSimpleObject
    {
    }

    /// <summary>The base of every persistent object: it belongs to one session and tells it of its changes.</summary>
    public abstract class PersistentBase : IXPObject, INotifyPropertyChanged
    {
        [ThreadStatic] internal static bool CreatingLoadedObject;

        static PersistentBase()
        {
            TypeDescriptor.AddProvider(new ReferenceColumnsProvider(TypeDescriptor.GetProvider(typeof(PersistentBase))), typeof(PersistentBase));
        }

        Session _session;
        int _loading;
        Dictionary<string, object> _values;
        internal Dictionary<string, object> DelayedValues;
        internal Dictionary<string, XPBaseCollection> Collections;
        internal bool IsNew = true;
        internal bool IsDeletedFlag;
        internal object LockValue;

        protected PersistentBase(Session session)
        {
            _session = session ?? XpoDefault.Session;
            if (CreatingLoadedObject)
            {
                CreatingLoadedObject = false;
                IsNew = false;
                _loading = 1; // ended by the session once the row's values are set
                return;
            }
            _session.RegisterNewObject(this);
            AfterConstruction();
        }

        protected PersistentBase() : this(XpoDefault.Session) { }

        [Browsable(false)]
        public Session Session => _session;

        internal void SetSession(Session session) => _session = session;

        [Browsable(false)]
        public XPClassInfo ClassInfo => XPClassInfo.Get(GetType());

        [Browsable(false)]
        public bool IsLoading => _loading > 0;

        [Browsable(false)]
        public bool IsDeleted => IsDeletedFlag;

        [Browsable(false)]
        public bool IsSaving { get; internal set; }

        [Browsable(false)]
        public object This => this;

        internal void BeginLoading() => _loading++;
        internal void EndLoading() => _loading--;

        public event ObjectChangeEventHandler Changed;
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void AfterConstruction() { }
        protected virtual void OnSaving() { }
        protected virtual void OnSaved() { }
        protected virtual void OnDeleting() { }
        protected virtual void OnDeleted() { }
        protected virtual void OnLoading() { }
        protected virtual void OnLoaded() { }

        internal void CallOnSaving() => OnSaving();
        internal void CallOnSaved() => OnSaved();
        internal void CallOnDeleting() => OnDeleting();
        internal void CallOnDeleted() => OnDeleted();
        internal void CallOnLoading() => OnLoading();
        internal void CallOnLoaded() => OnLoaded();

        /// <summary>Tells the listeners and the session that a member changed.</summary>
        protected virtual void OnChanged(string propertyName, object oldValue, object newValue)
        {
            if (IsLoading) return;
            RaiseChanged(new ObjectChangeEventArgs(_session, this, ObjectChangeReason.PropertyChanged, propertyName, oldValue, newValue));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            _session.OnObjectChanged(this, propertyName, oldValue);
        }

        protected void OnChanged(string propertyName) => OnChanged(propertyName, null, null);
        protected void RaisePropertyChangedEvent(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        protected void OnChanged() => RaiseChanged(new ObjectChangeEventArgs(_session, this, ObjectChangeReason.Reset));

        internal void RaiseChanged(ObjectChangeEventArgs e) => Changed?.Invoke(this, e);

        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (typeof(T).IsValueType || typeof(T) == typeof(string) ? Equals(propertyValueHolder, newValue) : ReferenceEquals(propertyValueHolder, newValue))
                return false;
            var old = propertyValueHolder;
            propertyValueHolder = newValue;
            AfterPropertySet(propertyName, old, newValue);
            return true;
        }

        protected bool SetPropertyValue<T>(string propertyName, T newValue)
        {
            if (_values == null) _values = new Dictionary<string, object>();
            _values.TryGetValue(propertyName, out var old);
            if (Equals(old, newValue) && (old != null || _values.ContainsKey(propertyName))) return false;
            _values[propertyName] = newValue;
            AfterPropertySet(propertyName, old, newValue);
            return true;
        }

        protected bool SetPropertyValue(string propertyName, object newValue) => SetPropertyValue<object>(propertyName, newValue);

        protected object GetPropertyValue(string propertyName)
        {
            if (_values != null && _values.TryGetValue(propertyName, out var v)) return v;
            return null;
        }

        protected T GetPropertyValue<T>(string propertyName)
        {
            var v = GetPropertyValue(propertyName);
            return v == null ? default(T) : (T)v;
        }

        void AfterPropertySet(string propertyName, object old, object newValue)
        {
            var member = ClassInfo.FindMember(propertyName);
            if (member != null && member.IsReference && member.AssociatedMember != null)
                _session.ReferenceChanged(this, member, old as PersistentBase, newValue as PersistentBase);
            OnChanged(propertyName, old, newValue);
        }

        protected T GetDelayedPropertyValue<T>(string propertyName)
        {
            if (DelayedValues == null) DelayedValues = new Dictionary<string, object>();
            if (!DelayedValues.TryGetValue(propertyName, out var v))
            {
                v = IsNew ? null : _session.LoadDelayedValue(this, ClassInfo.GetMember(propertyName));
                DelayedValues[propertyName] = v;
            }
            return v == null ? default(T) : (T)v;
        }

        protected bool SetDelayedPropertyValue<T>(string propertyName, T value)
        {
            if (DelayedValues == null) DelayedValues = new Dictionary<string, object>();
            object old = null;
            if (!IsLoading) old = GetDelayedPropertyValue<T>(propertyName);
            if (!IsLoading && Equals(old, value) && DelayedValues.ContainsKey(propertyName)) return false;
            DelayedValues[propertyName] = value;
            if (!IsLoading) AfterPropertySet(propertyName, old, value);
            return true;
        }

        protected XPCollection<T> GetCollection<T>([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) where T : class
        {
            if (Collections == null) Collections = new Dictionary<string, XPBaseCollection>();
            if (!Collections.TryGetValue(propertyName, out var c))
            {
                c = new XPCollection<T>(_session, this, ClassInfo.GetMember(propertyName));
                Collections[propertyName] = c;
            }
            return (XPCollection<T>)c;
        }

        /// <summary>An association list as IList&lt;T&gt; (the property's name when none is given).</summary>
        protected IList<T> GetList<T>([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) where T : class =>
            GetCollection<T>(propertyName);

        protected XPCollection GetCollection(string propertyName)
        {
            if (Collections == null) Collections = new Dictionary<string, XPBaseCollection>();
            if (!Collections.TryGetValue(propertyName, out var c))
            {
                var member = ClassInfo.GetMember(propertyName);
                c = new XPCollection(_session, this, member);
                Collections[propertyName] = c;
            }
            return (XPCollection)c;
        }

        internal XPBaseCollection FindLoadedCollection(string propertyName)
        {
            if (Collections != null && Collections.TryGetValue(propertyName, out var c)) return c;
            return null;
        }

        public virtual void Save() => _session.Save(this);

        public virtual void Delete() => _session.Delete(this);

        public virtual void Reload() => _session.Reload(this);

        /// <summary>The value of a [PersistentAlias] member, computed from its expression.</summary>
        protected object EvaluateAlias(string memberName)
        {
            var member = ClassInfo.GetMember(memberName);
            return Evaluate(CriteriaOperator.Parse(member.AliasExpression));
        }

        public object Evaluate(CriteriaOperator expression) => CriteriaEvaluator.Evaluate(expression, this);

        public object Evaluate(string expression) => Evaluate(CriteriaOperator.Parse(expression));

        public override string ToString()
        {
            var key = ClassInfo.KeyProperty;
            return key == null ? base.ToString() : $"{GetType().FullName}({key.GetValue(this)})";
        }
    }

    public class XPBaseObject : PersistentBase, IEditableObject
    {
        public XPBaseObject(Session session) : base(session) { }
        public XPBaseObject() { }

        protected virtual void BeginEdit() => RaiseChanged(new ObjectChangeEventArgs(Session, this, ObjectChangeReason.BeginEdit));
        protected virtual void EndEdit() => RaiseChanged(new ObjectChangeEventArgs(Session, this, ObjectChangeReason.EndEdit));
        /// <summary>
        /// This only raises the CancelEdit change event, and values set since BeginEdit stay as
        /// they are, whereas XPO's XPBaseObject discards changes made since the last BeginEdit.
        /// </summary>
        protected virtual void CancelEdit() => RaiseChanged(new ObjectChangeEventArgs(Session, this, ObjectChangeReason.CancelEdit));

        void IEditableObject.BeginEdit() => BeginEdit();
        void IEditableObject.EndEdit() => EndEdit();
        void IEditableObject.CancelEdit() => CancelEdit();

        public object GetMemberValue(string propertyName) => ClassInfo.GetMember(propertyName).GetValue(this);

        public void SetMemberValue(string propertyName, object newValue) => ClassInfo.GetMember(propertyName).SetValue(this, newValue);
    }

    [OptimisticLocking(false)]
    [DeferredDeletion(false)]
    public class XPLiteObject : XPBaseObject
    {
        public XPLiteObject(Session session) : base(session) { }
        public XPLiteObject() { }
    }

    public class XPCustomObject : XPBaseObject
    {
        public XPCustomObject(Session session) : base(session) { }
        public XPCustomObject() { }
    }

    public class XPObject : XPCustomObject
    {
        /// <summary>
        /// Only the Oid key is declared here; XPO's XPObject also has an ObjectType member
        /// referring to XPObjectType, so no such column is mapped in this stub.
        /// </summary>
        int _oid = -1;

        public XPObject(Session session) : base(session) { }
        public XPObject() { }

        [Persistent("OID"), Key(true)]
        public int Oid
        {
            get => _oid;
            set => SetPropertyValue(nameof(Oid), ref _oid, value);
        }
    }

    /// <summary>The table of persistent type names (kept for callers that name it).</summary>
    [NonPersistent]
    public class XPObjectType : XPLiteObject
    {
        /// <summary>
        /// The class is marked non-persistent here, so no table is built or read for it, unlike
        /// XPO, where XPObjectType is a stored table of type names.
        /// </summary>
        public XPObjectType(Session session) : base(session) { }
        public string TypeName { get; set; }
        public string AssemblyName { get; set; }
    }
}
