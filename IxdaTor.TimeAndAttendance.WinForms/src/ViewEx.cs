/*
 * Extends the DevExpress XPO XPView so that each view column is named after its property path.
 * After the caller's columns it always appends the object's key and its optimistic-lock field,
 * recording their column positions in KeyIndex and OptimisticLockFieldIndex. Records can then be
 * found by integer key with a linear scan over the view. The generic subclass takes the column
 * list from a lambda, such as an anonymous-type projection, and optionally a filter given as a
 * lambda or as a CriteriaOperator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class ViewEx : XPView
    {
        /// <summary>
        /// Adds no columns and does not call AddSpecialProperties, so KeyIndex stays 0 until the
        /// caller adds its properties and then calls AddSpecialProperties.
        /// </summary>
        public ViewEx(Session session, Type objType)
            : base(session, objType)
        {
        }

        /// <summary>
        /// The caller's columns come first, so the key and lock columns always follow them. A null
        /// sequence throws before anything is added.
        /// </summary>
        public ViewEx(Session session, Type objType, IEnumerable<String> properties)
            : base(session, objType)
        {
            if (properties == null)
            {
                throw new ArgumentNullException("properties");
            }

            foreach (String property in properties)
            {
                this.AddNamedProperty(property);
            }

            this.AddSpecialProperties();
        }

        public Int32 KeyIndex { get; protected set; }
        public Int32 OptimisticLockFieldIndex { get; protected set; }

        public ViewProperty AddNamedProperty(String property)
        {
            return base.AddProperty(property, property);
        }

        /// <summary>
        /// Positions are taken as Count - 1 right after each add. For example, with two named
        /// columns the key gets index 2 and the lock field gets index 3. The method has to run
        /// after every named column is added, and each call appends the two columns again, which
        /// moves both indexes.
        /// </summary>
        public void AddSpecialProperties()
        {
            this.AddNamedProperty(DatabaseDescription.KeyPropertyName);
            this.KeyIndex = this.Properties.Count - 1;

            this.AddNamedProperty(DatabaseDescription.GetOptimisticLockFieldName(this.Session, this.ObjectType));
            this.OptimisticLockFieldIndex = this.Properties.Count - 1;
        }

        public IEnumerable<ViewRecord> AsIEnumerable()
        {
            return this.Cast<ViewRecord>();
        }

        public IList AsIList()
        {
            return this;
        }

        /// <summary>
        /// Combines GetViewRecordByKey with the view's IList.IndexOf, so it also costs a full scan
        /// of the records.
        /// </summary>
        public Int32 GetIndexByKey(Int32 id)
        {
            return this.AsIList().IndexOf(this.GetViewRecordByKey(id));
        }

        /// <summary>
        /// Scans the records in order and returns the first whose key column equals id, or null if
        /// none does. The key column must hold boxed Int32 values, because the unboxing cast fails
        /// for any other type.
        /// </summary>
        public ViewRecord GetViewRecordByKey(Int32 id)
        {
            return AsIEnumerable().FirstOrDefault(o => ((Int32)o[this.KeyIndex]) == id);
        }
    }

    public class ViewEx<TTable> : ViewEx
        where TTable : PersistentObject
    {
        /// <summary>
        /// A null criteria leaves Criteria as the base view has it. Otherwise
        /// XPQuery.TransformExpression turns the lambda into a CriteriaOperator.
        /// </summary>
        public ViewEx(Session session, Expression<Func<TTable, Object>> properties, Expression<Func<TTable, Boolean>> criteria)
            : this(session, properties)
        {
            if (criteria != null)
            {
                base.Criteria = session.GetQuery<TTable>().TransformExpression(criteria);
            }
        }

        /// <summary>
        /// Assigns Criteria unconditionally, so passing null clears any filter.
        /// </summary>
        public ViewEx(Session session, Expression<Func<TTable, Object>> properties, CriteriaOperator criteria)
            : this(session, properties)
        {
            base.Criteria = criteria;
        }

        public ViewEx(Session session, Expression<Func<TTable, Object>> properties)
            : base(session, typeof(TTable))
        {
            if (properties == null)
            {
                throw new ArgumentNullException("properties");
            }

            // When a value-type property is returned as Object, the compiler wraps it in a Convert
            // node, as in o => o.Id. Unwrapping that node lets it be recognised as a plain member
            // access.
            Expression body = (properties.Body is UnaryExpression) ? ((UnaryExpression)properties.Body).Operand : properties.Body;

            // For o => new { o.Name, o.Code }, the columns Name and Code are added. The member
            // names of the new object are used, so new { X = o.Name } adds a column named X, and
            // any other body shape adds nothing beyond the key and lock columns.
            if (body is NewExpression)
            {
                foreach (var member in ((NewExpression)body).Members)
                {
                    this.AddNamedProperty(member.Name);
                }
            }
            else
                if (body is MemberExpression)
                {
                    // Only the last member name is taken, so o => o.Company.Name adds a column
                    // named Name, not Company.Name.
                    this.AddNamedProperty(((MemberExpression)body).Member.Name);
                }

            this.AddSpecialProperties();
        }
    }
}
