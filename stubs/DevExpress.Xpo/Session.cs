// Stand-in for XPO written for this project: the session with its identity map, object storage, transactions and raw SQL.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Exceptions;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class Session : IXPDictionaryProvider, IDisposable
    {
        readonly Dictionary<Type, Dictionary<object, XPBaseObject>> identityMap = new Dictionary<Type, Dictionary<object, XPBaseObject>>();
        readonly List<Frame> frames = new List<Frame>();
        ConnectionDataLayer layer;
        bool connected;
        [ThreadStatic] static bool creatingLoaded;

        sealed class Frame
        {
            public bool Owner, Explicit;
            public string Savepoint;
            public readonly List<XPBaseObject> Inserted = new List<XPBaseObject>(), Deleted = new List<XPBaseObject>();
            public readonly List<Tuple<XPBaseObject, Dictionary<XPMemberInfo, object>, int?>> Updated = new List<Tuple<XPBaseObject, Dictionary<XPMemberInfo, object>, int?>>();
        }

        public Session() : this(XpoDefault.DataLayer) { }

        public Session(IDataLayer layer)
        {
            // Any IDataLayer that is not this stub's ConnectionDataLayer fails the cast with an
            // InvalidCastException, unlike XPO, which accepts any IDataLayer implementation.
            this.layer = (ConnectionDataLayer)layer ?? throw new ArgumentNullException(nameof(layer));
            Connection = layer.Connection;
            connected = true;
        }

        internal static bool IsCreatingLoadedObject => creatingLoaded;
        internal ConnectionDataLayer Layer => layer ?? throw new ObjectDisposedException(nameof(Session));
        internal Dialect Dialect => Layer.Dialect;

        public IDataLayer DataLayer => layer;
        public IDbConnection Connection { get; set; }
        public XPDictionary Dictionary => Layer.Dictionary;
        public bool IsConnected => connected && layer?.Connection != null && layer.Connection.State == ConnectionState.Open;
        public bool InTransaction => frames.Count > 0;
        public bool IsDisposed => layer == null;

        public void Disconnect() => connected = false;

        public void DropIdentityMap()
        {
            foreach (var o in identityMap.Values.SelectMany(m => m.Values)) o.IsInvalidated = true;
            identityMap.Clear();
        }

        public void Dispose()
        {
            if (layer == null) return;
            while (frames.Count > 0) { try { EndFrame(false, frames[frames.Count - 1].Explicit); } catch { frames.Clear(); } }
            DropIdentityMap();
            layer = null;
        }

        #region Metadata and schema
        public XPClassInfo GetClassInfo(Type classType) => Dictionary.GetClassInfo(classType);
        public XPClassInfo GetClassInfo(object theObject) => theObject is XPClassInfo info ? info : GetClassInfo(theObject.GetType());
        public XPClassInfo GetClassInfo<TClass>() => GetClassInfo(typeof(TClass));

        public void UpdateSchema(params Assembly[] assemblies) => Layer.UpdateSchema(Dictionary.CollectClassInfos(assemblies));
        public void UpdateSchema(params Type[] types) => Layer.UpdateSchema(types.Select(GetClassInfo));

        internal XPClassInfo TableClass(XPClassInfo classInfo)
        {
            if (classInfo.Table == null) throw new InvalidOperationException(classInfo.ClassType.Name + " is not a persistent class");
            Layer.EnsureSchema(classInfo);
            return classInfo;
        }
        #endregion

        #region Raw SQL
        public int ExecuteNonQuery(string sql) => Layer.ExecuteNonQuery(sql, null);
        public int ExecuteNonQuery(string sql, params object[] parameterValues) => Layer.ExecuteNonQuery(sql, parameterValues);
        public object ExecuteScalar(string sql) => Layer.ExecuteScalar(sql, null);
        public object ExecuteScalar(string sql, params object[] parameterValues) => Layer.ExecuteScalar(sql, parameterValues);
        public SelectedData ExecuteQuery(string sql) => ExecuteQuery(sql, null);

        public SelectedData ExecuteQuery(string sql, object[] parameterValues)
        {
            var rows = Layer.Select(sql, parameterValues);
            return new SelectedData(new SelectStatementResult(rows.Select(r => new SelectStatementResultRow(r)).ToArray()));
        }

        public SelectedData ExecuteQueryWithMetadata(string sql) => ExecuteQueryWithMetadata(sql, null);

        /// <summary>Result 0 holds one row per column (name, type name, CLR type name); result 1 the data.</summary>
        public SelectedData ExecuteQueryWithMetadata(string sql, object[] parameterValues)
        {
            var names = new List<string>();
            var types = new List<Type>();
            var rows = Layer.Select(sql, parameterValues, names, types);
            var meta = names.Select((n, i) => new SelectStatementResultRow(new object[] { n, types[i].Name, types[i].Name })).ToArray();
            return new SelectedData(new SelectStatementResult(meta), new SelectStatementResult(rows.Select(r => new SelectStatementResultRow(r)).ToArray()));
        }
        #endregion

        #region Transactions
        /// <summary>
        /// In this stub BeginTransaction opens a database transaction, or a savepoint when one is
        /// already open. Each Save and Delete then writes its row at once, so the plain and
        /// Explicit variants behave alike. XPO's BeginTransaction instead tracks changes in memory
        /// and sends them on CommitTransaction.
        /// </summary>
        public void BeginTransaction() => BeginFrame(false);
        public void CommitTransaction() => EndFrame(true, false);
        public void RollbackTransaction() => EndFrame(false, false);
        public void ExplicitBeginTransaction() => BeginFrame(true);
        public void ExplicitCommitTransaction() => EndFrame(true, true);
        public void ExplicitRollbackTransaction() => EndFrame(false, true);

        void BeginFrame(bool isExplicit)
        {
            var frame = new Frame { Explicit = isExplicit };
            if (Layer.Transaction == null)
            {
                Layer.EnsureOpen();
                Layer.Transaction = Layer.Connection.BeginTransaction();
                frame.Owner = true;
            }
            else
            {
                frame.Savepoint = "xpo_sp" + (++Layer.SavepointCounter).ToString(CultureInfo.InvariantCulture);
                Layer.ExecuteNonQuery("SAVEPOINT " + frame.Savepoint, null);
            }
            frames.Add(frame);
        }

        void EndFrame(bool commit, bool isExplicit)
        {
            if (frames.Count == 0) throw new TransactionSequenceException("The session is not in a transaction");
            var frame = frames[frames.Count - 1];
            frames.RemoveAt(frames.Count - 1);
            if (frame.Owner)
            {
                var transaction = Layer.Transaction;
                Layer.Transaction = null;
                try { if (commit) transaction.Commit(); else transaction.Rollback(); }
                finally { transaction.Dispose(); }
            }
            else if (commit) Layer.ExecuteNonQuery("RELEASE SAVEPOINT " + frame.Savepoint, null);
            else
            {
                Layer.ExecuteNonQuery("ROLLBACK TO SAVEPOINT " + frame.Savepoint, null);
                Layer.ExecuteNonQuery("RELEASE SAVEPOINT " + frame.Savepoint, null);
            }
            if (commit)
            {
                if (frames.Count > 0)
                {
                    var parent = frames[frames.Count - 1];
                    parent.Inserted.AddRange(frame.Inserted);
                    parent.Deleted.AddRange(frame.Deleted);
                    parent.Updated.AddRange(frame.Updated);
                }
                return;
            }
            foreach (var o in frame.Inserted)
            {
                o.IsNew = true;
                o.Snapshot.Clear();
                o.LockValue = null;
                RemoveFromMap(o);
            }
            for (var i = frame.Updated.Count - 1; i >= 0; i--)
            {
                var o = frame.Updated[i].Item1;
                o.Snapshot.Clear();
                o.IsLoading = true;
                try
                {
                    foreach (var pair in frame.Updated[i].Item2)
                    {
                        o.Snapshot[pair.Key] = pair.Value;
                        if (!pair.Key.IsOptimisticLock) pair.Key.SetValue(o, FromStorage(pair.Key, pair.Value));
                    }
                }
                finally { o.IsLoading = false; }
                o.LockValue = frame.Updated[i].Item3;
                o.Modified = false;
            }
            foreach (var o in frame.Deleted)
            {
                o.IsDeleted = false;
                if (!o.IsNew) AddToMap(GetClassInfo(o), o.KeyCache, o);
            }
        }

        Frame CurrentFrame => frames.Count > 0 ? frames[frames.Count - 1] : null;
        #endregion

        #region Identity map
        Dictionary<object, XPBaseObject> Map(XPClassInfo classInfo)
        {
            if (!identityMap.TryGetValue(classInfo.ClassType, out var map)) identityMap.Add(classInfo.ClassType, map = new Dictionary<object, XPBaseObject>());
            return map;
        }

        void AddToMap(XPClassInfo classInfo, object key, XPBaseObject o)
        {
            o.KeyCache = key;
            Map(classInfo)[key] = o;
        }

        void RemoveFromMap(XPBaseObject o)
        {
            if (o.KeyCache != null && identityMap.TryGetValue(o.GetType(), out var map) && map.TryGetValue(o.KeyCache, out var same) && same == o) map.Remove(o.KeyCache);
        }

        internal object GetKeyValue(XPBaseObject o)
        {
            var key = GetClassInfo(o).KeyProperty;
            return key == null ? null : StorageConvert.Coerce(key.GetValue(o), key.StorageType);
        }
        #endregion

        #region Objects
        public bool IsNewObject(object theObject) => theObject is XPBaseObject o && o.IsNew;

        public T GetObjectByKey<T>(object id) => (T)GetObjectByKey(typeof(T), id);

        public object GetObjectByKey(Type classType, object id) => GetObjectByKey(GetClassInfo(classType), id);

        public object GetObjectByKey(XPClassInfo classInfo, object id)
        {
            if (id == null) return null;
            var key = StorageConvert.Coerce(id is XPBaseObject o ? GetKeyValue(o) : id, classInfo.KeyProperty.StorageType);
            if (Map(classInfo).TryGetValue(key, out var cached)) return cached;
            return LoadObjects(classInfo, new BinaryOperator(classInfo.KeyProperty.Name, key), null, 0).Cast<object>().FirstOrDefault();
        }

        public T FindObject<T>(CriteriaOperator criteria) => (T)FindObject(typeof(T), criteria);

        public object FindObject(Type classType, CriteriaOperator criteria) => LoadObjects(GetClassInfo(classType), criteria, null, 1).Cast<object>().FirstOrDefault();

        internal IEnumerable<XPMemberInfo> LoadedColumns(XPClassInfo classInfo) => classInfo.Columns.Where(m => !m.IsDelayed);

        internal string Column(XPMemberInfo member) => Dialect.Quote(Dialect.ColumnName(member.MappingField));

        /// <summary>Loads the objects that fit the criteria: in SQL where the criteria translate, else filtered in memory.</summary>
        internal IList LoadObjects(XPClassInfo classInfo, CriteriaOperator criteria, IEnumerable<SortProperty> sorting, int top)
        {
            TableClass(classInfo);
            var parameters = new List<object>();
            string where = null;
            Func<object, bool> filter = null;
            if (criteria is LambdaCriteria lambda)
            {
                where = lambda.ToSqlPrefilter(this, classInfo, parameters);
                filter = lambda.Fit;
            }
            else if (!ReferenceEquals(criteria, null))
            {
                where = CriteriaToSql.Translate(criteria, this, classInfo, parameters);
                if (where == null) filter = o => CriteriaEvaluator.Fit(criteria, o, this);
            }
            var columns = LoadedColumns(classInfo).ToArray();
            var sql = "SELECT " + string.Join(", ", columns.Select(Column)) + " FROM " + Dialect.Quote(classInfo.TableName);
            if (where != null) sql += " WHERE " + where;
            if (top > 0 && filter == null && sorting == null) sql = Dialect.Limit(sql, top);
            var rows = Layer.Select(sql, parameters);
            IEnumerable<object> result = rows.Select(r => Materialize(classInfo, columns, r)).ToList();
            if (filter != null) result = result.Where(filter);
            if (sorting != null)
            {
                IOrderedEnumerable<object> ordered = null;
                foreach (var sort in sorting)
                {
                    Func<object, object> key = o => CriteriaEvaluator.Evaluate(sort.Property, o, this);
                    ordered = ordered == null
                        ? (sort.Direction == SortingDirection.Ascending ? result.OrderBy(key, Comparer<object>.Default) : result.OrderByDescending(key, Comparer<object>.Default))
                        : (sort.Direction == SortingDirection.Ascending ? ordered.ThenBy(key, Comparer<object>.Default) : ordered.ThenByDescending(key, Comparer<object>.Default));
                }
                if (ordered != null) result = ordered;
            }
            if (top > 0) result = result.Take(top);
            return result.ToList();
        }

        internal IList<T> LoadAll<T>(LambdaCriteria criteria) => LoadObjects(GetClassInfo(typeof(T)), criteria, null, 0).Cast<T>().ToList();

        XPBaseObject Materialize(XPClassInfo classInfo, XPMemberInfo[] columns, object[] row)
        {
            var keyIndex = Array.IndexOf(columns, classInfo.KeyProperty);
            var key = StorageConvert.Coerce(row[keyIndex], classInfo.KeyProperty.StorageType);
            var map = Map(classInfo);
            if (map.TryGetValue(key, out var o))
            {
                var lockIndex = Array.IndexOf(columns, classInfo.OptimisticLockField);
                var lockValue = (int?)StorageConvert.Coerce(row[lockIndex], typeof(int));
                if (!o.Modified && lockValue != o.LockValue) Fill(classInfo, o, columns, row);
                return o;
            }
            creatingLoaded = true;
            try { o = (XPBaseObject)classInfo.CreateInstance(this); }
            finally { creatingLoaded = false; }
            AddToMap(classInfo, key, o);
            Fill(classInfo, o, columns, row);
            return o;
        }

        void Fill(XPClassInfo classInfo, XPBaseObject o, XPMemberInfo[] columns, object[] row)
        {
            o.IsLoading = true;
            try
            {
                o.DelayedValues.Clear();
                for (var i = 0; i < columns.Length; i++)
                {
                    var member = columns[i];
                    var storage = StorageConvert.Coerce(row[i], member.StorageType);
                    o.Snapshot[member] = storage;
                    if (member.IsOptimisticLock) { o.LockValue = (int?)storage; continue; }
                    member.SetValue(o, FromStorage(member, storage));
                }
                o.IsNew = false;
                o.IsDeleted = false;
                o.Modified = false;
            }
            finally { o.IsLoading = false; }
            o.CallOnLoaded();
        }

        internal object FromStorage(XPMemberInfo member, object storage)
        {
            if (member.IsReference) return storage == null || storage.Equals(0) ? null : GetObjectByKey(member.ReferenceType, storage);
            object value;
            if (member.Converter != null)
            {
                try { value = member.Converter.ConvertFromStorageType(storage); }
                catch (Exception) when (storage == null) { value = null; }
            }
            else value = storage;
            var type = Nullable.GetUnderlyingType(member.MemberType) ?? member.MemberType;
            if (value == null) return member.MemberType.IsValueType && Nullable.GetUnderlyingType(member.MemberType) == null ? Activator.CreateInstance(member.MemberType) : null;
            if (type.IsEnum && !(value is Enum)) return Enum.ToObject(type, value);
            return value;
        }

        internal object ToStorage(XPMemberInfo member, object value)
        {
            if (member.IsReference)
            {
                if (!(value is XPBaseObject reference)) return null;
                if (reference.IsNew && reference.Session == this) Save(reference);
                return GetKeyValue(reference);
            }
            if (member.Converter != null) value = member.Converter.ConvertToStorageType(value);
            return StorageConvert.Coerce(value, member.StorageType);
        }

        internal object ReadDelayed(XPBaseObject o, string propertyName)
        {
            var classInfo = GetClassInfo(o);
            var member = classInfo.GetMember(propertyName);
            var rows = Layer.Select("SELECT " + Column(member) + " FROM " + Dialect.Quote(classInfo.TableName) + " WHERE " + Column(classInfo.KeyProperty) + " = ?", new[] { GetKeyValue(o) });
            var storage = rows.Count == 0 ? null : StorageConvert.Coerce(rows[0][0], member.StorageType);
            o.Snapshot[member] = storage;
            return FromStorage(member, storage);
        }

        public void Save(object theObject)
        {
            var o = (XPBaseObject)theObject;
            if (o.IsDeleted) return;
            var classInfo = TableClass(GetClassInfo(o));
            var values = new Dictionary<XPMemberInfo, object>();
            foreach (var member in classInfo.Columns)
            {
                if (member.IsKey || member.IsOptimisticLock) continue;
                if (member.IsDelayed && !o.IsNew && !o.Snapshot.ContainsKey(member)) continue;
                values[member] = ToStorage(member, member.GetValue(o));
            }
            if (o.IsDeleted) return;
            if (o.IsNew) Insert(classInfo, o, values);
            else Update(classInfo, o, values);
        }

        void Insert(XPClassInfo classInfo, XPBaseObject o, Dictionary<XPMemberInfo, object> values)
        {
            var key = classInfo.KeyProperty;
            var insertKey = !key.IsAutoGenerate;
            var columns = values.Keys.ToList();
            var parameters = columns.Select(m => values[m]).ToList<object>();
            columns.Add(classInfo.OptimisticLockField);
            parameters.Add(0);
            if (insertKey) { columns.Add(key); parameters.Add(GetKeyValue(o)); }
            var sql = "INSERT INTO " + Dialect.Quote(classInfo.TableName) + " (" + string.Join(", ", columns.Select(Column)) + ") VALUES (" + string.Join(", ", columns.Select(c => "?")) + ")";
            object newKey;
            if (insertKey) { Layer.ExecuteNonQuery(sql, parameters); newKey = GetKeyValue(o); }
            else if (Dialect.InsertReturning) newKey = Layer.ExecuteScalar(sql + " RETURNING " + Column(key), parameters);
            else { Layer.ExecuteNonQuery(sql, parameters); newKey = Layer.ExecuteScalar(Dialect.LastIdentity, null); }
            newKey = StorageConvert.Coerce(newKey, key.StorageType);
            o.IsLoading = true;
            try { key.SetValue(o, newKey); }
            finally { o.IsLoading = false; }
            o.IsNew = false;
            o.LockValue = 0;
            o.Modified = false;
            foreach (var pair in values) o.Snapshot[pair.Key] = pair.Value;
            o.Snapshot[classInfo.OptimisticLockField] = 0;
            AddToMap(classInfo, newKey, o);
            CurrentFrame?.Inserted.Add(o);
        }

        void Update(XPClassInfo classInfo, XPBaseObject o, Dictionary<XPMemberInfo, object> values)
        {
            var changed = values.Where(pair => !o.Snapshot.TryGetValue(pair.Key, out var old) || !StorageConvert.AreEqual(old, pair.Value)).ToList();
            o.Modified = false;
            if (changed.Count == 0) return;
            var oldLock = o.LockValue;
            var newLock = (oldLock ?? 0) + 1;
            var parameters = changed.Select(pair => pair.Value).ToList<object>();
            parameters.Add(newLock);
            parameters.Add(GetKeyValue(o));
            var sql = "UPDATE " + Dialect.Quote(classInfo.TableName) + " SET " + string.Join(", ", changed.Select(pair => Column(pair.Key) + " = ?")) + ", " + Column(classInfo.OptimisticLockField) + " = ?"
                + " WHERE " + Column(classInfo.KeyProperty) + " = ? AND " + Column(classInfo.OptimisticLockField);
            if (oldLock == null) sql += " IS NULL";
            else { sql += " = ?"; parameters.Add(oldLock.Value); }
            if (Layer.ExecuteNonQuery(sql, parameters) == 0) { o.Modified = true; throw new LockingException(); }
            CurrentFrame?.Updated.Add(Tuple.Create(o, new Dictionary<XPMemberInfo, object>(o.Snapshot), oldLock));
            foreach (var pair in changed) o.Snapshot[pair.Key] = pair.Value;
            o.LockValue = newLock;
            o.Snapshot[classInfo.OptimisticLockField] = newLock;
        }

        public void Delete(object theObject)
        {
            var o = (XPBaseObject)theObject;
            if (o.IsDeleted) return;
            o.CallOnDeleting();
            if (!o.IsNew) DeleteRow(o);
            o.IsDeleted = true;
        }

        internal void DeleteRow(XPBaseObject o)
        {
            var classInfo = TableClass(GetClassInfo(o));
            Layer.ExecuteNonQuery("DELETE FROM " + Dialect.Quote(classInfo.TableName) + " WHERE " + Column(classInfo.KeyProperty) + " = ?", new[] { GetKeyValue(o) });
            RemoveFromMap(o);
            o.IsDeleted = true;
            CurrentFrame?.Deleted.Add(o);
        }

        public void Delete(ICollection objects)
        {
            foreach (var o in objects.Cast<object>().ToList()) Delete(o);
        }

        public void Save(ICollection objects)
        {
            foreach (var o in objects.Cast<object>().ToList()) Save(o);
        }

        public void Reload(object theObject)
        {
            var o = (XPBaseObject)theObject;
            if (o.IsNew) return;
            var classInfo = TableClass(GetClassInfo(o));
            var columns = LoadedColumns(classInfo).ToArray();
            var rows = Layer.Select("SELECT " + string.Join(", ", columns.Select(Column)) + " FROM " + Dialect.Quote(classInfo.TableName) + " WHERE " + Column(classInfo.KeyProperty) + " = ?", new[] { GetKeyValue(o) });
            if (rows.Count == 0) { o.IsInvalidated = true; return; }
            Fill(classInfo, o, columns, rows[0]);
        }
        #endregion

        #region Evaluate
        public object Evaluate<T>(CriteriaOperator expression, CriteriaOperator criteria) => Evaluate(typeof(T), expression, criteria);

        public object Evaluate(Type objectType, CriteriaOperator expression, CriteriaOperator criteria) => Evaluate(GetClassInfo(objectType), expression, criteria);

        public object Evaluate(XPClassInfo classInfo, CriteriaOperator expression, CriteriaOperator criteria)
        {
            TableClass(classInfo);
            // Only aggregate operands are supported in this stub, and anything else throws
            // NotSupportedException. XPO's Evaluate accepts any criteria expression, such as
            // arithmetic over several aggregates.
            var aggregate = expression as AggregateOperand ?? throw new NotSupportedException("Only aggregates are evaluated: " + expression);
            var member = ReferenceEquals(aggregate.AggregatedExpression, null) ? null : classInfo.FindMember((aggregate.AggregatedExpression as OperandProperty)?.PropertyName ?? "");
            var parameters = new List<object>();
            var where = ReferenceEquals(criteria, null) ? "" : CriteriaToSql.Translate(criteria, this, classInfo, parameters);
            if (where != null && (member != null || aggregate.AggregateType == Aggregate.Exists || aggregate.AggregateType == Aggregate.Count))
            {
                var from = " FROM " + Dialect.Quote(classInfo.TableName) + (where.Length > 0 ? " WHERE " + where : "");
                switch (aggregate.AggregateType)
                {
                    case Aggregate.Exists: return Layer.Select(Dialect.Limit("SELECT 1" + from, 1), parameters).Count > 0;
                    case Aggregate.Count: return Convert.ToInt32(Layer.ExecuteScalar("SELECT COUNT(*)" + from, parameters), CultureInfo.InvariantCulture);
                    default:
                        var value = Layer.ExecuteScalar("SELECT " + aggregate.AggregateType.ToString().ToUpperInvariant() + "(" + Column(member) + ")" + from, parameters);
                        return aggregate.AggregateType == Aggregate.Avg ? value : StorageConvert.Coerce(value, member.StorageType);
                }
            }
            var objects = LoadObjects(classInfo, criteria, null, 0).Cast<object>().ToList();
            switch (aggregate.AggregateType)
            {
                case Aggregate.Exists: return objects.Count > 0;
                case Aggregate.Count: return objects.Count;
                default:
                    var values = objects.Select(o => CriteriaEvaluator.Evaluate(aggregate.AggregatedExpression, o, this)).Where(v => v != null).ToList();
                    if (values.Count == 0) return null;
                    switch (aggregate.AggregateType)
                    {
                        case Aggregate.Max: return values.Max();
                        case Aggregate.Min: return values.Min();
                        case Aggregate.Sum: return values.Sum(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture));
                        default: return values.Average(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture));
                    }
            }
        }
        #endregion

        XPDictionary IXPDictionaryProvider.Dictionary => Dictionary;
    }

    /// <summary>Brings provider values to the storage types of the members.</summary>
    internal static class StorageConvert
    {
        public static object Coerce(object value, Type type)
        {
            if (value == null || value is DBNull) return null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum) type = Enum.GetUnderlyingType(type);
            if (value is Enum e) value = Convert.ChangeType(e, Enum.GetUnderlyingType(e.GetType()), CultureInfo.InvariantCulture);
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(bool))
            {
                if (value is string s) return s == "1" || s.StartsWith("T", StringComparison.OrdinalIgnoreCase) || s.StartsWith("Y", StringComparison.OrdinalIgnoreCase);
                if (value is byte[] bytes) return bytes.Length > 0 && bytes[0] != 0;
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0;
            }
            if (type == typeof(Guid)) return value is byte[] g ? new Guid(g) : new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
            if (type == typeof(TimeSpan)) return value is string ts ? TimeSpan.Parse(ts, CultureInfo.InvariantCulture) : TimeSpan.FromSeconds(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            if (type == typeof(byte[])) return value is string bs ? System.Text.Encoding.UTF8.GetBytes(bs) : value;
            if (type == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (type == typeof(ulong) && !(value is ulong) && Convert.ToDecimal(value, CultureInfo.InvariantCulture) < 0) return unchecked((ulong)Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (type == typeof(DateTime) && value is string ds) return DateTime.Parse(ds, CultureInfo.InvariantCulture);
            if (value is bool b) value = b ? 1 : 0;
            if (type == typeof(char) && value is string cs) return cs.Length > 0 ? cs[0] : '\0';
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public static bool AreEqual(object a, object b)
        {
            if (a is byte[] x && b is byte[] y) return x.SequenceEqual(y);
            return Equals(a, b);
        }
    }
}
