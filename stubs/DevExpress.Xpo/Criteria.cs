// Stand-in for XPO written for this project: criteria operators, the parser for the strings the program builds,
// evaluation on loaded objects and translation of simple criteria to SQL.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator
    {
        /// <summary>
        /// An empty or blank string gives null here as in XPO, but a null string throws here when
        /// the constructor reads its length, unlike XPO, where Parse of null gives null.
        /// </summary>
        public static CriteriaOperator Parse(string criteria, params object[] parameters) => new CriteriaParser(criteria, parameters).ParseAll();
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        public override string ToString() => "[" + PropertyName + "]";
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }
        public object Value { get; set; }
        /// <summary>
        /// Numbers and dates print through Convert.ToString with no type suffix or date delimiters,
        /// unlike XPO, which writes a decimal as 1.5m and a date between # signs, so the text can
        /// parse back here as another value type.
        /// </summary>
        public override string ToString() => Value is string s ? "'" + s.Replace("'", "''") + "'" : Value == null ? "null" : Convert.ToString(Value, CultureInfo.InvariantCulture);
    }

    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator() { }
        public BinaryOperator(string propertyName, object value) : this(propertyName, value, BinaryOperatorType.Equal) { }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type) : this(new OperandProperty(propertyName), value as CriteriaOperator ?? new OperandValue(value), type) { }
        public BinaryOperator(CriteriaOperator opLeft, object opRight) : this(opLeft, opRight, BinaryOperatorType.Equal) { }
        public BinaryOperator(CriteriaOperator opLeft, object opRight, BinaryOperatorType type) : this(opLeft, opRight as CriteriaOperator ?? new OperandValue(opRight), type) { }
        public BinaryOperator(CriteriaOperator opLeft, CriteriaOperator opRight, BinaryOperatorType type)
        {
            LeftOperand = opLeft;
            RightOperand = opRight;
            OperatorType = type;
        }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
        /// <summary>
        /// Prints the enum name, as [Age] Greater 5, where XPO prints the operator sign, as [Age]
        /// &gt; 5; this stub's parser stops at Greater and throws on that text.
        /// </summary>
        public override string ToString() => LeftOperand + " " + OperatorType + " " + RightOperand;
    }

    public enum GroupOperatorType { And, Or }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator() { }
        public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            Operands.AddRange(operands.Where(o => !ReferenceEquals(o, null)));
        }
        public GroupOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get; } = new List<CriteriaOperator>();
        public override string ToString() => "(" + string.Join(" " + OperatorType + " ", Operands) + ")";
    }

    public enum UnaryOperatorType { Not, IsNull, Minus, Plus, BitwiseNot }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator() { }
        public UnaryOperator(UnaryOperatorType type, CriteriaOperator operand) { OperatorType = type; Operand = operand; }
        public UnaryOperator(UnaryOperatorType type, string propertyName) : this(type, new OperandProperty(propertyName)) { }
        public UnaryOperatorType OperatorType { get; set; }
        public CriteriaOperator Operand { get; set; }
        /// <summary>
        /// Prints forms such as IsNull([Name]) and Not([Flag]), where XPO prints [Name] Is Null and
        /// Not [Flag]; this parser rejects IsNull( as an unknown function.
        /// </summary>
        public override string ToString() => OperatorType + "(" + Operand + ")";
    }

    public class InOperator : CriteriaOperator
    {
        public InOperator() { }
        public InOperator(string propertyName, IEnumerable values) : this(new OperandProperty(propertyName), values.Cast<object>().Select(v => v as CriteriaOperator ?? new OperandValue(v))) { }
        public InOperator(CriteriaOperator leftOperand, IEnumerable<CriteriaOperator> operands)
        {
            LeftOperand = leftOperand;
            Operands.AddRange(operands);
        }
        public CriteriaOperator LeftOperand { get; set; }
        public List<CriteriaOperator> Operands { get; } = new List<CriteriaOperator>();
        public override string ToString() => LeftOperand + " In (" + string.Join(", ", Operands) + ")";
    }

    /// <summary>
    /// Only Lower and Upper exist in this stub, so the parser throws for any other function name,
    /// such as Len or Contains, which XPO's function set includes.
    /// </summary>
    public enum FunctionOperatorType { Lower, Upper }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator() { }
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands)
        {
            OperatorType = type;
            Operands.AddRange(operands);
        }
        public FunctionOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get; } = new List<CriteriaOperator>();
        public override string ToString() => OperatorType + "(" + string.Join(", ", Operands) + ")";
    }

    public enum Aggregate { Exists, Count, Max, Min, Avg, Sum, Single }

    public class AggregateOperand : CriteriaOperator
    {
        public AggregateOperand() { }
        public AggregateOperand(string collectionProperty, Aggregate type) : this(collectionProperty, (string)null, type) { }
        public AggregateOperand(string collectionProperty, string aggregatedExpression, Aggregate type)
            : this(string.IsNullOrEmpty(collectionProperty) ? null : new OperandProperty(collectionProperty), aggregatedExpression == null ? null : CriteriaOperator.Parse(aggregatedExpression), type, null) { }
        public AggregateOperand(OperandProperty collectionProperty, CriteriaOperator aggregatedExpression, Aggregate type, CriteriaOperator condition)
        {
            CollectionProperty = collectionProperty;
            AggregatedExpression = aggregatedExpression;
            AggregateType = type;
            Condition = condition;
        }
        public OperandProperty CollectionProperty { get; set; }
        public CriteriaOperator AggregatedExpression { get; set; }
        public Aggregate AggregateType { get; set; }
        public CriteriaOperator Condition { get; set; }
        public override string ToString() => AggregateType + "(" + AggregatedExpression + ")";
    }

    /// <summary>Parses paths, ? parameters, literals, comparisons, And/Or/Not, In, Lower/Upper and the aggregates.</summary>
    internal sealed class CriteriaParser
    {
        readonly List<string> tokens = new List<string>();
        readonly object[] parameters;
        int position, parameterIndex;

        public CriteriaParser(string text, object[] parameters)
        {
            this.parameters = parameters ?? new object[0];
            var i = 0;
            while (i < text.Length)
            {
                var c = text[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                var start = i;
                if (c == '\'')
                {
                    var builder = new StringBuilder("'");
                    i++;
                    while (i < text.Length)
                    {
                        if (text[i] == '\'') { if (i + 1 < text.Length && text[i + 1] == '\'') { builder.Append('\''); i += 2; continue; } i++; break; }
                        builder.Append(text[i++]);
                    }
                    tokens.Add(builder.ToString());
                    continue;
                }
                if (c == '[')
                {
                    var end = text.IndexOf(']', i);
                    tokens.Add(text.Substring(i + 1, end - i - 1));
                    i = end + 1;
                    while (i < text.Length && text[i] == '.' && i + 1 < text.Length && text[i + 1] == '[')
                    {
                        end = text.IndexOf(']', i + 1);
                        tokens[tokens.Count - 1] += "." + text.Substring(i + 2, end - i - 2);
                        i = end + 1;
                    }
                    continue;
                }
                if (char.IsLetter(c) || c == '_')
                {
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.')) i++;
                }
                else if (char.IsDigit(c))
                {
                    while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.')) i++;
                    if (i < text.Length && "mMfFlL".IndexOf(text[i]) >= 0) i++;
                }
                else
                {
                    var two = i + 1 < text.Length ? text.Substring(i, 2) : null;
                    i += two == "==" || two == "!=" || two == "<>" || two == "<=" || two == ">=" || two == "&&" || two == "||" ? 2 : 1;
                }
                tokens.Add(text.Substring(start, i - start));
            }
        }

        string Peek => position < tokens.Count ? tokens[position] : null;

        bool Accept(params string[] options)
        {
            if (Peek != null && options.Any(o => string.Equals(o, Peek, StringComparison.OrdinalIgnoreCase))) { position++; return true; }
            return false;
        }

        void Expect(string token)
        {
            if (!Accept(token)) throw new FormatException("Criteria: '" + token + "' expected at " + (Peek ?? "end"));
        }

        public CriteriaOperator ParseAll()
        {
            if (tokens.Count == 0) return null;
            var result = ParseOr();
            if (Peek != null) throw new FormatException("Criteria: unexpected '" + Peek + "'");
            return result;
        }

        CriteriaOperator ParseOr()
        {
            var left = ParseAnd();
            while (Accept("||", "or")) left = Combine(GroupOperatorType.Or, left, ParseAnd());
            return left;
        }

        CriteriaOperator ParseAnd()
        {
            var left = ParseNot();
            while (Accept("&&", "and")) left = Combine(GroupOperatorType.And, left, ParseNot());
            return left;
        }

        static CriteriaOperator Combine(GroupOperatorType type, CriteriaOperator left, CriteriaOperator right)
        {
            if (left is GroupOperator group && group.OperatorType == type) { group.Operands.Add(right); return group; }
            return new GroupOperator(type, left, right);
        }

        CriteriaOperator ParseNot()
        {
            if (Accept("!", "not")) return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            return ParseComparison();
        }

        CriteriaOperator ParseComparison()
        {
            var left = ParsePrimary();
            if (Accept("is"))
            {
                var not = Accept("not");
                Expect("null");
                CriteriaOperator isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
                return not ? new UnaryOperator(UnaryOperatorType.Not, isNull) : isNull;
            }
            if (Accept("in"))
            {
                Expect("(");
                var values = new List<CriteriaOperator>();
                if (!Accept(")")) { do values.Add(ParsePrimary()); while (Accept(",")); Expect(")"); }
                return new InOperator(left, values);
            }
            // Only one comparison or & may follow a primary here, and arithmetic operators, Like
            // and Between are not parsed. Text such as [A] + 1 = 2 reads A, returns at +, and then
            // ParseAll throws on the leftover token, although XPO parses it.
            var op = Peek;
            BinaryOperatorType type;
            switch (op)
            {
                case "=": case "==": type = BinaryOperatorType.Equal; break;
                case "!=": case "<>": type = BinaryOperatorType.NotEqual; break;
                case "<": type = BinaryOperatorType.Less; break;
                case "<=": type = BinaryOperatorType.LessOrEqual; break;
                case ">": type = BinaryOperatorType.Greater; break;
                case ">=": type = BinaryOperatorType.GreaterOrEqual; break;
                case "&": type = BinaryOperatorType.BitwiseAnd; break;
                default: return left;
            }
            position++;
            return new BinaryOperator(left, ParsePrimary(), type);
        }

        CriteriaOperator ParsePrimary()
        {
            var token = Peek ?? throw new FormatException("Criteria: unexpected end");
            position++;
            if (token == "(") { var inner = ParseOr(); Expect(")"); return inner; }
            if (token == "?") return new OperandValue(parameterIndex < parameters.Length ? parameters[parameterIndex++] : null);
            if (token.StartsWith("'", StringComparison.Ordinal)) return new OperandValue(token.Substring(1));
            if (char.IsDigit(token[0]))
            {
                var suffix = char.ToLowerInvariant(token[token.Length - 1]);
                var number = char.IsLetter(suffix) ? token.Substring(0, token.Length - 1) : token;
                if (suffix == 'm') return new OperandValue(decimal.Parse(number, CultureInfo.InvariantCulture));
                if (suffix == 'f') return new OperandValue(float.Parse(number, CultureInfo.InvariantCulture));
                if (suffix == 'l') return new OperandValue(long.Parse(number, CultureInfo.InvariantCulture));
                if (number.Contains(".")) return new OperandValue(double.Parse(number, CultureInfo.InvariantCulture));
                return new OperandValue(int.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? (object)i : long.Parse(number, CultureInfo.InvariantCulture));
            }
            if (token == "-") { var operand = ParsePrimary(); return operand is OperandValue v && v.Value is int n ? new OperandValue(-n) : new UnaryOperator(UnaryOperatorType.Minus, operand); }
            switch (token.ToLowerInvariant())
            {
                case "true": return new OperandValue(true);
                case "false": return new OperandValue(false);
                case "null": return new OperandValue(null);
            }
            if (Accept("("))
            {
                var arguments = new List<CriteriaOperator>();
                if (!Accept(")")) { do arguments.Add(ParseOr()); while (Accept(",")); Expect(")"); }
                // Aggregates parse here only in the bare form, such as Count() or Max([Price]),
                // with no collection property. XPO's form [Orders].Count() fails here: the dot
                // after [Orders] becomes a token of its own, and ParseAll throws on it.
                if (Enum.TryParse<Aggregate>(token, true, out var aggregate))
                    return new AggregateOperand(null, arguments.FirstOrDefault(), aggregate, null);
                if (Enum.TryParse<FunctionOperatorType>(token, true, out var function))
                    return new FunctionOperator(function, arguments.ToArray());
                throw new FormatException("Criteria: unknown function " + token);
            }
            return new OperandProperty(token);
        }
    }

    /// <summary>Evaluates criteria on a loaded object.</summary>
    internal static class CriteriaEvaluator
    {
        public static bool Fit(CriteriaOperator criteria, object theObject, Session session) => ReferenceEquals(criteria, null) || Evaluate(criteria, theObject, session) is bool b && b;

        public static object Evaluate(CriteriaOperator criteria, object theObject, Session session)
        {
            switch (criteria)
            {
                case null: return null;
                case OperandValue value: return value.Value;
                case OperandProperty property: return GetPath(theObject, property.PropertyName, session);
                case GroupOperator group:
                    return group.OperatorType == GroupOperatorType.And
                        ? group.Operands.All(o => Evaluate(o, theObject, session) is bool b && b)
                        : group.Operands.Any(o => Evaluate(o, theObject, session) is bool b && b);
                case UnaryOperator unary:
                    var operand = Evaluate(unary.Operand, theObject, session);
                    switch (unary.OperatorType)
                    {
                        case UnaryOperatorType.Not: return operand is bool nb ? !nb : (object)null;
                        case UnaryOperatorType.IsNull: return operand == null;
                        case UnaryOperatorType.Minus: return operand == null ? null : (object)(-Convert.ToDecimal(operand, CultureInfo.InvariantCulture));
                        default: return operand;
                    }
                case InOperator inOperator:
                    var left = Normalize(Evaluate(inOperator.LeftOperand, theObject, session));
                    return inOperator.Operands.Any(o => Compare(left, Normalize(Evaluate(o, theObject, session))) == 0);
                case FunctionOperator function:
                    var arguments = function.Operands.Select(o => Evaluate(o, theObject, session)).ToArray();
                    return function.OperatorType == FunctionOperatorType.Lower ? (arguments[0] as string)?.ToLower() : (arguments[0] as string)?.ToUpper();
                case BinaryOperator binary:
                    var a = Normalize(Evaluate(binary.LeftOperand, theObject, session));
                    var b2 = Normalize(Evaluate(binary.RightOperand, theObject, session));
                    switch (binary.OperatorType)
                    {
                        case BinaryOperatorType.Equal: return Compare(a, b2) == 0;
                        case BinaryOperatorType.NotEqual: return Compare(a, b2) != 0;
                        case BinaryOperatorType.BitwiseAnd: return a == null || b2 == null ? null : (object)(Convert.ToInt64(a, CultureInfo.InvariantCulture) & Convert.ToInt64(b2, CultureInfo.InvariantCulture));
                    }
                    if (a == null || b2 == null) return false;
                    var order = Compare(a, b2);
                    switch (binary.OperatorType)
                    {
                        case BinaryOperatorType.Less: return order < 0;
                        case BinaryOperatorType.LessOrEqual: return order <= 0;
                        case BinaryOperatorType.Greater: return order > 0;
                        case BinaryOperatorType.GreaterOrEqual: return order >= 0;
                    }
                    throw new NotSupportedException(binary.OperatorType.ToString());
                default:
                    throw new NotSupportedException(criteria.GetType().Name);
            }
        }

        public static object GetPath(object theObject, string path, Session session)
        {
            var current = theObject;
            foreach (var part in path.Split('.'))
            {
                if (current == null) return null;
                if (part == "This") continue;
                if (current is XPBaseObject xp)
                {
                    var member = session.GetClassInfo(xp).FindMember(part);
                    if (member != null) { current = member.GetValue(xp); continue; }
                }
                var property = current.GetType().GetProperty(part) ?? throw new InvalidOperationException("Property '" + part + "' not found in " + current.GetType().Name);
                current = property.GetValue(current);
            }
            return current;
        }

        /// <summary>Objects compare by key, enums and numbers by value.</summary>
        public static object Normalize(object value)
        {
            switch (value)
            {
                case XPBaseObject o: return o.Session.IsNewObject(o) ? (object)o : Convert.ToDecimal(o.Session.GetKeyValue(o), CultureInfo.InvariantCulture);
                case Enum e: return Convert.ToDecimal(e, CultureInfo.InvariantCulture);
                case bool _: case string _: case DateTime _: case TimeSpan _: case Guid _: return value;
                case IConvertible c when !(value is char): return Convert.ToDecimal(c, CultureInfo.InvariantCulture);
                default: return value;
            }
        }

        public static int Compare(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null ? 0 : a == null ? -1 : 1;
            if (a is string s1 && b is string s2) return string.CompareOrdinal(s1, s2);
            if (a is IComparable comparable && a.GetType() == b.GetType()) return comparable.CompareTo(b);
            return Equals(a, b) ? 0 : 1;
        }
    }

    /// <summary>Translates criteria on direct columns (and reference.Key) to a SQL condition, or gives null.</summary>
    internal static class CriteriaToSql
    {
        public static string Translate(CriteriaOperator criteria, Session session, XPClassInfo classInfo, List<object> parameters)
        {
            var count = parameters.Count;
            var sql = Condition(criteria, session, classInfo, parameters);
            if (sql == null) parameters.RemoveRange(count, parameters.Count - count);
            return sql;
        }

        public static XPMemberInfo Member(CriteriaOperator operand, XPClassInfo classInfo)
        {
            if (!(operand is OperandProperty property)) return null;
            var parts = property.PropertyName.Split('.');
            var member = classInfo.FindMember(parts[0]);
            if (member == null || parts.Length > 2) return null;
            if (parts.Length == 2 && !(member.IsReference && member.ReferenceType.KeyProperty?.Name == parts[1])) return null;
            return member;
        }

        static string Condition(CriteriaOperator criteria, Session session, XPClassInfo classInfo, List<object> parameters)
        {
            switch (criteria)
            {
                case OperandValue value when value.Value is bool flag: return flag ? "1=1" : "1=0";
                case OperandProperty _:
                    var boolMember = Member(criteria, classInfo);
                    return boolMember != null && boolMember.StorageType == typeof(bool) ? session.Column(boolMember) + " = ?" + Add(parameters, session, true) : null;
                case GroupOperator group:
                    if (group.Operands.Count == 0) return "1=1";
                    var parts = group.Operands.Select(o => Condition(o, session, classInfo, parameters)).ToList();
                    return parts.Any(p => p == null) ? null : "(" + string.Join(group.OperatorType == GroupOperatorType.And ? " AND " : " OR ", parts) + ")";
                case UnaryOperator unary when unary.OperatorType == UnaryOperatorType.Not:
                    var inner = Condition(unary.Operand, session, classInfo, parameters);
                    return inner == null ? null : "NOT (" + inner + ")";
                case UnaryOperator isNull when isNull.OperatorType == UnaryOperatorType.IsNull:
                    var nullOperand = Operand(isNull.Operand, null, session, classInfo, parameters);
                    return nullOperand == null ? null : nullOperand + " IS NULL";
                case InOperator inOperator:
                    var inMember = Member(inOperator.LeftOperand, classInfo);
                    var left = Operand(inOperator.LeftOperand, null, session, classInfo, parameters);
                    if (left == null) return null;
                    if (inOperator.Operands.Count == 0) return "1=0";
                    var items = inOperator.Operands.Select(o => Operand(o, inMember, session, classInfo, parameters)).ToList();
                    return items.Any(i => i == null) ? null : left + " IN (" + string.Join(", ", items) + ")";
                case BinaryOperator binary:
                    var member = Member(binary.LeftOperand, classInfo) ?? Member(binary.RightOperand, classInfo) ?? FunctionMember(binary.LeftOperand, classInfo) ?? FunctionMember(binary.RightOperand, classInfo);
                    if (binary.RightOperand is OperandValue rightValue && rightValue.Value == null || binary.LeftOperand is OperandValue leftValue && leftValue.Value == null)
                    {
                        var other = Operand(binary.RightOperand is OperandValue rv && rv.Value == null ? binary.LeftOperand : binary.RightOperand, member, session, classInfo, parameters);
                        if (other == null) return null;
                        if (binary.OperatorType == BinaryOperatorType.Equal) return other + " IS NULL";
                        if (binary.OperatorType == BinaryOperatorType.NotEqual) return other + " IS NOT NULL";
                        return null;
                    }
                    var a = Operand(binary.LeftOperand, member, session, classInfo, parameters);
                    var b = a == null ? null : Operand(binary.RightOperand, member, session, classInfo, parameters);
                    if (b == null) return null;
                    switch (binary.OperatorType)
                    {
                        case BinaryOperatorType.Equal: return a + " = " + b;
                        case BinaryOperatorType.NotEqual: return a + " <> " + b;
                        case BinaryOperatorType.Less: return a + " < " + b;
                        case BinaryOperatorType.LessOrEqual: return a + " <= " + b;
                        case BinaryOperatorType.Greater: return a + " > " + b;
                        case BinaryOperatorType.GreaterOrEqual: return a + " >= " + b;
                    }
                    return null;
                default:
                    return null;
            }
        }

        static XPMemberInfo FunctionMember(CriteriaOperator operand, XPClassInfo classInfo) =>
            operand is FunctionOperator f && f.Operands.Count == 1 ? Member(f.Operands[0], classInfo) : null;

        static string Operand(CriteriaOperator operand, XPMemberInfo comparedMember, Session session, XPClassInfo classInfo, List<object> parameters)
        {
            switch (operand)
            {
                case OperandProperty _:
                    var member = Member(operand, classInfo);
                    return member == null ? null : session.Column(member);
                case OperandValue value:
                    return "?" + Add(parameters, session, ValueFor(comparedMember, value.Value, session));
                case FunctionOperator function when function.Operands.Count == 1 && (function.OperatorType == FunctionOperatorType.Lower || function.OperatorType == FunctionOperatorType.Upper):
                    var inner = function.Operands[0] is OperandValue v ? "?" + Add(parameters, session, v.Value) : Operand(function.Operands[0], comparedMember, session, classInfo, parameters);
                    return inner == null ? null : (function.OperatorType == FunctionOperatorType.Lower ? session.Dialect.Lower : session.Dialect.Upper) + "(" + inner + ")";
                default:
                    return null;
            }
        }

        static string Add(List<object> parameters, Session session, object value)
        {
            parameters.Add(value);
            return string.Empty;
        }

        /// <summary>The value as stored in the compared member's column.</summary>
        static object ValueFor(XPMemberInfo member, object value, Session session)
        {
            if (value is XPBaseObject o) return session.GetKeyValue(o);
            if (member == null || member.IsReference || value == null) return value;
            var type = Nullable.GetUnderlyingType(member.MemberType) ?? member.MemberType;
            if (member.Converter != null && type.IsInstanceOfType(value)) return member.Converter.ConvertToStorageType(value);
            return value;
        }
    }
}
