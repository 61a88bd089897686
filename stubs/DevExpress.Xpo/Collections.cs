// Stand-in for XPO written for this project: collections, cursors and views over loaded objects, and the
// delete generator that SessionExtensions.Delete calls.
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
        public SortProperty(string propertyName, SortingDirection sortingDirection) : this(new OperandProperty(propertyName), sortingDirection) { }
        public SortProperty(CriteriaOperator property, SortingDirection sortingDirection) { Property = property; Direction = sortingDirection; }
        public CriteriaOperator Property { get; set; }
        public string PropertyName => (Property as OperandProperty)?.PropertyName;
        public SortingDirection Direction { get; set; }
    }

    public class SortingCollection : List<SortProperty>
    {
        public SortingCollection() { }
        public SortingCollection(params SortProperty[] sortProperties) : base(sortProperties.Where(s => s != null)) { }
    }

    public abstract class XPBaseCollection : IBindingList, ITypedList, IDisposable
    {
        IList objects;
        SortingCollection sorting = new SortingCollection();

        protected XPBaseCollection(Session session, XPClassInfo classInfo, CriteriaOperator criteria, SortProperty[] sortProperties)
        {
            Session = session;
            ObjectClassInfo = classInfo;
            Criteria = criteria;
            if (sortProperties != null) sorting.AddRange(sortProperties.Where(s => s != null));
        }

        protected XPBaseCollection(Session session, XPClassInfo classInfo, IEnumerable originalCollection) : this(session, classInfo, null, null)
        {
            objects = new ArrayList(originalCollection.Cast<object>().ToList());
            IsFixed = true;
        }

        bool IsFixed { get; }
        public Session Session { get; }
        public XPClassInfo ObjectClassInfo { get; }
        public Type ObjectType => ObjectClassInfo.ClassType;
        public CriteriaOperator Criteria { get; set; }
        public int TopReturnedObjects { get; set; }
        public bool IsLoaded => objects != null;

        public SortingCollection Sorting
        {
            get => sorting;
            set => sorting = value ?? new SortingCollection();
        }

        protected IList Objects
        {
            get
            {
                if (objects == null) objects = new ArrayList(Session.LoadObjects(ObjectClassInfo, Criteria, sorting.Count == 0 ? null : sorting, TopReturnedObjects));
                return objects;
            }
        }

        public void Load() => _ = Objects;

        public virtual void Reload()
        {
            if (!IsFixed) objects = null;
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public event ListChangedEventHandler ListChanged;

        public void Dispose() { }

        public int Count => Objects.Count;
        public object this[int index] { get => Objects[index]; set => throw new NotSupportedException(); }
        public bool IsReadOnly => false;
        public bool IsFixedSize => false;
        public object SyncRoot => this;
        public bool IsSynchronized => false;
        public int Add(object value)
        {
            if (Objects.Contains(value)) return Objects.IndexOf(value);
            var index = Objects.Add(value);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, index));
            return index;
        }
        public void Clear() => Objects.Clear();
        public bool Contains(object value) => Objects.Contains(value);
        public int IndexOf(object value) => Objects.IndexOf(value);
        public void Insert(int index, object value) => Objects.Insert(index, value);
        public void Remove(object value)
        {
            var index = Objects.IndexOf(value);
            if (index >= 0) RemoveAt(index);
        }
        public void RemoveAt(int index)
        {
            Objects.RemoveAt(index);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }
        /// <summary>
        /// AllowNew is fixed at false and AddNew throws in this stub, whereas XPO's collections
        /// have settable AllowNew, AllowEdit and AllowRemove and can create new objects through
        /// this interface.
        /// </summary>
        bool IBindingList.AllowNew => false;
        bool IBindingList.AllowEdit => true;
        bool IBindingList.AllowRemove => true;
        bool IBindingList.SupportsChangeNotification => true;
        bool IBindingList.SupportsSearching => false;
        bool IBindingList.SupportsSorting => false;
        bool IBindingList.IsSorted => false;
        PropertyDescriptor IBindingList.SortProperty => null;
        ListSortDirection IBindingList.SortDirection => ListSortDirection.Ascending;
        object IBindingList.AddNew() => throw new NotSupportedException();
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new NotSupportedException();
        int IBindingList.Find(PropertyDescriptor property, object key) => throw new NotSupportedException();
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveSort() { }
        public void CopyTo(Array array, int index) => Objects.CopyTo(array, index);
        public IEnumerator GetEnumerator() => Objects.Cast<object>().ToList().GetEnumerator();

        /// <summary>The persistent properties of the object type.</summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            var names = new HashSet<string>(ObjectClassInfo.PersistentProperties.Cast<XPMemberInfo>().Select(m => m.Name));
            return new PropertyDescriptorCollection(TypeDescriptor.GetProperties(ObjectType).Cast<PropertyDescriptor>().Where(p => names.Contains(p.Name)).ToArray());
        }

        public string GetListName(PropertyDescriptor[] listAccessors) => ObjectType.Name;
    }

    public class XPCollection : XPBaseCollection
    {
        public XPCollection(Session session, Type objType) : this(session, objType, null) { }
        public XPCollection(Session session, Type objType, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(session, session.GetClassInfo(objType), theCriteria, sortProperties) { }
        public XPCollection(Session session, XPClassInfo objectClassInfo, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(session, objectClassInfo, theCriteria, sortProperties) { }
        public XPCollection(Session session, XPClassInfo objectClassInfo, IEnumerable originalCollection)
            : base(session, objectClassInfo, originalCollection) { }
    }

    public class XPCollection<T> : XPBaseCollection, IList<T>
    {
        public XPCollection(Session session) : this(session, (CriteriaOperator)null) { }
        public XPCollection(Session session, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(session, session.GetClassInfo(typeof(T)), theCriteria, sortProperties) { }
        public XPCollection(Session session, IEnumerable<T> originalCollection)
            : base(session, session.GetClassInfo(typeof(T)), originalCollection) { }

        public new T this[int index] { get => (T)Objects[index]; set => throw new NotSupportedException(); }
        public void Add(T item) => base.Add(item);
        public bool Contains(T item) => base.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) => Objects.CopyTo(array, arrayIndex);
        public int IndexOf(T item) => base.IndexOf(item);
        public void Insert(int index, T item) => base.Insert(index, item);
        public bool Remove(T item)
        {
            var found = base.Contains(item);
            base.Remove(item);
            return found;
        }
        public new IEnumerator<T> GetEnumerator() => Objects.Cast<T>().ToList().GetEnumerator();
    }

    public class XPCursor : IEnumerable, IDisposable
    {
        readonly XPCollection collection;

        public XPCursor(Session session, Type objType, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
        {
            Session = session;
            // Every matching object loads at once through an XPCollection here, unlike XPO's
            // cursor, which fetches objects page by page.
            collection = new XPCollection(session, objType, theCriteria, sortProperties);
        }

        public Session Session { get; }
        public int Count => collection.Count;
        public IEnumerator GetEnumerator() => collection.GetEnumerator();
        public void Dispose() { }
    }

    public class ViewProperty
    {
        public ViewProperty() { }
        public ViewProperty(string name, SortDirection sorting, CriteriaOperator property, bool group, bool fetch)
        {
            Name = name;
            Sorting = sorting;
            Property = property;
            Group = group;
            Fetch = fetch;
        }
        public string Name { get; set; }
        public CriteriaOperator Property { get; set; }
        public SortDirection Sorting { get; set; }
        public bool Group { get; set; }
        public bool Fetch { get; set; }
    }

    public enum SortDirection { None, Ascending, Descending }

    public class ViewPropertiesCollection : List<ViewProperty>
    {
        public ViewProperty this[string name] => this.FirstOrDefault(p => p.Name == name);
    }

    public class ViewRecord
    {
        readonly object[] values;

        internal ViewRecord(XPView view, object theObject, object[] values)
        {
            View = view;
            Object = theObject;
            this.values = values;
        }

        public XPView View { get; }
        internal object Object { get; }
        public object this[int index] => values[index];
        public object this[string name] => values[View.Properties.FindIndex(p => p.Name == name)];
        public object GetObject() => Object;
    }

    /// <summary>Rows of chosen properties of the objects; references give their key.</summary>
    public class XPView : IBindingList, ITypedList, IDisposable
    {
        List<ViewRecord> records;

        public XPView(Session session, Type objType)
        {
            Session = session;
            ObjectClassInfo = session.GetClassInfo(objType);
        }

        public Session Session { get; }
        public XPClassInfo ObjectClassInfo { get; }
        public Type ObjectType => ObjectClassInfo.ClassType;
        public ViewPropertiesCollection Properties { get; } = new ViewPropertiesCollection();
        public SortingCollection Sorting { get; set; } = new SortingCollection();
        public int TopReturnedRecords { get; set; }

        CriteriaOperator criteria;
        public CriteriaOperator Criteria
        {
            get => criteria;
            set { criteria = value; Reload(); }
        }

        public ViewProperty AddProperty(string property) => AddProperty(property, property);

        public ViewProperty AddProperty(string name, string property) => AddProperty(name, CriteriaOperator.Parse(property), false, true, SortDirection.None);

        public ViewProperty AddProperty(string name, CriteriaOperator property) => AddProperty(name, property, false, true, SortDirection.None);

        public ViewProperty AddProperty(string name, CriteriaOperator property, bool group, bool fetch, SortDirection sorting)
        {
            var viewProperty = new ViewProperty(name, sorting, property, group, fetch);
            Properties.Add(viewProperty);
            records = null;
            return viewProperty;
        }

        List<ViewRecord> Records
        {
            get
            {
                if (records == null)
                {
                    var objects = Session.LoadObjects(ObjectClassInfo, criteria, Sorting.Count == 0 ? null : Sorting, TopReturnedRecords);
                    records = objects.Cast<object>().Select(o => new ViewRecord(this, o, Properties.Select(p => ValueOf(p.Property, o)).ToArray())).ToList();
                }
                return records;
            }
        }

        object ValueOf(CriteriaOperator property, object theObject)
        {
            var value = CriteriaEvaluator.Evaluate(property, theObject, Session);
            return value is XPBaseObject reference ? reference.Session.GetKeyValue(reference) : value;
        }

        public void Reload()
        {
            records = null;
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public event ListChangedEventHandler ListChanged;
        public void Dispose() { }
        bool IBindingList.AllowNew => false;
        bool IBindingList.AllowEdit => false;
        bool IBindingList.AllowRemove => false;
        bool IBindingList.SupportsChangeNotification => true;
        bool IBindingList.SupportsSearching => false;
        bool IBindingList.SupportsSorting => false;
        bool IBindingList.IsSorted => false;
        PropertyDescriptor IBindingList.SortProperty => null;
        ListSortDirection IBindingList.SortDirection => ListSortDirection.Ascending;
        object IBindingList.AddNew() => throw new NotSupportedException();
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new NotSupportedException();
        int IBindingList.Find(PropertyDescriptor property, object key) => throw new NotSupportedException();
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveSort() { }

        public int Count => Records.Count;
        public ViewRecord this[int index] => Records[index];
        object IList.this[int index] { get => Records[index]; set => throw new NotSupportedException(); }
        public bool IsReadOnly => true;
        public bool IsFixedSize => true;
        public object SyncRoot => this;
        public bool IsSynchronized => false;
        int IList.Add(object value) => throw new NotSupportedException();
        void IList.Clear() => throw new NotSupportedException();
        public bool Contains(object value) => Records.Contains(value as ViewRecord);
        public int IndexOf(object value) => Records.IndexOf(value as ViewRecord);
        void IList.Insert(int index, object value) => throw new NotSupportedException();
        void IList.Remove(object value) => throw new NotSupportedException();
        void IList.RemoveAt(int index) => throw new NotSupportedException();
        public void CopyTo(Array array, int index) => ((ICollection)Records).CopyTo(array, index);
        public IEnumerator GetEnumerator() => Records.GetEnumerator();

        /// <summary>One column per view property, read from the records.</summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) =>
            new PropertyDescriptorCollection(Properties.Select((p, i) => (PropertyDescriptor)new ViewRecordPropertyDescriptor(p.Name, i, TypeOf(p.Property))).ToArray());

        /// <summary>The type of a property path: a reference gives its key type.</summary>
        Type TypeOf(CriteriaOperator property)
        {
            if (!(property is OperandProperty path)) return typeof(object);
            var classInfo = ObjectClassInfo;
            XPMemberInfo member = null;
            foreach (var part in path.PropertyName.Split('.'))
            {
                if (member != null) classInfo = member.ReferenceType;
                member = classInfo?.FindMember(part);
                if (member == null) return typeof(object);
            }
            return member.IsReference ? member.ReferenceType.KeyProperty.MemberType : member.MemberType;
        }

        public string GetListName(PropertyDescriptor[] listAccessors) => ObjectType.Name;

        sealed class ViewRecordPropertyDescriptor : PropertyDescriptor
        {
            readonly int index;

            public ViewRecordPropertyDescriptor(string name, int index, Type type) : base(name, null)
            {
                this.index = index;
                PropertyType = type;
            }

            public override Type ComponentType => typeof(ViewRecord);
            public override bool IsReadOnly => true;
            public override Type PropertyType { get; }
            public override bool CanResetValue(object component) => false;
            public override object GetValue(object component) => ((ViewRecord)component)[index];
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) => throw new NotSupportedException();
            public override bool ShouldSerializeValue(object component) => false;
        }
    }
}

namespace DevExpress.Xpo.Generators
{
    public class BatchWideDataHolder4Modification
    {
        public BatchWideDataHolder4Modification(IXPDictionaryProvider dictionary) { Dictionary = dictionary; }
        public IXPDictionaryProvider Dictionary { get; }
    }

    public class ObjectGeneratorCriteriaSet
    {
        ObjectGeneratorCriteriaSet(CriteriaOperator criteria) { Criteria = criteria; }
        public CriteriaOperator Criteria { get; }
        public static ObjectGeneratorCriteriaSet GetCommonCriteriaSet(CriteriaOperator criteria) => new ObjectGeneratorCriteriaSet(criteria);
    }

    public static class DeleteQueryGenerator
    {
        /// <summary>
        /// Returns one statement built from classInfo and the criteria and ignores batchWideData,
        /// unlike XPO's generator, which builds a statement for each table the class is stored in.
        /// </summary>
        public static List<ModificationStatement> GenerateDelete(XPClassInfo classInfo, ObjectGeneratorCriteriaSet criteriaSet, BatchWideDataHolder4Modification batchWideData) =>
            new List<ModificationStatement> { new ModificationStatement(classInfo, criteriaSet.Criteria) };
    }
}
