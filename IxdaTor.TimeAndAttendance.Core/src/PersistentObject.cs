using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Exceptions;
using DevExpress.Xpo.Metadata;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    [NonPersistent]
    public abstract class PersistentObject : XPBaseObject, IDataItem
    {
        /// <summary>
        /// Backing store for properties that use GetField and SetField, keyed by property name; a
        /// name gets its entry on its first read or write.
        /// </summary>
        readonly IDictionary<string, object> FieldVault;

        /// <summary>
        /// Cached lock member metadata, filled on first use of OptimisticLockMemberInfo.
        /// </summary>
        XPMemberInfo _OptimisticLockMemberInfo;

        int _ID;
        /// <summary>
        /// Lock field value as it was when the object was loaded; it is set only in OnLoaded.
        /// </summary>
        int _LockFieldValue;

        /// <summary>
        /// Returns the stored value for the calling property. On the first read of a name it stores
        /// default(T), e.g. 0 for int or null for string, and returns it, so later reads and
        /// SetField comparisons find an entry. A stored value of another type makes the cast throw.
        /// </summary>
        protected T GetField<T>([CallerMemberName] string propertyName = null)
        {
            object obj;
            if (!this.FieldVault.TryGetValue(propertyName, out obj))
            {
                obj = default(T);
                this.FieldVault.Add(propertyName, obj);
            }

            return (T)obj;
        }

        protected void SetField<T>(string propertyName, T value)
        {
            // Reading through GetField gives the name an entry before it is compared or written.
            var fieldValue = this.GetField<T>(propertyName);

            // True when exactly one side is null, e.g. old null and new "", which counts as a
            // change.
            var bothAreNullButOfDifferentType = fieldValue is null ^ value is null;
            var oneIsNotNullAndTheyAreNotEqual =
                fieldValue is object && value is object && !fieldValue.Equals(value);
            
            // Writes and notifies only on a change: setting "a" over "a" does nothing, so
            // OnChanged gets the old and new values only when they differ.
            if (bothAreNullButOfDifferentType || oneIsNotNullAndTheyAreNotEqual)
            {
                this.FieldVault[propertyName] = value;
                this.OnChanged(propertyName, fieldValue, value);
            }
        }

        /// <summary>
        /// The form the property setters use: the property name is the caller's. Assignment lists
        /// go through the overload that binds them to this object's session.
        /// </summary>
        protected void SetField<T>(T newValue, [CallerMemberName] string callerPropertyName = null)
        {
            // Only a non-null assignment list matches this pattern; a null value goes down the
            // generic path and is stored without any session being assigned.
            if (newValue is IAssignmentsWithSession asignmentsWithSession)
                this.SetField(callerPropertyName, asignmentsWithSession);
            else
                this.SetField(propertyName: callerPropertyName, value: newValue);
        }

        /// <summary>
        /// With two string arguments, overload resolution prefers this non-generic overload, so the
        /// first string is read as the property name rather than as a value.
        /// </summary>
        protected void SetField(string propertyName, string value) => this.SetField<string>(propertyName: propertyName, value: value);

        protected void SetField(string propertyName, IAssignmentsWithSession asignmentsWithSession)
        {
            if (asignmentsWithSession == null)
            {
                throw new ArgumentNullException(nameof(asignmentsWithSession));
            }
            
            // Stored as object so the generic comparison runs; the session is then assigned even
            // when the stored list did not change.
            this.SetField(propertyName, (object)asignmentsWithSession);
            asignmentsWithSession.Session = this.Session;
        }

        internal PersistentObject(Session session)
            : base(session)
        {
            // The vault and the error list are created before SetDefaultValueToProperties runs on
            // the runtime type.
            this.FieldVault = new Dictionary<string, object>();
            this.KnownValidationErrors = new ValidationErrors();
            this.SetDefaultValueToProperties(this.GetType());
        }

        public bool ContainsMissingObjects
        {
            get
            {
                return DataConsistency.ContainsMissingObjects(this);
            }
        }

        public bool IsNew
        {
            get
            {
                return this.Session.IsNewObject(this);
            }
        }

        [XmlIgnore]
        [NonPersistent]
        public ValidationErrors KnownValidationErrors
        {
            get;
        }

        XPMemberInfo OptimisticLockMemberInfo
        {
            get
            {
                // Looked up from the class info on first access; a null result is looked up again
                // on each access.
                this._OptimisticLockMemberInfo = this._OptimisticLockMemberInfo ??
                                                this.Session.GetClassInfo(this).OptimisticLockField;
                return this._OptimisticLockMemberInfo;
            }
        }

        public IDataItem Clone(bool includeKeyAndUnique)
        {
            // With true, the clone keeps key and unique values and refers to the same saved
            // objects. With false, those are skipped and saved references are left unset. Delayed
            // properties are skipped in both cases, and the clone is always made in this object's
            // session.
            return ( IDataItem)PersistentObject.Clone(this.Session, this,
                includeKeyAndUnique ?
                PersistentObjectCloneFlags.Key | PersistentObjectCloneFlags.Unique | PersistentObjectCloneFlags.PersistentObject :
                default(PersistentObjectCloneFlags));
        }

        public PersistentObject CloneInAnotherSession(Session anotherSession, PersistentObjectCloneFlags flags)
        {
            // The flags decide what is copied; saved objects that are referenced are fetched by
            // key in the other session.
            return (PersistentObject)PersistentObject.Clone(anotherSession, this, flags);
        }

        public virtual void Fix()
        {
        }

        public int GetFreshLockFieldValue()
        {
            // A separate session on the same data layer reads the row from the database instead of
            // this session's loaded object, so the result is the lock value currently stored.
            using (var session = new Session(this.Session.DataLayer))
            using (var view = new XPView(session, this.GetType()))
            {
                view.AddProperty(this.GetOptimisticlLockFieldName());
                // A one-column view filtered to this object's key; the first value of the single
                // row is the lock field.
                view.Criteria = new BinaryOperator(DatabaseDescription.KeyPropertyName, this.ID, BinaryOperatorType.Equal);

                return (int)view.Cast<ViewRecord>().SingleOrDefault()[0];
            }
        }

        public string GetOptimisticlLockFieldName()
        {
            return DatabaseDescription.GetOptimisticLockFieldName(this.Session, this.GetType());
        }

        public IEnumerable<XPMemberInfo> GetPersistentProperties()
        {
            return DatabaseDescription.GetPersistentProperties(this.Session, this.GetType());
        }

        [Key(true)]
        [XmlIgnore]
        public int ID
        {
            get
            {
                return this._ID;
            }

            set
            {
                this.SetPropertyValue(nameof(this.ID), ref this._ID, value);
            }
        }

        /// <summary>
        /// Fixed at load time, so a difference from GetFreshLockFieldValue shows that the row's
        /// lock value changed after this object was loaded.
        /// </summary>
        public int LockFieldValue
        {
            get
            {
                return this._LockFieldValue;
            }
        }

        public bool IsPropertyUnique(string propertyName)
        {
            // True only when the property carries IndexedAttribute with Unique set; a plain,
            // non-unique index gives false.
            return this.GetType().IsAttributeOfMemberDefined<IndexedAttribute>(propertyName) && this.GetType().GetAttributeOfMember<IndexedAttribute>(propertyName).Unique;
        }

        public virtual void Kill()
        {
            try
            {
                // For types with this attribute, references to this object elsewhere are cleared
                // before the delete.
                if (this.GetType().IsAttributeDefined<SetToNullWhereverInUseIfDeletedAttribute>())
                {
                    DataConsistency.SetToNullWhereverInUse(this);
                }

                this.Delete();
            }
            catch
            {
                throw;
            }
        }

        /// <param name="compareTo">an instance to compare values to this</param>
        /// <returns><c>true</c> if all fields, except the key, lock and unique fields, are equal</returns>
        public bool MemberwiseEquals(PersistentObject compareTo)
        {
            // Public properties with a unique index are found by reflection and excluded, so two
            // objects that differ only there compare equal.
            IEnumerable<string> uniqueProperties =
                this.GetType()
                .GetPropertiesWithAttribute<IndexedAttribute>()
                .Where(propertyInfo => propertyInfo.GetCustomAttribute<IndexedAttribute>().Unique)
                .Select(propertyInfo => propertyInfo.Name);
            
            return this.MemberwiseEquals(compareTo, uniqueProperties);
        }

        public bool MemberwiseEquals(PersistentObject compareTo, IEnumerable<string> excludePropertyNames)
        {
            XPMemberInfo persistentPropertyInfo = null;
            
            // Reads the property currently held in persistentPropertyInfo, which the loop sets
            // before each call; a NullReferenceException while reading counts as null.
            object getValueSafe(PersistentObject persistentObject)
            {
                try
                {
                    return persistentPropertyInfo.GetValue(persistentObject);
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }

            if ((object)compareTo is null)
            {
                throw new ArgumentNullException(nameof(compareTo));
            }

            // The types must match exactly, so an instance of a subclass is rejected.
            if (!this.GetType().Equals(compareTo.GetType()))
            {
                throw new ArgumentException("compareTo object must be of type " + this.GetType().Name);
            }

            // Every persistent property except the key, the lock field and the excluded names.
            var iteratedPersistenPropery = from o in this.GetPersistentProperties()
                                           where !o.IsKey && o.Name != DatabaseDescription.GetOptimisticLockFieldName(this.Session, this.GetType()) &&
                                                    !excludePropertyNames.Contains(o.Name)
                                           select o;

            object thisValue, compareToValue;
            foreach (var xpPropertyInfo in iteratedPersistenPropery)
            {
                persistentPropertyInfo = xpPropertyInfo;
                thisValue = getValueSafe(this);
                compareToValue = getValueSafe(compareTo);

                if (thisValue != null && compareToValue != null)
                {
                    // Reference values, strings included, are compared by their Serialize()
                    // results, so two distinct objects with the same serialized form count as
                    // equal; value types use Equals.
                    if (!thisValue.GetType().IsValueType)
                    {
                        if (thisValue.Serialize() != compareToValue.Serialize())
                        {
                            return false;
                        }
                        continue;
                    }
                    if (thisValue.Equals(compareToValue))
                    {
                        continue;
                    }
                    return false;
                }
                // One side null means unequal; both null counts as equal.
                if (thisValue != null || compareToValue != null)
                {
                    return false;
                }
            }
            return true;
        }

        public virtual void Store()
        {
            // Fix runs first, so whatever it changes is what gets checked and saved; an object
            // that fails the missing-objects check throws RequiredObjectMissingException and is
            // not saved.
            this.Fix();
            if (this.ContainsMissingObjects)
            {
                throw new RequiredObjectMissingException();
            }
            this.Save();
        }

        public virtual bool ValidateFields()
        {
            // Errors from an earlier run are cleared, so the result reflects this call only.
            this.KnownValidationErrors.Clear();

            foreach (var memberInfo in this.GetType().GetMembersWithAttribute<RequiredAttribute>())
            {
                var requiredAttribute = memberInfo.GetCustomAttribute<RequiredAttribute>();
                // ProductId 0 applies the rule to every product; otherwise the attribute's flags
                // must include the running product's, e.g. an attribute set to A|B is checked when
                // product A runs.
                if (requiredAttribute.ProductId == 0 ||
                    requiredAttribute.ProductId.HasFlag(Product.ProductId))
                {
                    var value = this.GetMemberValue(memberInfo);

                    var memberType = memberInfo.GetReturnType();
                    // String is tested before IEnumerable because a string is itself enumerable
                    // and would otherwise be treated as a collection.
                    if (memberType == typeof(string))
                    {
                        // Value is null or ""
                        if (string.IsNullOrEmpty((string)value))
                        {
                            this.KnownValidationErrors.Add(memberInfo.Name, StandardValidationErrorReason.RequiredButMissing);
                        }
                    }
                    else if (typeof(System.Collections.IEnumerable).IsAssignableFrom(memberType))
                    {
                        // Value is null or empty association
                        if (value == null || ((IEnumerable)value).Cast<object>().IsEmpty())
                        {
                            this.KnownValidationErrors.Add(memberInfo.Name, StandardValidationErrorReason.RequiredButMissing);
                        }
                    }
                    else if (memberType.Is<PersistentObject>() && value == null)
                    {
                        this.KnownValidationErrors.Add(memberInfo.Name, StandardValidationErrorReason.RequiredButMissing);
                    }
                }
               
            }

            foreach (var memberInfo in this.GetType().GetMembersWithAttribute<AllowedRangeAttribute>())
            {
                var allowedRangeAttribute = memberInfo.GetCustomAttribute<AllowedRangeAttribute>();
                var value = this.GetMemberValue(memberInfo);

                if (!allowedRangeAttribute.Conforms(value))
                {
                    this.KnownValidationErrors.Add(memberInfo.Name, StandardValidationErrorReason.OutOfAllowedRange);
                }
            }

            // Return if any error
            if (this.KnownValidationErrors.Any())
            {
                // The uniqueness queries are skipped while any other error exists.
                return false;
            }

            // Check for collisions on unique keys:
            var uniqueProperties = from o
                                   in this.GetType().GetProperties()
                                   where this.IsPropertyUnique(o.Name)
                                   select o;
            // Each unique property is checked together with its index's additional fields, so a
            // composite index reports a collision only when every field matches.
            foreach (var propertyInfo in uniqueProperties)
            {
                var uniuqeFieldsNames = new List<string> { propertyInfo.Name };
                var indexAttribute = this.GetType().GetAttributeOfMember<IndexedAttribute>(propertyInfo.Name);
                uniuqeFieldsNames.AddRange(indexAttribute.AdditionalFields.Cast<string>());
                var parameters = new List<object>();

                // The first condition excludes this object's own row. For a unique Name with
                // additional field Company, the criteria become "<key> != ? && (Lower(Name) ==
                // Lower(?) && Upper(Name) == Upper(?)) && Company == ?" with parameters [ID, name,
                // name, company].
                string sql = DatabaseDescription.KeyPropertyName + " != ?";
                parameters.Add(this.ID);
                foreach (var name in uniuqeFieldsNames)
                {
                    var uniqueValue = this.GetMemberValue(name);
                    sql += " && ";
                    if (Mirror.GetMemberType(this.GetType(), name).Equals(typeof(string)))
                    {
                        // Strings match regardless of case, e.g. "Smith" collides with "SMITH".
                        sql += string.Format(CultureInfo.InvariantCulture,
                            "(Lower({0}) == Lower(?) && Upper({0}) == Upper(?))", name);
                        parameters.Add(uniqueValue);
                        parameters.Add(uniqueValue);
                    }
                    else
                    {
                        sql += name + " == ?";
                        parameters.Add(uniqueValue);
                    }
                }

                var criteria = CriteriaOperator.Parse(sql, parameters.ToArray());
                // Exists() over the type is true when any other object has the same values; all of
                // the involved field names go into one error.
                if ((bool)this.Session.Evaluate(this.GetType(), CriteriaOperator.Parse("Exists()"), criteria))
                {
                    this.KnownValidationErrors.Add(uniuqeFieldsNames, StandardValidationErrorReason.FieldNameCollusion);
                }
            }

            return this.KnownValidationErrors.Count == 0;
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Records the lock value as loaded; the lock member must hold an int.
            this._LockFieldValue = (int)this.OptimisticLockMemberInfo.GetValue(this);
        }

        /// <summary>
        /// Recursive copier whose branch order matters. Arrays come before IList because arrays
        /// implement IList but can't be built by Activator.CreateInstance, and persistent objects
        /// come before the ICloneable and field-copy branches.
        /// </summary>
        static object Clone(Session session, object source, PersistentObjectCloneFlags flags)
        {
            object clone;
            var sourceType = source?.GetType();

            if (source == null)
            {
                clone = null;
            }
            else if (source is string || sourceType.IsValueType)
            {
                // Strings and value types are returned as they are; a value type is copied on
                // assignment anyway.
                clone = source;
            }
            else if (sourceType.IsArray)
            {
                // A new array with the same element type and length, with each element cloned.
                clone = Array.CreateInstance(sourceType.GetElementType(), ((Array)source).Length);
                for (int index = 0, l = ((Array)source).Length; index < l; ++index)
                {
                    ((Array)clone).SetValue(PersistentObject.Clone(session, ((Array)source).GetValue(index), flags), index);
                }
            }
            else if (source is IList list)
            {
                // Requires a parameterless constructor on the list type; the items are cloned one
                // by one.
                clone = Activator.CreateInstance(sourceType);
                foreach (var item in list)
                {
                    ((IList)clone).Add(PersistentObject.Clone(session, item, flags));
                }
            }
            else if (source is PersistentObject xr)
            {
                // A persistent type is created in the target session. Only types that lack a
                // public session constructor are created with their parameterless one.
                if (sourceType.GetConstructor(new[] { typeof(Session) }) == null &&
                    sourceType.GetConstructors().Any(o => o.GetParameters().Length == 0))
                {
                    clone = Activator.CreateInstance(sourceType);
                }
                else
                {
                    clone = Activator.CreateInstance(sourceType, session);
                }

                // Property metadata comes from the target session's class info.
                var optimisticLockFieldName = DatabaseDescription.GetOptimisticLockFieldName(session, sourceType);

                // The lock field is never copied; delayed, key and unique properties are copied
                // only when their flag is set.
                foreach (var xpPropertyInfoField in DatabaseDescription.GetPersistentProperties(session, sourceType))
                {
                    // Skip fields
                    if (xpPropertyInfoField.Name == optimisticLockFieldName)
                    {
                        continue;
                    }

                    if (!flags.HasFlag(PersistentObjectCloneFlags.Delayed) && xpPropertyInfoField.IsDelayed)
                    {
                        continue;
                    }

                    if (!flags.HasFlag(PersistentObjectCloneFlags.Key) && xpPropertyInfoField.IsKey)
                    {
                        continue;
                    }

                    if (!flags.HasFlag(PersistentObjectCloneFlags.Unique) && xr.IsPropertyUnique(xpPropertyInfoField.Name))
                    {
                        continue;
                    }

                    object originalGraph;
                    try
                    {
                        // A NullReferenceException while reading is taken as null.
                        originalGraph = xpPropertyInfoField.GetValue(source);
                    }
                    catch (NullReferenceException)
                    {
                        originalGraph = null;
                    }

                    // Saved objects are shared by reference, as the same row in the target
                    // session, and never deep-copied, and only when the PersistentObject flag is
                    // set. New, unsaved objects are cloned recursively.
                    if (originalGraph is PersistentObject persistentObject && !persistentObject.IsNew)
                    {
                        if (flags.HasFlag(PersistentObjectCloneFlags.PersistentObject))
                        {
                            // In the same session the same instance is reused; in another session
                            // the object is fetched there by ID.
                            xpPropertyInfoField.SetValue(clone, persistentObject.Session == session ?
                                originalGraph :
                                session.GetObjectByKey(originalGraph.GetType(), persistentObject.ID));
                        }
                    }
                    else
                    {
                        xpPropertyInfoField.SetValue(clone, PersistentObject.Clone(session, originalGraph, flags));
                    }
                }
            }
            else if (source is ICloneable cloneSource)
            {
                // Cloneable objects that are not persistent use their own Clone.
                clone = cloneSource.Clone();
            }

            else if (sourceType.GetConstructor(Type.EmptyTypes) != null)
            {
                // Fallback: every public and private instance field is cloned recursively. Types
                // without a parameterless constructor end in InvalidOperationException.
                clone = Activator.CreateInstance(sourceType);
                foreach (FieldInfo field in sourceType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    object originalValue = field.GetValue(source);
                    field.SetValue(clone, PersistentObject.Clone(session, originalValue, flags));
                }
            }
            else
            {
                throw new InvalidOperationException("No suitable cloning method");
            }
            return clone;
        }
    }
}
