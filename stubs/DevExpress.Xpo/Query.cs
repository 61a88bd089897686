// Stand-in for XPO written for this project: LINQ over a session. Queries load the objects of the class
// (narrowed in SQL where the first predicate allows it) and run with LINQ to objects; objects compare by key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class XPQuery<T> : XPQueryable<T>
    {
        public XPQuery(Session session) : base(session, null) { }

        /// <summary>
        /// Wraps the lambda unchanged in a LambdaCriteria instead of translating it into a tree of
        /// criteria operators and operand properties, as XPO does. This stub's Session.LoadObjects
        /// then reads it through ToSqlPrefilter and Fit.
        /// </summary>
        public CriteriaOperator TransformExpression(Expression<Func<T, bool>> expression) => new LambdaCriteria(expression);

        /// <summary>
        /// The session argument is ignored in this stub, and the result is the same LambdaCriteria
        /// wrapper as the instance overload.
        /// </summary>
        public static CriteriaOperator TransformExpression(Session session, Expression<Func<T, bool>> expression) => new LambdaCriteria(expression);
    }

    public class XPQueryable<T> : IOrderedQueryable<T>, IQueryProvider, IQueryRoot
    {
        internal XPQueryable(Session session, Expression expression)
        {
            Session = session;
            Expression = expression ?? Expression.Constant(this);
        }

        public Session Session { get; }
        public Expression Expression { get; }
        public Type ElementType => typeof(T);
        public IQueryProvider Provider => this;

        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)Run(Expression, true)).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression) => new XPQueryable<TElement>(Session, expression);

        public IQueryable CreateQuery(Expression expression) =>
            (IQueryable)Activator.CreateInstance(typeof(XPQueryable<>).MakeGenericType(expression.Type.GetGenericArguments().Last()), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { Session, expression }, null);

        public TResult Execute<TResult>(Expression expression) => (TResult)Run(expression, false);

        public object Execute(Expression expression) => Run(expression, false);

        /// <summary>Replaces the query root by the loaded objects and runs the expression with LINQ to objects.</summary>
        object Run(Expression expression, bool sequence)
        {
            var root = FindRoot(expression) ?? throw new NotSupportedException("No XPQuery root in " + expression);
            var rootType = root.Type.GetGenericArguments()[0];
            // Only a bare Any() or Count() called directly on the root becomes a database
            // aggregate here. Every other operator, including Sum, Max, ordering, Take and
            // projections, runs in memory after the class's objects are loaded, whereas XPO
            // translates such queries into SQL.
            if (!sequence && expression is MethodCallExpression top && top.Arguments.Count == 1 && top.Arguments[0] == root && top.Method.DeclaringType == typeof(Queryable)
                && (top.Method.Name == "Any" || top.Method.Name == "Count"))
            {
                var session = ((IQueryRoot)root.Value).Session;
                return session.Evaluate(session.GetClassInfo(rootType), new AggregateOperand(null, null, top.Method.Name == "Any" ? Aggregate.Exists : Aggregate.Count, null), null);
            }
            var criteria = FindPredicate(expression, root);
            var load = typeof(Session).GetMethod(nameof(Xpo.Session.LoadAll), BindingFlags.Instance | BindingFlags.NonPublic).MakeGenericMethod(rootType);
            var list = (IEnumerable)load.Invoke(((IQueryRoot)root.Value).Session, new object[] { criteria });
            var queryable = Queryable.AsQueryable(list);
            var rewritten = new RootReplacer(root, Expression.Constant(queryable)).Visit(expression);
            rewritten = new LinqRewriter().Visit(rewritten);
            if (sequence) return queryable.Provider.CreateQuery(rewritten);
            return queryable.Provider.Execute(rewritten);
        }

        static ConstantExpression FindRoot(Expression expression)
        {
            while (true)
            {
                if (expression is ConstantExpression constant && constant.Value is IQueryRoot) return constant;
                if (expression is MethodCallExpression call && call.Arguments.Count > 0) { expression = call.Arguments[0]; continue; }
                return null;
            }
        }

        static LambdaCriteria FindPredicate(Expression expression, ConstantExpression root)
        {
            while (expression is MethodCallExpression call && call.Arguments.Count > 0)
            {
                if (call.Arguments[0] == root)
                {
                    if (call.Method.DeclaringType == typeof(Queryable) && call.Arguments.Count == 2 && StripQuote(call.Arguments[1]) is LambdaExpression lambda
                        && lambda.Parameters.Count == 1 && lambda.ReturnType == typeof(bool)
                        && new[] { "Where", "Any", "All", "Count", "LongCount", "First", "FirstOrDefault", "Single", "SingleOrDefault", "Last", "LastOrDefault" }.Contains(call.Method.Name)
                        && call.Method.Name != "All")
                        return new LambdaCriteria(lambda);
                    return null;
                }
                expression = call.Arguments[0];
            }
            return null;
        }

        static Expression StripQuote(Expression e) => e is UnaryExpression u && u.NodeType == ExpressionType.Quote ? u.Operand : e;

        sealed class RootReplacer : ExpressionVisitor
        {
            readonly Expression from, to;
            public RootReplacer(Expression from, Expression to) { this.from = from; this.to = to; }
            public override Expression Visit(Expression node) => node == from ? to : base.Visit(node);
        }
    }

    /// <summary>Marks query roots.</summary>
    internal interface IQueryRoot
    {
        Session Session { get; }
    }

    /// <summary>A predicate given as a lambda: narrowed in SQL where its shape allows it, always checked on the objects.</summary>
    public sealed class LambdaCriteria : CriteriaOperator
    {
        Func<object, bool> fit;

        internal LambdaCriteria(LambdaExpression lambda) { Lambda = lambda; }

        public LambdaExpression Lambda { get; }

        internal bool Fit(object theObject)
        {
            if (fit == null)
            {
                var parameter = Expression.Parameter(typeof(object));
                var body = Expression.Invoke(new LinqRewriter().Visit(Lambda), Expression.Convert(parameter, Lambda.Parameters[0].Type));
                fit = Expression.Lambda<Func<object, bool>>(body, parameter).Compile();
            }
            return fit(theObject);
        }

        internal string ToSqlPrefilter(Session session, XPClassInfo classInfo, List<object> parameters) =>
            new LinqPrefilter(session, classInfo, Lambda.Parameters[0], parameters).Translate(Lambda.Body);

        public override string ToString() => Lambda.ToString();
    }

    /// <summary>Object equality by key and null-safe navigation and string case functions, as SQL would behave.</summary>
    internal sealed class LinqRewriter : ExpressionVisitor
    {
        static readonly MethodInfo keyEquals = typeof(LinqRewriter).GetMethod(nameof(KeyEquals), BindingFlags.Static | BindingFlags.NonPublic);
        static readonly MethodInfo lower = typeof(LinqRewriter).GetMethod(nameof(Lower), BindingFlags.Static | BindingFlags.NonPublic);
        static readonly MethodInfo upper = typeof(LinqRewriter).GetMethod(nameof(Upper), BindingFlags.Static | BindingFlags.NonPublic);

        internal static bool KeyEquals(object a, object b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (!(a is XPBaseObject x) || !(b is XPBaseObject y) || x.IsNew || y.IsNew) return false;
            return x.GetType() == y.GetType() && Equals(x.Session.GetKeyValue(x), y.Session.GetKeyValue(y));
        }

        static string Lower(string s) => s?.ToLower();
        static string Upper(string s) => s?.ToUpper();

        protected override Expression VisitBinary(BinaryExpression node)
        {
            if ((node.NodeType == ExpressionType.Equal || node.NodeType == ExpressionType.NotEqual) && node.Method == null
                && IsObject(node.Left.Type) && IsObject(node.Right.Type))
            {
                Expression call = Expression.Call(keyEquals, Expression.Convert(Visit(node.Left), typeof(object)), Expression.Convert(Visit(node.Right), typeof(object)));
                return node.NodeType == ExpressionType.Equal ? call : Expression.Not(call);
            }
            return base.VisitBinary(node);
        }

        static bool IsObject(Type type) => typeof(XPBaseObject).IsAssignableFrom(type) || type == typeof(object);

        protected override Expression VisitMethodCall(MethodCallExpression node)
        {
            if (node.Method.DeclaringType == typeof(string) && node.Object != null && node.Arguments.Count == 0)
            {
                if (node.Method.Name == "ToLower" || node.Method.Name == "ToLowerInvariant") return Expression.Call(lower, Visit(node.Object));
                if (node.Method.Name == "ToUpper" || node.Method.Name == "ToUpperInvariant") return Expression.Call(upper, Visit(node.Object));
            }
            return base.VisitMethodCall(node);
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            var inner = node.Expression;
            if (inner == null || inner is ConstantExpression || inner is ParameterExpression || inner.Type.IsValueType) return base.VisitMember(node);
            var visited = Visit(inner);
            var access = Expression.MakeMemberAccess(visited, node.Member);
            return Expression.Condition(Expression.Equal(visited, Expression.Constant(null, visited.Type)), Expression.Default(node.Type), access);
        }
    }

    /// <summary>
    /// Gives a SQL condition that every object fitting the lambda fulfils (it may let more through),
    /// or null where it cannot tell.
    /// </summary>
    internal sealed class LinqPrefilter
    {
        readonly Session session;
        readonly XPClassInfo classInfo;
        readonly ParameterExpression parameter;
        readonly List<object> parameters;

        public LinqPrefilter(Session session, XPClassInfo classInfo, ParameterExpression parameter, List<object> parameters)
        {
            this.session = session;
            this.classInfo = classInfo;
            this.parameter = parameter;
            this.parameters = parameters;
        }

        public string Translate(Expression e)
        {
            var count = parameters.Count;
            var sql = Condition(e);
            if (sql == null) parameters.RemoveRange(count, parameters.Count - count);
            return sql;
        }

        string Param(object value)
        {
            parameters.Add(value);
            return "?";
        }

        string Condition(Expression e)
        {
            switch (e.NodeType)
            {
                case ExpressionType.AndAlso:
                {
                    var b = (BinaryExpression)e;
                    var left = Translate(b.Left);
                    var right = Translate(b.Right);
                    return left == null ? right : right == null ? left : "(" + left + " AND " + right + ")";
                }
                case ExpressionType.OrElse:
                {
                    var b = (BinaryExpression)e;
                    var left = Translate(b.Left);
                    if (left == null) return null;
                    var right = Translate(b.Right);
                    return right == null ? null : "(" + left + " OR " + right + ")";
                }
                case ExpressionType.MemberAccess:
                {
                    var member = Column(e, out var viaKey);
                    return member != null && !viaKey && member.StorageType == typeof(bool) && member.Converter == null ? session.Column(member) + " = " + Param(true) : null;
                }
                case ExpressionType.Not:
                {
                    var member = Column(((UnaryExpression)e).Operand, out var viaKey);
                    return member != null && !viaKey && member.StorageType == typeof(bool) && member.Converter == null ? "(" + session.Column(member) + " = " + Param(false) + " OR " + session.Column(member) + " IS NULL)" : null;
                }
                case ExpressionType.Equal:
                case ExpressionType.NotEqual:
                case ExpressionType.LessThan:
                case ExpressionType.LessThanOrEqual:
                case ExpressionType.GreaterThan:
                case ExpressionType.GreaterThanOrEqual:
                {
                    var b = (BinaryExpression)e;
                    var type = e.NodeType;
                    var member = Column(b.Left, out var viaKey);
                    Expression other = b.Right;
                    if (member == null)
                    {
                        member = Column(b.Right, out viaKey);
                        other = b.Left;
                        type = Mirror(type);
                    }
                    if (member == null || !TryValue(other, out var value) || value == null) return null;
                    return Compare(member, viaKey, type, value);
                }
                default:
                    return null;
            }
        }

        static ExpressionType Mirror(ExpressionType type)
        {
            switch (type)
            {
                case ExpressionType.LessThan: return ExpressionType.GreaterThan;
                case ExpressionType.LessThanOrEqual: return ExpressionType.GreaterThanOrEqual;
                case ExpressionType.GreaterThan: return ExpressionType.LessThan;
                case ExpressionType.GreaterThanOrEqual: return ExpressionType.LessThanOrEqual;
                default: return type;
            }
        }

        string Compare(XPMemberInfo member, bool viaKey, ExpressionType type, object value)
        {
            var column = session.Column(member);
            if (member.IsReference && !viaKey)
            {
                if (type != ExpressionType.Equal) return null;
                return value is XPBaseObject o && !o.IsNew ? column + " = " + Param(session.GetKeyValue(o)) : null;
            }
            if (value is XPBaseObject) return null;
            var storageType = viaKey ? member.ReferenceType.KeyProperty.StorageType : member.StorageType;
            if (storageType == typeof(float) || storageType == typeof(double) || storageType == typeof(TimeSpan) || storageType == typeof(byte[])) return null;
            var memberType = viaKey ? storageType : Nullable.GetUnderlyingType(member.MemberType) ?? member.MemberType;
            var converter = viaKey ? null : member.Converter;
            object storage;
            if (converter != null)
            {
                if (!memberType.IsInstanceOfType(value)) return null;
                storage = converter.ConvertToStorageType(value);
            }
            else storage = value is Enum ? Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())) : value;
            if (storage == null) return null;
            var orNull = storage is string ? "" : storage.Equals(Activator.CreateInstance(storage.GetType())) ? " OR " + column + " IS NULL" : "";
            switch (type)
            {
                case ExpressionType.Equal:
                    return "(" + column + " = " + Param(storage) + orNull + ")";
                case ExpressionType.NotEqual:
                    return "(" + column + " <> " + Param(storage) + " OR " + column + " IS NULL)";
            }
            var ordered = storageType == typeof(int) || storageType == typeof(long) || storageType == typeof(short) || storageType == typeof(decimal) || storageType == typeof(DateTime);
            if (!ordered || converter != null && memberType != typeof(DateTime)) return null;
            var op = type == ExpressionType.LessThan || type == ExpressionType.LessThanOrEqual ? " <= " : " >= ";
            return "(" + column + op + Param(storage) + " OR " + column + " IS NULL)";
        }

        static Expression StripConvert(Expression e)
        {
            while (e.NodeType == ExpressionType.Convert || e.NodeType == ExpressionType.ConvertChecked) e = ((UnaryExpression)e).Operand;
            return e;
        }

        /// <summary>The mapped member read by p.Member, or the reference read by p.Reference.Key.</summary>
        XPMemberInfo Column(Expression e, out bool viaKey)
        {
            viaKey = false;
            if (!(StripConvert(e) is MemberExpression access)) return null;
            if (access.Expression == parameter) return classInfo.FindMember(access.Member.Name) is XPMemberInfo m && !m.IsOptimisticLock ? m : null;
            if (access.Expression is MemberExpression inner && inner.Expression == parameter)
            {
                var reference = classInfo.FindMember(inner.Member.Name);
                if (reference != null && reference.IsReference && reference.ReferenceType.KeyProperty?.Name == access.Member.Name) { viaKey = true; return reference; }
            }
            return null;
        }

        /// <summary>Reads constants and members of constants without compiling.</summary>
        static bool TryValue(Expression e, out object value)
        {
            value = null;
            switch (e)
            {
                case ConstantExpression constant:
                    value = constant.Value;
                    return true;
                case UnaryExpression unary when unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked:
                    if (!TryValue(unary.Operand, out value)) return false;
                    if (value == null) return true;
                    var target = Nullable.GetUnderlyingType(unary.Type) ?? unary.Type;
                    if (target.IsEnum) value = Enum.ToObject(target, value);
                    else if (value is IConvertible && target.IsPrimitive) value = Convert.ChangeType(value, target);
                    return true;
                case MemberExpression member:
                    object instance = null;
                    if (member.Expression != null && !TryValue(member.Expression, out instance)) return false;
                    if (member.Expression != null && instance == null) return false;
                    if (member.Member is FieldInfo field) { value = field.GetValue(instance); return true; }
                    if (member.Member is PropertyInfo property && (instance == null || !(instance is XPBaseObject))) { value = property.GetValue(instance); return true; }
                    return false;
                default:
                    return false;
            }
        }
    }
}
