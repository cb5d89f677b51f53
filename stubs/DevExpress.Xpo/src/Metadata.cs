// Stand-in for DevExpress XPO: class and member metadata, read by reflection from the mapping attributes.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo.Metadata
{
    public abstract class ValueConverter
    {
        public abstract Type StorageType { get; }
        public abstract object ConvertToStorageType(object value);
        public abstract object ConvertFromStorageType(object value);
    }

    /// <summary>Stores an image as PNG bytes.</summary>
    public class ImageValueConverter : ValueConverter
    {
        public override Type StorageType => typeof(byte[]);

        public override object ConvertToStorageType(object value)
        {
            if (value is not Image image) return null;
            using (var ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public override object ConvertFromStorageType(object value)
        {
            if (value is not byte[] bytes || bytes.Length == 0) return null;
            return Image.FromStream(new MemoryStream(bytes));
        }
    }

    public class XPDictionary
    {
        readonly List<XPClassInfo> _classes = new List<XPClassInfo>();

        public ICollection Classes { get { lock (_classes) return _classes.ToArray(); } }

        public XPClassInfo GetClassInfo(Type classType)
        {
            // Class info comes from one static cache that every dictionary shares, so all
            // dictionaries return the same XPClassInfo object for a type, and registering it here
            // does not make it belong to this dictionary; in XPO each dictionary builds and holds
            // its own class infos.
            var ci = XPClassInfo.Get(classType);
            Register(ci);
            return ci;
        }

        public XPClassInfo GetClassInfo(object theObject) => GetClassInfo(theObject.GetType());

        public XPClassInfo QueryClassInfo(Type classType) => typeof(PersistentBase).IsAssignableFrom(classType) ? GetClassInfo(classType) : null;

        internal void Register(XPClassInfo ci)
        {
            lock (_classes)
            {
                if (!_classes.Contains(ci)) _classes.Add(ci);
            }
        }

        internal XPClassInfo[] PersistentClasses()
        {
            lock (_classes) return _classes.Where(c => c.IsPersistent).ToArray();
        }

        /// <summary>Registers the persistent classes of the assemblies and returns their tables.</summary>
        public DBTable[] GetDataStoreSchema(params Assembly[] assemblies)
        {
            var types = assemblies.SelectMany(a =>
            {
                try { return a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
            });
            return GetDataStoreSchema(types.ToArray());
        }

        public DBTable[] GetDataStoreSchema(params Type[] types)
        {
            var tables = new List<DBTable>();
            foreach (var t in types)
            {
                if (!t.IsClass || t.IsGenericTypeDefinition || !typeof(PersistentBase).IsAssignableFrom(t) || t.Assembly == typeof(PersistentBase).Assembly)
                    continue;
                var ci = GetClassInfo(t);
                if (ci.IsPersistent) tables.AddRange(ci.GetTables());
            }
            return tables.ToArray();
        }
    }

    public class ReflectionDictionary : XPDictionary
    {
    }

    public class XPClassInfo
    {
        static readonly ConcurrentDictionary<Type, XPClassInfo> Cache = new ConcurrentDictionary<Type, XPClassInfo>();
        // Only classes whose Build has finished: another thread never reads members still being added.
        static readonly ConcurrentDictionary<Type, XPClassInfo> Built = new ConcurrentDictionary<Type, XPClassInfo>();

        readonly List<XPMemberInfo> _members = new List<XPMemberInfo>();
        readonly Dictionary<string, XPMemberInfo> _byName = new Dictionary<string, XPMemberInfo>(StringComparer.OrdinalIgnoreCase);
        ConstructorInfo _ctor;

        internal static XPClassInfo Get(Type type)
        {
            if (Built.TryGetValue(type, out var ci)) return ci;
            lock (Cache)
            {
                if (Cache.TryGetValue(type, out ci)) return ci;
                ci = new XPClassInfo(type);
                Cache[type] = ci;
                ci.Build();
                Built[type] = ci;
                return ci;
            }
        }

        XPClassInfo(Type type)
        {
            ClassType = type;
        }

        public Type ClassType { get; }
        public string FullName => ClassType.FullName;
        public string TableName { get; private set; }
        public bool IsPersistent { get; private set; }
        public XPMemberInfo KeyProperty { get; private set; }
        public XPMemberInfo OptimisticLockField { get; private set; }
        public IList<XPMemberInfo> Members => _members;
        public IEnumerable<XPMemberInfo> PersistentProperties => _members.Where(m => m.IsPersistent);
        public IEnumerable<XPMemberInfo> CollectionProperties => _members.Where(m => m.IsAssociationList);
        public XPClassInfo BaseClass => ClassType.BaseType != null && typeof(PersistentBase).IsAssignableFrom(ClassType.BaseType) ? Get(ClassType.BaseType) : null;

        /// <summary>Columns read with the row (key, lock field and the members that are not delayed).</summary>
        internal XPMemberInfo[] LoadColumns { get; private set; }

        public XPMemberInfo FindMember(string memberName)
        {
            if (memberName == null) return null;
            _byName.TryGetValue(memberName, out var m);
            return m;
        }

        public XPMemberInfo GetMember(string memberName) =>
            FindMember(memberName) ?? throw new Exceptions.PropertyMissingException(FullName, memberName);

        public bool IsAssignableTo(XPClassInfo other) => other.ClassType.IsAssignableFrom(ClassType);

        public object CreateNewObject(Session session) => CreateObject(session);

        internal object CreateObject(Session session)
        {
            if (_ctor == null)
            {
                _ctor = ClassType.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsAssignableFrom(session.GetType()))
                    .OrderBy(c => c.GetParameters()[0].ParameterType == typeof(Session) ? 0 : 1)
                    .FirstOrDefault()
                    ?? throw new InvalidOperationException($"{FullName} has no constructor taking a Session");
            }
            try
            {
                return _ctor.Invoke(new object[] { session });
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                throw e.InnerException;
            }
        }

        public override string ToString() => FullName;

        void Build()
        {
            IsPersistent = !ClassType.IsAbstract && !ClassType.IsDefined(typeof(NonPersistentAttribute), false)
                && ClassType.Assembly != typeof(PersistentBase).Assembly;
            var tableAttr = ClassType.GetCustomAttribute<PersistentAttribute>(false);
            TableName = tableAttr?.MapTo ?? ClassType.Name;

            // Members from the topmost class down, so that the key and base members come first.
            var chain = new List<Type>();
            for (var t = ClassType; t != null && t != typeof(object); t = t.BaseType) chain.Insert(0, t);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            foreach (var t in chain)
            {
                bool stubType = t.Assembly == typeof(PersistentBase).Assembly;
                foreach (var p in t.GetProperties(flags))
                {
                    if (p.GetIndexParameters().Length > 0 || p.GetMethod == null) continue;
                    if (stubType && !p.IsDefined(typeof(PersistentAttribute), true)) continue;
                    if ((p.GetMethod.IsPrivate || p.GetMethod.IsAssembly) && !p.IsDefined(typeof(PersistentAttribute), true)) continue;
                    if (p.GetMethod.IsVirtual && p.GetMethod.GetBaseDefinition() != p.GetMethod) continue; // an override: the base declares it
                    AddMember(new XPMemberInfo(this, p));
                }
                foreach (var f in t.GetFields(flags))
                {
                    if (f.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false)) continue;
                    bool persistentAttr = f.IsDefined(typeof(PersistentAttribute), true) || f.IsDefined(typeof(KeyAttribute), true);
                    if (!persistentAttr && (!f.IsPublic || stubType || f.IsInitOnly)) continue;
                    AddMember(new XPMemberInfo(this, f));
                }
            }

            KeyProperty = _members.FirstOrDefault(m => m.IsKey);
            var locking = ClassType.GetCustomAttribute<OptimisticLockingAttribute>(true) ?? new OptimisticLockingAttribute(true);
            if (locking.Enabled && IsPersistent && KeyProperty != null)
            {
                OptimisticLockField = FindMember(locking.FieldName);
                if (OptimisticLockField == null)
                {
                    OptimisticLockField = XPMemberInfo.LockField(this, locking.FieldName);
                    AddMember(OptimisticLockField);
                }
            }
        }

        internal void Finish()
        {
            if (LoadColumns != null) return;
            var cols = new List<XPMemberInfo>();
            if (KeyProperty != null) cols.Add(KeyProperty);
            if (OptimisticLockField != null && !cols.Contains(OptimisticLockField)) cols.Add(OptimisticLockField);
            foreach (var m in _members)
                if (m.IsPersistent && !m.IsDelayed && !cols.Contains(m)) cols.Add(m);
            LoadColumns = cols.ToArray();
        }

        void AddMember(XPMemberInfo m)
        {
            if (_byName.ContainsKey(m.Name)) return;
            _members.Add(m);
            _byName[m.Name] = m;
        }

        /// <summary>The tables this class needs: its own and the intermediate tables of its many-to-many associations.</summary>
        internal IEnumerable<DBTable> GetTables()
        {
            Finish();
            var table = new DBTable(TableName);
            foreach (var m in _members.Where(m => m.IsPersistent))
            {
                if (table.Columns.Any(c => string.Equals(c.Name, m.MappingField, StringComparison.OrdinalIgnoreCase))) continue;
                var col = new DBColumn(m.MappingField, m.IsKey, m.DbTypeName, m.StorageType)
                {
                    IsIdentity = m.IsKey && m.IsAutoGenerate && IsIntegral(m.StorageType)
                };
                table.Columns.Add(col);
                if (m.IsKey) table.PrimaryKey = new DBPrimaryKey(new[] { m.MappingField });
            }
            yield return table;
            foreach (var m in _members.Where(m => m.IsManyToMany && m.CollectionElementType.KeyProperty != null && m.AssociatedMember.CollectionElementType?.KeyProperty != null))
            {
                var other = m.AssociatedMember;
                var t = new DBTable(m.IntermediateTableName);
                t.Columns.Add(new DBColumn("OID", true, "INTEGER", typeof(int)) { IsIdentity = true });
                t.PrimaryKey = new DBPrimaryKey(new[] { "OID" });
                t.Columns.Add(new DBColumn(m.Name, false, null, m.CollectionElementType.KeyProperty.StorageType));
                t.Columns.Add(new DBColumn(other.Name, false, null, other.CollectionElementType.KeyProperty.StorageType));
                t.Columns.Add(new DBColumn("OptimisticLockField", false, "INTEGER", typeof(int)));
                yield return t;
            }
        }

        internal static bool IsIntegral(Type t) => t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte);
    }

    public class XPMemberInfo
    {
        readonly PropertyInfo _property;
        readonly FieldInfo _field;
        readonly AssociationAttribute _association;
        XPMemberInfo _associated;
        bool _associatedResolved;

        internal XPMemberInfo(XPClassInfo owner, PropertyInfo p) : this(owner, (MemberInfo)p, p.PropertyType)
        {
            _property = p;
            bool settable = p.SetMethod != null;
            bool persistentAttr = p.IsDefined(typeof(PersistentAttribute), true);
            IsReadOnly = !settable;
            Init(persistentAttr || (settable && p.SetMethod.IsPublic && p.GetMethod.IsPublic));
        }

        internal XPMemberInfo(XPClassInfo owner, FieldInfo f) : this(owner, (MemberInfo)f, f.FieldType)
        {
            _field = f;
            Init(true);
        }

        XPMemberInfo(XPClassInfo owner, MemberInfo member, Type type)
        {
            Owner = owner;
            Name = member.Name;
            MemberType = type;
            Attributes = member.GetCustomAttributes(true).Cast<Attribute>().ToArray();
            _association = Attr<AssociationAttribute>();
        }

        XPMemberInfo(XPClassInfo owner, string name)
        {
            Owner = owner;
            Name = name;
            MappingField = name;
            MemberType = typeof(int);
            StorageType = typeof(int);
            Attributes = new Attribute[0];
            IsPersistent = true;
            IsLockField = true;
        }

        internal static XPMemberInfo LockField(XPClassInfo owner, string name) => new XPMemberInfo(owner, name);

        void Init(bool candidate)
        {
            var persistent = Attr<PersistentAttribute>();
            var key = Attr<KeyAttribute>();
            var alias = Attr<PersistentAliasAttribute>();
            var converterAttr = Attr<ValueConverterAttribute>();
            Converter = converterAttr?.Converter;
            AliasExpression = alias?.AliasExpression;
            IsDelayed = Attr<DelayedAttribute>() != null;
            IsAggregated = Attr<AggregatedAttribute>() != null;
            IsFetchOnly = Attr<FetchOnlyAttribute>() != null;
            Size = Attr<SizeAttribute>()?.Size ?? SizeAttribute.DefaultStringMappingFieldSize;
            DbTypeName = Attr<DbTypeAttribute>()?.DbColumnTypeName;
            MappingField = persistent?.MapTo ?? Name;

            if (typeof(XPBaseCollection).IsAssignableFrom(MemberType) || (_association != null && IsGenericList(MemberType)))
            {
                IsAssociationList = _association != null;
                return;
            }
            if (alias != null || Attr<NonPersistentAttribute>() != null || !candidate) return;

            StorageType = Converter?.StorageType ?? MemberType;
            var st = Nullable.GetUnderlyingType(StorageType) ?? StorageType;
            if (typeof(PersistentBase).IsAssignableFrom(st))
            {
                IsReference = true;
            }
            else if (!IsSimpleType(st))
            {
                return;
            }
            IsPersistent = true;
            IsKey = key != null;
            IsAutoGenerate = key?.AutoGenerate ?? false;
        }

        static bool IsGenericList(Type t) =>
            t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(IList<>) || t.GetGenericTypeDefinition() == typeof(ICollection<>) || t.GetGenericTypeDefinition() == typeof(IEnumerable<>));

        internal static bool IsSimpleType(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(Guid) || t == typeof(byte[]) || t == typeof(TimeSpan) || t == typeof(DateTimeOffset);
        }

        T Attr<T>() where T : Attribute => Attributes.OfType<T>().FirstOrDefault();

        public XPClassInfo Owner { get; }
        public string Name { get; }
        public string MappingField { get; private set; }
        public Type MemberType { get; }
        public Attribute[] Attributes { get; }
        public bool IsPersistent { get; private set; }
        public bool IsKey { get; private set; }
        public bool IsAutoGenerate { get; private set; }
        public bool IsDelayed { get; private set; }
        public bool IsAggregated { get; private set; }
        public bool IsFetchOnly { get; private set; }
        public bool IsReadOnly { get; private set; }
        public bool IsLockField { get; }
        public bool IsReference { get; private set; }
        public bool IsAssociationList { get; private set; }
        public bool IsAssociation => _association != null;
        public bool IsAliased => AliasExpression != null;
        public string AliasExpression { get; private set; }
        public ValueConverter Converter { get; private set; }
        public int MappingFieldSize => Size;
        internal int Size { get; private set; }
        internal string DbTypeName { get; private set; }
        public string AssociationName => _association?.Name;
        public bool IsCollection => IsAssociationList;

        /// <summary>The type kept in the column: the key type for a reference, the converter's type, or the member type.</summary>
        public Type StorageType
        {
            get => IsReference ? ReferenceType.KeyProperty?.StorageType ?? typeof(int) : _storageType;
            private set => _storageType = value;
        }
        Type _storageType;

        public XPClassInfo ReferenceType => IsReference ? XPClassInfo.Get(Nullable.GetUnderlyingType(MemberType) ?? MemberType) : null;

        public XPClassInfo CollectionElementType
        {
            get
            {
                if (!IsAssociationList) return null;
                var t = MemberType.IsGenericType ? MemberType.GetGenericArguments()[0] : _association.ElementType;
                return t == null ? null : XPClassInfo.Get(t);
            }
        }

        /// <summary>The member at the other end of the association.</summary>
        public XPMemberInfo AssociatedMember
        {
            get
            {
                if (_associatedResolved) return _associated;
                if (_association != null)
                {
                    var other = IsAssociationList ? CollectionElementType : ReferenceType;
                    _associated = other?.Members.FirstOrDefault(m => m != this && m.AssociationName == AssociationName
                        && (m.IsAssociationList || m.IsReference) && (IsAssociationList || m.IsAssociationList));
                }
                _associatedResolved = true;
                return _associated;
            }
        }

        public bool IsManyToMany => IsAssociationList && AssociatedMember != null && AssociatedMember.IsAssociationList;

        public string IntermediateTableName => AssociationName;

        public object GetValue(object theObject)
        {
            if (IsLockField) return ((PersistentBase)theObject).LockValue;
            if (_property != null) return _property.GetValue(theObject);
            return _field.GetValue(theObject);
        }

        public void SetValue(object theObject, object value)
        {
            if (IsLockField)
            {
                ((PersistentBase)theObject).LockValue = value;
                return;
            }
            if (_property != null)
            {
                if (_property.SetMethod == null) return;
                try
                {
                    _property.SetValue(theObject, value);
                }
                catch (TargetInvocationException e) when (e.InnerException != null)
                {
                    throw e.InnerException;
                }
            }
            else
            {
                _field.SetValue(theObject, value);
            }
        }

        public override string ToString() => Name;
    }
}
