// Stand-in for XPO written for this project: class and member metadata read by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo.Metadata
{
    public interface IXPDictionaryProvider
    {
        XPDictionary Dictionary { get; }
    }

    public class XPDictionary
    {
        readonly Dictionary<Type, XPClassInfo> classes = new Dictionary<Type, XPClassInfo>();

        public ICollection Classes { get { lock (classes) return classes.Values.ToList(); } }

        public XPClassInfo GetClassInfo(Type type)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));
            lock (classes)
            {
                if (!classes.TryGetValue(type, out var info))
                {
                    info = new XPClassInfo(this, type);
                    classes.Add(type, info);
                    info.Build();
                }
                return info;
            }
        }

        /// <summary>Registers every persistent class of the assemblies.</summary>
        public XPClassInfo[] CollectClassInfos(params Assembly[] assemblies)
        {
            return assemblies.SelectMany(a => a.GetTypes())
                .Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && typeof(XPBaseObject).IsAssignableFrom(t) && !t.IsDefined(typeof(NonPersistentAttribute), false))
                .Select(GetClassInfo).ToArray();
        }
    }

    public class XPClassInfo
    {
        readonly List<XPMemberInfo> members = new List<XPMemberInfo>();
        ConstructorInfo constructor;

        internal XPClassInfo(XPDictionary dictionary, Type type)
        {
            Dictionary = dictionary;
            ClassType = type;
            var persistent = type.GetCustomAttribute<PersistentAttribute>(false);
            IsPersistent = typeof(XPBaseObject).IsAssignableFrom(type) && !type.IsAbstract && !type.IsDefined(typeof(NonPersistentAttribute), false);
            if (IsPersistent) Table = new DBTable(persistent?.MapTo ?? type.Name);
        }

        internal void Build()
        {
            if (!typeof(XPBaseObject).IsAssignableFrom(ClassType)) return;
            foreach (var property in ClassType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (property.GetIndexParameters().Length != 0 || members.Any(m => m.Name == property.Name)) continue;
                if (property.IsDefined(typeof(NonPersistentAttribute), true)) continue;
                var explicitPersistent = property.IsDefined(typeof(PersistentAttribute), true);
                var isPublic = property.GetGetMethod() != null && property.GetSetMethod() != null;
                if (!isPublic && !explicitPersistent) continue;
                if (property.GetGetMethod(true) == null || property.GetSetMethod(true) == null) continue;
                if (property.DeclaringType == typeof(XPBaseObject)) continue;
                members.Add(new XPMemberInfo(this, property));
            }
            var key = members.FirstOrDefault(m => m.IsKey) ?? members.FirstOrDefault(m => m.Name == "Oid" || m.Name == "ID");
            if (key != null) { key.IsKey = true; KeyProperty = key; }
            OptimisticLockField = new XPMemberInfo(this, OptimisticLockFieldNameDefault);
            members.Add(OptimisticLockField);
            constructor = ClassType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Session) }, null);
        }

        internal const string OptimisticLockFieldNameDefault = "OptimisticLockField";

        public XPDictionary Dictionary { get; }
        public Type ClassType { get; }
        public bool IsPersistent { get; }
        public DBTable Table { get; }
        internal string TableName => Table?.Name;
        public XPMemberInfo KeyProperty { get; private set; }
        public XPMemberInfo OptimisticLockField { get; private set; }
        public string OptimisticLockFieldName => OptimisticLockField?.Name;
        public string FullName => ClassType.FullName;
        public ICollection PersistentProperties => members.ToList();
        /// <summary>
        /// Returns the same list as PersistentProperties. In XPO, Members also holds non-persistent
        /// and collection members, but Build in this stub never creates those.
        /// </summary>
        public ICollection Members => members.ToList();
        internal IEnumerable<XPMemberInfo> Columns => members;
        public XPMemberInfo FindMember(string name) => members.FirstOrDefault(m => m.Name == name);
        public XPMemberInfo GetMember(string name) => FindMember(name) ?? throw new InvalidOperationException("Member '" + name + "' not found in " + ClassType.Name);
        internal XPMemberInfo FindByColumn(string column) => members.FirstOrDefault(m => string.Equals(m.MappingField, column, StringComparison.OrdinalIgnoreCase));

        internal object CreateInstance(Session session)
        {
            if (constructor == null) throw new InvalidOperationException(ClassType.Name + " has no constructor taking a Session");
            return constructor.Invoke(new object[] { session });
        }

        public override string ToString() => ClassType.Name;
    }

    public class XPMemberInfo
    {
        readonly PropertyInfo property;

        internal XPMemberInfo(XPClassInfo owner, PropertyInfo property)
        {
            Owner = owner;
            this.property = property;
            Name = property.Name;
            MemberType = property.PropertyType;
            var key = property.GetCustomAttribute<KeyAttribute>(true);
            IsKey = key != null;
            IsAutoGenerate = key?.AutoGenerate ?? false;
            IsDelayed = property.IsDefined(typeof(DelayedAttribute), true);
            Size = property.GetCustomAttribute<SizeAttribute>(true)?.Size ?? SizeAttribute.DefaultStringMappingFieldSize;
            Indexed = property.GetCustomAttribute<IndexedAttribute>(true);
            var converterAttribute = property.GetCustomAttribute<ValueConverterAttribute>(true);
            Converter = converterAttribute?.Converter;
            IsReference = typeof(XPBaseObject).IsAssignableFrom(MemberType);
            MappingField = property.GetCustomAttribute<PersistentAttribute>(true)?.MapTo ?? Name;
            var storage = Converter?.StorageType ?? (IsReference ? typeof(int) : MemberType);
            storage = Nullable.GetUnderlyingType(storage) ?? storage;
            StorageType = storage.IsEnum ? Enum.GetUnderlyingType(storage) : storage;
        }

        internal XPMemberInfo(XPClassInfo owner, string lockFieldName)
        {
            Owner = owner;
            Name = MappingField = lockFieldName;
            MemberType = StorageType = typeof(int);
            IsOptimisticLock = true;
        }

        public XPClassInfo Owner { get; }
        public string Name { get; }
        public Type MemberType { get; }
        public Type StorageType { get; }
        public string MappingField { get; }
        public bool IsKey { get; internal set; }
        internal bool IsAutoGenerate { get; }
        public bool IsDelayed { get; }
        /// <summary>
        /// Always false in this stub, which has no associations. In XPO, members marked with the
        /// Association attribute give true.
        /// </summary>
        public bool IsAssociation => false;
        /// <summary>
        /// Always true in this stub, because Build leaves non-persistent properties out entirely.
        /// In XPO, a member marked NonPersistent is listed and gives false here.
        /// </summary>
        public bool IsPersistent => true;
        public int Size { get; }
        public ValueConverter Converter { get; }
        internal IndexedAttribute Indexed { get; }
        internal bool IsReference { get; }
        internal bool IsOptimisticLock { get; }
        public XPClassInfo ReferenceType => IsReference ? Owner.Dictionary.GetClassInfo(MemberType) : null;

        public object GetValue(object theObject)
        {
            if (IsOptimisticLock) return ((XPBaseObject)theObject).LockValue ?? 0;
            return property.GetValue(theObject);
        }

        public void SetValue(object theObject, object theValue)
        {
            if (IsOptimisticLock) { ((XPBaseObject)theObject).LockValue = (int?)theValue; return; }
            property.SetValue(theObject, theValue);
        }

        public override string ToString() => Name;
    }
}
