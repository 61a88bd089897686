/*
 * Extension methods that run common XPO queries against a Session. The LINQ helpers wrap a new
 * XPQuery for the table type, and counts and maxima go through Session.Evaluate with aggregate
 * operands. GetItemsIn splits large IN lists into batches, and Delete sends generated delete
 * statements directly to the data layer without loading objects. Null sessions are handled
 * differently per method: Count by type and GetByKey return 0 or null, Delete and Max throw
 * ArgumentNullException, and IsDisconnectedOrDisposed reports true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Generators;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Metadata.Helpers;

namespace IxdaTor.TimeAndAttendance.Core {
    public static class SessionExtensions {
        public static bool Any<TTable>(this Session me) where TTable : PersistentObject {
            return me.GetQuery<TTable>().Any();
        }
        public static bool Any<TTable>(this Session me, Expression<Func<TTable, bool>> expression) where TTable : PersistentObject {
            return me.GetQuery<TTable>().Any(expression);
        }
        public static int Count<TTable>(this Session me) where TTable : PersistentObject {
            return me.Count(typeof(TTable));
        }
        /// <summary>
        /// A null session counts as 0. Otherwise the Count aggregate with an empty property path
        /// and null criteria counts the type's objects with no filter applied.
        /// </summary>
        public static int Count(this Session me, Type type) {
            if(me == null) {
                return 0;
            }
            return (int)me.Evaluate(type, new AggregateOperand(string.Empty, Aggregate.Count), (CriteriaOperator)null);
        }
        public static int Count<TTable>(this Session me, Expression<Func<TTable, bool>> expression) where TTable : PersistentObject {
            return me.GetQuery<TTable>().Count(expression);
        }
        /// <summary>
        /// Turns the expression into a CriteriaOperator, generates delete statements for the class
        /// without loading any object, and sends them straight to the data layer. The count is
        /// taken with the same expression before ModifyData runs, so it reflects the rows that
        /// match before deletion.
        /// </summary>
        public static ModificationResult Delete<TTable>(this Session me, Expression<Func<TTable, bool>> expression) where TTable : PersistentObject {
            if(me == null) {
                throw new ArgumentNullException(nameof(me));
            }
            CriteriaOperator creteria = me.GetQuery<TTable>().TransformExpression(expression);
            List<ModificationStatement> statements = DeleteQueryGenerator.GenerateDelete(me.GetClassInfo(typeof(TTable)), ObjectGeneratorCriteriaSet.GetCommonCriteriaSet(creteria), new BatchWideDataHolder4Modification((IXPDictionaryProvider)me));
            // como las declaraciones es casi igual para cada table generada debemos establecer la cantidad esperada de registros afectados
            int recordsAffected = me.Count(expression);
            foreach(ModificationStatement statement in statements) {
                statement.RecordsAffected = recordsAffected;
            }
            return me.DataLayer.ModifyData(statements.ToArray());
        }
        public static TTable First<TTable>(this Session me, Expression<Func<TTable, bool>> expression) {
            return me.GetQuery<TTable>().First(expression);
        }
        public static TTable FirstOrDefault<TTable>(this Session me, Expression<Func<TTable, bool>> expression) {
            return me.GetQuery<TTable>().FirstOrDefault(expression);
        }
        public static TTable[] GetArray<TTable>(this Session me, Expression<Func<TTable, bool>> criteria) {
            return me.Where(criteria).ToArray();
        }
        public static TTable GetByKey<TTable>(this Session me, object key) where TTable : PersistentObject {
            if(me == null) {
                return null;
            }
            return me.GetObjectByKey<TTable>(key);
        }
        public static XPCollection<TTable> GetCollection<TTable>(this Session me) where TTable : PersistentObject {
            return new XPCollection<TTable>(me);
        }
        public static XPCollection<TTable> GetCollection<TTable>(this Session me, Expression<Func<TTable, bool>> expression) {
            return new XPCollection<TTable>(me, me.GetQuery<TTable>().TransformExpression(expression));
        }
        /// <summary>
        /// GetByKey can hand back an object the session already holds, and Reload refreshes its
        /// values from the database. A missing key returns null without reloading.
        /// </summary>
        public static TTable GetFreshByKey<TTable>(this Session me, int key) where TTable : PersistentObject {
            TTable objectByKey = me.GetByKey<TTable>(key);
            if(objectByKey != null) {
                objectByKey.Reload();
            }
            return objectByKey;
        }
        /// <summary>
        /// Values are de-duplicated and queried in batches of at most 999 through an InOperator,
        /// and the results are concatenated in batch order. Example: 2500 distinct values run three
        /// queries with 999, 999 and 502 values. An empty input returns an empty sequence without
        /// querying.
        /// </summary>
        public static IEnumerable<TTable> GetItemsIn<TTable, T>(this Session me, string propertyName, IEnumerable<T> values) where TTable : PersistentObject {
            if(!values.Any()) {
                return Enumerable.Empty<TTable>();
            }
            var result = new List<TTable>();
            IEnumerable<T> valuesDistinct = values.Distinct();
            int c = valuesDistinct.Count();
            for(int i = 0; i < c; i += 999) {
                XPCollection<TTable> itemsIn = new XPCollection<TTable>(me, new InOperator(propertyName, valuesDistinct.Skip(i).Take(999)));
                result.AddRange(itemsIn);
            }
            return result.AsEnumerable();
        }
        public static XPQuery<TTable> GetQuery<TTable>(this Session me) {
            return new XPQuery<TTable>(me);
        }
        /// <summary>
        /// The checks run left to right, so a null session returns true before any property is
        /// read. A disposed session that throws ObjectDisposedException while being inspected also
        /// counts as disconnected.
        /// </summary>
        public static bool IsDisconnectedOrDisposed(this Session me) {
            try {
                return me == null || me.Connection == null || !me.IsConnected || me.DataLayer == null;
            }
            catch(ObjectDisposedException) {
                return true;
            }
        }
        public static TResult Max<TTable, TResult>(this Session me, string fieldName, TResult @default) {
            if(me == null) {
                throw new ArgumentNullException(nameof(me));
            }
            object value = me.Evaluate<TTable>(new AggregateOperand(string.Empty, fieldName, Aggregate.Max), null);
            if(typeof(TResult) == typeof(DateTime) && value != null) {
                value = DateTimeValueConverter.LongToDateTime((long)value);
            }
            return (TResult)(value ?? @default);
        }
        public static TTable Single<TTable>(this Session me, Expression<Func<TTable, bool>> expression) {
            return me.GetQuery<TTable>().Single(expression);
        }
        public static TTable Single<TTable>(this Session me) {
            return me.GetQuery<TTable>().Single();
        }
        public static TTable SingleOrDefault<TTable>(this Session me, Expression<Func<TTable, bool>> expression) {
            return me.GetQuery<TTable>().SingleOrDefault(expression);
        }
        public static TTable SingleOrDefault<TTable>(this Session me) {
            return me.GetQuery<TTable>().SingleOrDefault();
        }
        /// <summary>
        /// Returns a deferred query, so nothing runs against the database until the result is
        /// enumerated.
        /// </summary>
        public static IQueryable<TTable> Where<TTable>(this Session me, Expression<Func<TTable, bool>> expression) {
            return me.GetQuery<TTable>().Where(expression);
        }
    }
}
