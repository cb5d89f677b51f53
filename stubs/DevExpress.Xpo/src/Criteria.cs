// Stand-in for DevExpress XPO: criteria operators (DevExpress.Data.Filtering), their parser and their evaluation against objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType
    {
        Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like, BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus
    }

    public enum GroupOperatorType { And, Or }

    public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }

    public enum Aggregate { Exists, Count, Max, Min, Avg, Sum, Single }

    public enum FunctionOperatorType
    {
        None, Custom, CustomNonDeterministic, Iif, IsNull, IsNullOrEmpty, Trim, Len, Substring, Upper, Lower, Concat, Ascii, Char, ToStr, Replace, Reverse, Insert, CharIndex, Remove,
        Abs, Sqr, Cos, Sin, Atn, Exp, Log, Rnd, Tan, Sign, Round, Floor, Ceiling, Max, Min, Power, ToInt, ToLong, ToFloat, ToDouble, ToDecimal,
        LocalDateTimeToday, LocalDateTimeNow, Now, Today, UtcNow, GetDate, GetYear, GetMonth, GetDay, GetHour, GetMinute, GetSecond, GetDayOfWeek, GetDayOfYear, GetTimeOfDay,
        AddDays, AddHours, AddMinutes, AddMonths, AddSeconds, AddYears, StartsWith, EndsWith, Contains, PadLeft, PadRight
    }

    public abstract class CriteriaOperator
    {
        public static CriteriaOperator Parse(string criteria, params object[] parameters) =>
            string.IsNullOrWhiteSpace(criteria) ? null : new CriteriaParser(criteria, parameters).ParseAll();

        public static CriteriaOperator And(params CriteriaOperator[] operands) => GroupOperator.Combine(GroupOperatorType.And, operands);
        public static CriteriaOperator Or(params CriteriaOperator[] operands) => GroupOperator.Combine(GroupOperatorType.Or, operands);
        public static CriteriaOperator And(IEnumerable<CriteriaOperator> operands) => And(operands.ToArray());
        public static CriteriaOperator Or(IEnumerable<CriteriaOperator> operands) => Or(operands.ToArray());

        public static bool Equals(CriteriaOperator a, CriteriaOperator b) => ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);

        public static string ToString(CriteriaOperator criteria) => ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString();

        public static CriteriaOperator operator &(CriteriaOperator left, CriteriaOperator right) => And(left, right);
        public static CriteriaOperator operator |(CriteriaOperator left, CriteriaOperator right) => Or(left, right);
        public static CriteriaOperator operator !(CriteriaOperator operand) => new UnaryOperator(UnaryOperatorType.Not, operand);

        public override bool Equals(object obj) => obj is CriteriaOperator c && c.ToString() == ToString();
        public override int GetHashCode() => ToString().GetHashCode();
    }

    /// <summary>Criteria made from a LINQ predicate (XPQuery.TransformExpression).</summary>
    public sealed class LambdaCriteria : CriteriaOperator
    {
        readonly string _text;
        public LambdaCriteria(Func<object, bool> predicate, string text) { Predicate = predicate; _text = text; }
        public Func<object, bool> Predicate { get; }
        public override string ToString() => _text;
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
        public virtual object Value { get; set; }

        public static implicit operator OperandValue(DateTime value) => new OperandValue(value);
        public static implicit operator OperandValue(int value) => new OperandValue(value);
        public static implicit operator OperandValue(long value) => new OperandValue(value);
        public static implicit operator OperandValue(decimal value) => new OperandValue(value);
        public static implicit operator OperandValue(double value) => new OperandValue(value);
        public static implicit operator OperandValue(bool value) => new OperandValue(value);
        public static implicit operator OperandValue(string value) => new OperandValue(value);
        public static implicit operator OperandValue(Guid value) => new OperandValue(value);

        public override string ToString()
        {
            switch (Value)
            {
                case null: return "null";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case DateTime d: return "#" + d.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture) + "#";
                case bool b: return b ? "True" : "False";
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return Value.ToString();
            }
        }
    }

    public class ConstantValue : OperandValue
    {
        public ConstantValue() { }
        public ConstantValue(object value) : base(value) { }
    }

    public class OperandParameter : OperandValue
    {
        public OperandParameter() { }
        public OperandParameter(string parameterName, object value = null) : base(value) { ParameterName = parameterName; }
        public string ParameterName { get; set; }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator() { }

        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type)
        {
            LeftOperand = leftOperand;
            RightOperand = rightOperand;
            OperatorType = type;
        }

        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
            : this(new OperandProperty(propertyName), value as CriteriaOperator ?? new OperandValue(value), type) { }

        public BinaryOperator(string propertyName, object value) : this(propertyName, value, BinaryOperatorType.Equal) { }

        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }

        public override string ToString() => $"{LeftOperand} {Symbol(OperatorType)} {RightOperand}";

        static string Symbol(BinaryOperatorType t)
        {
            switch (t)
            {
                case BinaryOperatorType.Equal: return "=";
                case BinaryOperatorType.NotEqual: return "<>";
                case BinaryOperatorType.Greater: return ">";
                case BinaryOperatorType.Less: return "<";
                case BinaryOperatorType.LessOrEqual: return "<=";
                case BinaryOperatorType.GreaterOrEqual: return ">=";
                case BinaryOperatorType.Like: return "Like";
                case BinaryOperatorType.Plus: return "+";
                case BinaryOperatorType.Minus: return "-";
                case BinaryOperatorType.Multiply: return "*";
                case BinaryOperatorType.Divide: return "/";
                case BinaryOperatorType.Modulo: return "%";
                case BinaryOperatorType.BitwiseAnd: return "&";
                case BinaryOperatorType.BitwiseOr: return "|";
                default: return "^";
            }
        }
    }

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

        public static CriteriaOperator Combine(GroupOperatorType type, params CriteriaOperator[] operands)
        {
            var list = operands.Where(o => !ReferenceEquals(o, null)).ToList();
            if (list.Count == 0) return null;
            if (list.Count == 1) return list[0];
            return new GroupOperator(type, list);
        }

        public override string ToString() =>
            "(" + string.Join(OperatorType == GroupOperatorType.And ? " And " : " Or ", Operands.Select(o => o.ToString())) + ")";
    }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator() { }
        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand) { OperatorType = operatorType; Operand = operand; }
        public UnaryOperator(UnaryOperatorType operatorType, string propertyName) : this(operatorType, new OperandProperty(propertyName)) { }
        public UnaryOperatorType OperatorType { get; set; }
        public CriteriaOperator Operand { get; set; }

        public override string ToString() =>
            OperatorType == UnaryOperatorType.IsNull ? $"{Operand} Is Null" : OperatorType == UnaryOperatorType.Not ? $"Not {Operand}" : $"-{Operand}";
    }

    public class NotOperator : UnaryOperator
    {
        public NotOperator() { OperatorType = UnaryOperatorType.Not; }
        public NotOperator(CriteriaOperator operand) : base(UnaryOperatorType.Not, operand) { }
    }

    public class NullOperator : UnaryOperator
    {
        public NullOperator() { OperatorType = UnaryOperatorType.IsNull; }
        public NullOperator(CriteriaOperator operand) : base(UnaryOperatorType.IsNull, operand) { }
        public NullOperator(string propertyName) : base(UnaryOperatorType.IsNull, propertyName) { }
    }

    public class InOperator : CriteriaOperator
    {
        public InOperator() { }

        public InOperator(CriteriaOperator leftOperand, IEnumerable<CriteriaOperator> operands)
        {
            LeftOperand = leftOperand;
            Operands.AddRange(operands);
        }

        public InOperator(CriteriaOperator leftOperand, params CriteriaOperator[] operands) : this(leftOperand, (IEnumerable<CriteriaOperator>)operands) { }

        public InOperator(string propertyName, IEnumerable values)
            : this(new OperandProperty(propertyName), values.Cast<object>().Select(v => v as CriteriaOperator ?? new OperandValue(v))) { }

        public CriteriaOperator LeftOperand { get; set; }
        public List<CriteriaOperator> Operands { get; } = new List<CriteriaOperator>();

        public override string ToString() => $"{LeftOperand} In ({string.Join(", ", Operands.Select(o => o.ToString()))})";
    }

    public class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator() { }
        public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression)
        {
            TestExpression = testExpression;
            BeginExpression = beginExpression;
            EndExpression = endExpression;
        }
        public BetweenOperator(string propertyName, object begin, object end)
            : this(new OperandProperty(propertyName), begin as CriteriaOperator ?? new OperandValue(begin), end as CriteriaOperator ?? new OperandValue(end)) { }

        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }
        public override string ToString() => $"{TestExpression} Between({BeginExpression}, {EndExpression})";
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator() { }
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        public FunctionOperator(FunctionOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            Operands.AddRange(operands);
        }
        public FunctionOperator(string customFunctionName, params CriteriaOperator[] operands)
            : this(FunctionOperatorType.Custom, new[] { new OperandValue(customFunctionName) }.Concat(operands)) { }

        public FunctionOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get; } = new List<CriteriaOperator>();
        public override string ToString() => $"{OperatorType}({string.Join(", ", Operands.Select(o => o.ToString()))})";
    }

    /// <summary>An aggregate over a collection member, or (without one) over the objects being evaluated.</summary>
    public class AggregateOperand : CriteriaOperator
    {
        public AggregateOperand() { }
        public AggregateOperand(OperandProperty collectionProperty, CriteriaOperator aggregatedExpression, Aggregate type, CriteriaOperator condition)
        {
            CollectionProperty = collectionProperty;
            AggregatedExpression = aggregatedExpression;
            AggregateType = type;
            Condition = condition;
        }
        public AggregateOperand(string collectionProperty, Aggregate type)
            : this(new OperandProperty(collectionProperty), null, type, null) { }

        public OperandProperty CollectionProperty { get; set; }
        public CriteriaOperator AggregatedExpression { get; set; }
        public Aggregate AggregateType { get; set; }
        public CriteriaOperator Condition { get; set; }
        public bool IsTopLevel => ReferenceEquals(CollectionProperty, null);
        public override string ToString() => $"{CollectionProperty}[{Condition}].{AggregateType}({AggregatedExpression})";
    }

    public class ContainsOperator : AggregateOperand
    {
        public ContainsOperator() { AggregateType = Aggregate.Exists; }
        public ContainsOperator(string collectionProperty, CriteriaOperator condition) : this(new OperandProperty(collectionProperty), condition) { }
        public ContainsOperator(OperandProperty collectionProperty, CriteriaOperator condition) : base(collectionProperty, null, Aggregate.Exists, condition) { }
    }

    public class CriteriaParserException : Exception
    {
        public CriteriaParserException(string message) : base(message) { }
    }

    /// <summary>The parser of the criteria language (operators, functions, literals and ? parameters).</summary>
    internal sealed class CriteriaParser
    {
        readonly string _text;
        readonly object[] _parameters;
        int _pos;
        int _paramIndex;

        public CriteriaParser(string text, object[] parameters)
        {
            _text = text;
            _parameters = parameters ?? new object[0];
        }

        public CriteriaOperator ParseAll()
        {
            var result = ParseOr();
            SkipWs();
            if (_pos < _text.Length) throw Error("Unexpected text");
            return result;
        }

        Exception Error(string what) => new CriteriaParserException($"{what} at {_pos} in criteria '{_text}'");

        void SkipWs()
        {
            while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos])) _pos++;
        }

        bool PeekWord(string word)
        {
            SkipWs();
            if (string.Compare(_text, _pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            int end = _pos + word.Length;
            return end >= _text.Length || !(char.IsLetterOrDigit(_text[end]) || _text[end] == '_');
        }

        bool Word(string word)
        {
            if (!PeekWord(word)) return false;
            _pos += word.Length;
            return true;
        }

        bool Symbol(string s)
        {
            SkipWs();
            if (string.CompareOrdinal(_text, _pos, s, 0, s.Length) != 0) return false;
            _pos += s.Length;
            return true;
        }

        void Expect(string s)
        {
            if (!Symbol(s)) throw Error($"'{s}' expected");
        }

        CriteriaOperator ParseOr()
        {
            var left = ParseAnd();
            var list = new List<CriteriaOperator> { left };
            while (Word("or") || Symbol("||")) list.Add(ParseAnd());
            return list.Count == 1 ? left : new GroupOperator(GroupOperatorType.Or, list);
        }

        CriteriaOperator ParseAnd()
        {
            var left = ParseNot();
            var list = new List<CriteriaOperator> { left };
            while (Word("and") || Symbol("&&")) list.Add(ParseNot());
            return list.Count == 1 ? left : new GroupOperator(GroupOperatorType.And, list);
        }

        CriteriaOperator ParseNot()
        {
            if (Word("not") || Symbol("!")) return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            return ParseComparison();
        }

        CriteriaOperator ParseComparison()
        {
            var left = ParseAdditive();
            while (true)
            {
                SkipWs();
                if (Symbol("==") || Symbol("=")) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Equal);
                else if (Symbol("<>") || Symbol("!=")) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.NotEqual);
                else if (Symbol("<=")) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.LessOrEqual);
                else if (Symbol(">=")) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.GreaterOrEqual);
                else if (Symbol("<")) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Less);
                else if (Symbol(">")) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Greater);
                else if (Word("like")) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Like);
                else if (PeekWord("not") && IsNotFollowedBy("like"))
                {
                    Word("not");
                    Word("like");
                    left = new UnaryOperator(UnaryOperatorType.Not, new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Like));
                }
                else if (PeekWord("not") && IsNotFollowedBy("in"))
                {
                    Word("not");
                    Word("in");
                    left = new UnaryOperator(UnaryOperatorType.Not, ParseIn(left));
                }
                else if (Word("in")) left = ParseIn(left);
                else if (Word("is"))
                {
                    bool not = Word("not");
                    if (!Word("null")) throw Error("'null' expected");
                    CriteriaOperator isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
                    left = not ? new UnaryOperator(UnaryOperatorType.Not, isNull) : isNull;
                }
                else if (Word("between"))
                {
                    Expect("(");
                    var a = ParseOr();
                    Expect(",");
                    var b = ParseOr();
                    Expect(")");
                    left = new BetweenOperator(left, a, b);
                }
                else return left;
            }
        }

        bool IsNotFollowedBy(string word)
        {
            int save = _pos;
            Word("not");
            bool result = PeekWord(word);
            _pos = save;
            return result;
        }

        CriteriaOperator ParseIn(CriteriaOperator left)
        {
            Expect("(");
            var items = new List<CriteriaOperator>();
            if (!Symbol(")"))
            {
                do items.Add(ParseOr()); while (Symbol(","));
                Expect(")");
            }
            return new InOperator(left, items);
        }

        CriteriaOperator ParseAdditive()
        {
            var left = ParseMultiplicative();
            while (true)
            {
                if (Symbol("+")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Plus);
                else if (Symbol("-")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Minus);
                else return left;
            }
        }

        CriteriaOperator ParseMultiplicative()
        {
            var left = ParseUnary();
            while (true)
            {
                if (Symbol("*")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Multiply);
                else if (Symbol("/")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Divide);
                else if (Symbol("%")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Modulo);
                else return left;
            }
        }

        CriteriaOperator ParseUnary()
        {
            SkipWs();
            if (_pos < _text.Length && _text[_pos] == '-' && !(_pos + 1 < _text.Length && char.IsDigit(_text[_pos + 1])))
            {
                _pos++;
                return new UnaryOperator(UnaryOperatorType.Minus, ParseUnary());
            }
            return ParsePrimary();
        }

        CriteriaOperator ParsePrimary()
        {
            SkipWs();
            if (_pos >= _text.Length) throw Error("Operand expected");
            char c = _text[_pos];
            if (c == '(')
            {
                _pos++;
                var inner = ParseOr();
                Expect(")");
                return inner;
            }
            if (c == '?')
            {
                _pos++;
                if (_paramIndex >= _parameters.Length) throw Error("Missing parameter");
                var p = _parameters[_paramIndex++];
                return p as CriteriaOperator ?? new OperandValue(p);
            }
            if (c == '\'')
            {
                var sb = new StringBuilder();
                _pos++;
                while (true)
                {
                    if (_pos >= _text.Length) throw Error("Unterminated string");
                    if (_text[_pos] == '\'')
                    {
                        if (_pos + 1 < _text.Length && _text[_pos + 1] == '\'') { sb.Append('\''); _pos += 2; continue; }
                        _pos++;
                        break;
                    }
                    sb.Append(_text[_pos++]);
                }
                var s = sb.ToString();
                if (s.Length == 1 && _pos < _text.Length && _text[_pos] == 'c') { _pos++; return new OperandValue(s[0]); }
                return new OperandValue(s);
            }
            if (c == '#')
            {
                int end = _text.IndexOf('#', _pos + 1);
                if (end < 0) throw Error("Unterminated date");
                var d = DateTime.Parse(_text.Substring(_pos + 1, end - _pos - 1), CultureInfo.InvariantCulture);
                _pos = end + 1;
                return new OperandValue(d);
            }
            if (char.IsDigit(c) || c == '-' || c == '.') return ParseNumber();
            if (c == '[' || char.IsLetter(c) || c == '_' || c == '^')
            {
                string name = ParseName();
                if (name.Equals("true", StringComparison.OrdinalIgnoreCase)) return new OperandValue(true);
                if (name.Equals("false", StringComparison.OrdinalIgnoreCase)) return new OperandValue(false);
                if (name.Equals("null", StringComparison.OrdinalIgnoreCase)) return new OperandValue(null);
                SkipWs();
                if (_pos < _text.Length && _text[_pos] == '(')
                {
                    _pos++;
                    var args = new List<CriteriaOperator>();
                    if (!Symbol(")"))
                    {
                        do args.Add(ParseOr()); while (Symbol(","));
                        Expect(")");
                    }
                    return MakeFunction(name, args);
                }
                return new OperandProperty(name);
            }
            // A Guid literal in braces, which XPO's criteria syntax accepts, ends at this error in
            // the stub.
            throw Error("Unexpected character");
        }

        string ParseName()
        {
            var sb = new StringBuilder();
            while (_pos < _text.Length)
            {
                char c = _text[_pos];
                if (c == '[')
                {
                    int end = _text.IndexOf(']', _pos);
                    if (end < 0) throw Error("Unterminated name");
                    sb.Append(_text, _pos + 1, end - _pos - 1);
                    _pos = end + 1;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '^' || (c == '.' && sb.Length > 0))
                {
                    sb.Append(c);
                    _pos++;
                }
                else break;
            }
            return sb.ToString();
        }

        CriteriaOperator ParseNumber()
        {
            int start = _pos;
            if (_text[_pos] == '-') _pos++;
            while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.')) _pos++;
            if (_pos < _text.Length && (_text[_pos] == 'e' || _text[_pos] == 'E') && _pos + 1 < _text.Length && (char.IsDigit(_text[_pos + 1]) || _text[_pos + 1] == '-'))
            {
                _pos += 2;
                while (_pos < _text.Length && char.IsDigit(_text[_pos])) _pos++;
            }
            var s = _text.Substring(start, _pos - start);
            char suffix = _pos < _text.Length ? char.ToLowerInvariant(_text[_pos]) : '\0';
            var inv = CultureInfo.InvariantCulture;
            switch (suffix)
            {
                case 'l': _pos++; return new OperandValue(long.Parse(s, inv));
                case 'm': _pos++; return new OperandValue(decimal.Parse(s, NumberStyles.Float, inv));
                case 'f': _pos++; return new OperandValue(float.Parse(s, inv));
                case 'd': _pos++; return new OperandValue(double.Parse(s, inv));
            }
            if (s.IndexOfAny(new[] { '.', 'e', 'E' }) >= 0) return new OperandValue(double.Parse(s, inv));
            if (int.TryParse(s, NumberStyles.Integer, inv, out var i)) return new OperandValue(i);
            return new OperandValue(long.Parse(s, inv));
        }

        static CriteriaOperator MakeFunction(string name, List<CriteriaOperator> args)
        {
            var lower = name.ToLowerInvariant();
            var dot = name.LastIndexOf('.');
            if (dot > 0)
            {
                // collection.Aggregate(expression)
                var agg = name.Substring(dot + 1);
                if (Enum.TryParse<Aggregate>(agg, true, out var aggType))
                    return new AggregateOperand(new OperandProperty(name.Substring(0, dot)), args.FirstOrDefault(), aggType, null);
            }
            if (lower == "count" || lower == "exists" || lower == "sum" || lower == "avg" || lower == "single" || ((lower == "max" || lower == "min") && args.Count == 1))
                return new AggregateOperand(null, args.FirstOrDefault(), (Aggregate)Enum.Parse(typeof(Aggregate), name, true), null);
            switch (lower)
            {
                case "substring": return new FunctionOperator(FunctionOperatorType.Substring, args);
                case "charindex": return new FunctionOperator(FunctionOperatorType.CharIndex, args);
                case "isnull": return args.Count == 1 ? (CriteriaOperator)new UnaryOperator(UnaryOperatorType.IsNull, args[0]) : new FunctionOperator(FunctionOperatorType.IsNull, args);
                case "len": return new FunctionOperator(FunctionOperatorType.Len, args);
                case "upper": return new FunctionOperator(FunctionOperatorType.Upper, args);
                case "lower": return new FunctionOperator(FunctionOperatorType.Lower, args);
                case "trim": return new FunctionOperator(FunctionOperatorType.Trim, args);
                case "now": return new FunctionOperator(FunctionOperatorType.Now, args);
                case "today": return new FunctionOperator(FunctionOperatorType.Today, args);
                case "utcnow": return new FunctionOperator(FunctionOperatorType.UtcNow, args);
                case "getdate": return new FunctionOperator(FunctionOperatorType.GetDate, args);
            }
            if (Enum.TryParse<FunctionOperatorType>(name, true, out var type)) return new FunctionOperator(type, args);
            return new FunctionOperator(FunctionOperatorType.Custom, new[] { new OperandValue(name) }.Concat(args));
        }
    }

    /// <summary>Evaluates criteria against objects (members read by reflection; string comparisons ignore case, as SQL Server's default collation does).</summary>
    public static class CriteriaEvaluator
    {
        public static bool Fit(CriteriaOperator criteria, object obj)
        {
            if (ReferenceEquals(criteria, null)) return true;
            return ToBool(Evaluate(criteria, obj));
        }

        static bool ToBool(object v) => v is bool b ? b : v != null && !(v is DBNull) && Convert.ToBoolean(v, CultureInfo.InvariantCulture);

        public static bool UsesObject(CriteriaOperator op)
        {
            switch (op)
            {
                case null: return false;
                case OperandProperty _: return true;
                case AggregateOperand _: return true;
                case OperandValue _: return false;
                case BinaryOperator b: return UsesObject(b.LeftOperand) || UsesObject(b.RightOperand);
                case UnaryOperator u: return UsesObject(u.Operand);
                case GroupOperator g: return g.Operands.Any(UsesObject);
                case InOperator i: return UsesObject(i.LeftOperand) || i.Operands.Any(UsesObject);
                case BetweenOperator bt: return UsesObject(bt.TestExpression) || UsesObject(bt.BeginExpression) || UsesObject(bt.EndExpression);
                case FunctionOperator f: return f.Operands.Any(UsesObject);
                default: return true;
            }
        }

        /// <summary>An expression over a set of objects: a top-level aggregate runs over the set, anything else uses its first object.</summary>
        public static object EvaluateOver(CriteriaOperator expression, IList objects)
        {
            if (expression is AggregateOperand a && a.IsTopLevel) return Aggregate(a, objects.Cast<object>());
            return objects.Count == 0 ? null : Evaluate(expression, objects[0]);
        }

        public static object Evaluate(CriteriaOperator op, object obj)
        {
            switch (op)
            {
                case null: return null;
                case OperandValue v: return v.Value;
                case OperandProperty p: return GetPath(obj, p.PropertyName);
                case GroupOperator g:
                    return g.OperatorType == GroupOperatorType.And ? g.Operands.All(o => ToBool(Evaluate(o, obj))) : g.Operands.Any(o => ToBool(Evaluate(o, obj)));
                case UnaryOperator u:
                    {
                        var v = Evaluate(u.Operand, obj);
                        switch (u.OperatorType)
                        {
                            case UnaryOperatorType.Not: return !ToBool(v);
                            case UnaryOperatorType.IsNull: return v == null || v is DBNull;
                            case UnaryOperatorType.Minus: return v == null ? null : Arith(0, v, BinaryOperatorType.Minus);
                            case UnaryOperatorType.BitwiseNot: return v == null ? null : (object)~Convert.ToInt64(v);
                            default: return v;
                        }
                    }
                case BinaryOperator b: return EvaluateBinary(b, obj);
                case InOperator i:
                    {
                        var left = Evaluate(i.LeftOperand, obj);
                        return i.Operands.Any(o => Compare(left, Evaluate(o, obj)) == 0);
                    }
                case BetweenOperator bt:
                    {
                        var v = Evaluate(bt.TestExpression, obj);
                        if (v == null) return false;
                        return Compare(v, Evaluate(bt.BeginExpression, obj)) >= 0 && Compare(v, Evaluate(bt.EndExpression, obj)) <= 0;
                    }
                case AggregateOperand a:
                    {
                        var source = a.IsTopLevel ? null : Evaluate(a.CollectionProperty, obj) as IEnumerable;
                        return Aggregate(a, source?.Cast<object>() ?? Enumerable.Empty<object>());
                    }
                case FunctionOperator f: return EvaluateFunction(f, obj);
                case LambdaCriteria l: return l.Predicate(obj);
            }
            throw new NotSupportedException($"Criteria {op.GetType().Name} can't be evaluated");
        }

        static object Aggregate(AggregateOperand a, IEnumerable<object> source)
        {
            var items = source.Where(o => Fit(a.Condition, o)).ToList();
            switch (a.AggregateType)
            {
                case Filtering.Aggregate.Exists: return items.Count > 0;
                case Filtering.Aggregate.Count: return items.Count;
                case Filtering.Aggregate.Single: return items.Count == 0 ? null : ReferenceEquals(a.AggregatedExpression, null) ? items[0] : Evaluate(a.AggregatedExpression, items[0]);
            }
            var values = items.Select(o => Evaluate(a.AggregatedExpression, o)).Where(v => v != null && !(v is DBNull)).ToList();
            if (values.Count == 0) return null;
            switch (a.AggregateType)
            {
                case Filtering.Aggregate.Max: return values.OrderByDescending(v => v, ValueComparer.Instance).First();
                case Filtering.Aggregate.Min: return values.OrderBy(v => v, ValueComparer.Instance).First();
                case Filtering.Aggregate.Sum: return values.Aggregate((x, y) => Arith(x, y, BinaryOperatorType.Plus));
                default: return values.Select(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture)).Average();
            }
        }

        /// <summary>Reads a member path such as "customer.name" (null when a step is null).</summary>
        public static object GetPath(object obj, string path)
        {
            // In this stub ^ gives back the object being evaluated. In XPO it refers to the object
            // of the enclosing context, such as the outer object inside a collection condition.
            if (path == "This" || path == "^") return obj;
            foreach (var part in path.Split('.'))
            {
                if (obj == null) return null;
                obj = GetMember(obj, part);
            }
            return obj;
        }

        static object GetMember(object obj, string name)
        {
            if (name == "This") return obj;
            var type = obj.GetType();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (var t = type; t != null; t = t.BaseType)
            {
                var p = t.GetProperty(name, flags | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0) return p.GetValue(obj);
                var f = t.GetField(name, flags | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(obj);
            }
            var pi = type.GetProperty(name, flags | BindingFlags.IgnoreCase);
            if (pi != null && pi.GetIndexParameters().Length == 0) return pi.GetValue(obj);
            if (obj is Xpo.PersistentBase pb)
            {
                var m = pb.ClassInfo.FindMember(name);
                if (m != null) return m.IsAliased ? Evaluate(CriteriaOperator.Parse(m.AliasExpression), obj) : m.GetValue(obj);
            }
            throw new Xpo.Exceptions.PropertyMissingException(type.FullName, name);
        }

        static object EvaluateBinary(BinaryOperator b, object obj)
        {
            var l = Evaluate(b.LeftOperand, obj);
            var r = Evaluate(b.RightOperand, obj);
            switch (b.OperatorType)
            {
                case BinaryOperatorType.Equal: return Compare(l, r) == 0;
                case BinaryOperatorType.NotEqual: return l != null && r != null ? Compare(l, r) != 0 : (l == null) != (r == null);
                case BinaryOperatorType.Greater: return l != null && r != null && Compare(l, r) > 0;
                case BinaryOperatorType.Less: return l != null && r != null && Compare(l, r) < 0;
                case BinaryOperatorType.GreaterOrEqual: return l != null && r != null && Compare(l, r) >= 0;
                case BinaryOperatorType.LessOrEqual: return l != null && r != null && Compare(l, r) <= 0;
                case BinaryOperatorType.Like: return l != null && r != null && Like(Convert.ToString(l, CultureInfo.InvariantCulture), Convert.ToString(r, CultureInfo.InvariantCulture));
                default: return l == null || r == null ? null : Arith(l, r, b.OperatorType);
            }
        }

        public static bool Like(string value, string pattern)
        {
            var regex = "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(value, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        static bool IsNumber(object v) => v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float || v is uint || v is ulong || v is ushort || v is sbyte;

        static object Arith(object l, object r, BinaryOperatorType op)
        {
            var inv = CultureInfo.InvariantCulture;
            if (op == BinaryOperatorType.Plus && (l is string || r is string)) return Convert.ToString(l, inv) + Convert.ToString(r, inv);
            if (l is DateTime dl && r is TimeSpan tr) return op == BinaryOperatorType.Plus ? dl + tr : dl - tr;
            if (l is DateTime d1 && r is DateTime d2 && op == BinaryOperatorType.Minus) return d1 - d2;
            if (l is Enum) l = Convert.ToInt64(l);
            if (r is Enum) r = Convert.ToInt64(r);
            if (l is double || r is double || l is float || r is float)
            {
                double a = Convert.ToDouble(l, inv), b = Convert.ToDouble(r, inv);
                switch (op)
                {
                    case BinaryOperatorType.Plus: return a + b;
                    case BinaryOperatorType.Minus: return a - b;
                    case BinaryOperatorType.Multiply: return a * b;
                    case BinaryOperatorType.Divide: return a / b;
                    default: return a % b;
                }
            }
            if (l is decimal || r is decimal || op == BinaryOperatorType.Divide && !(IsIntegral(l) && IsIntegral(r)))
            {
                decimal a = Convert.ToDecimal(l, inv), b = Convert.ToDecimal(r, inv);
                switch (op)
                {
                    case BinaryOperatorType.Plus: return a + b;
                    case BinaryOperatorType.Minus: return a - b;
                    case BinaryOperatorType.Multiply: return a * b;
                    case BinaryOperatorType.Divide: return a / b;
                    default: return a % b;
                }
            }
            long x = Convert.ToInt64(l, inv), y = Convert.ToInt64(r, inv);
            object result;
            switch (op)
            {
                case BinaryOperatorType.Plus: result = x + y; break;
                case BinaryOperatorType.Minus: result = x - y; break;
                case BinaryOperatorType.Multiply: result = x * y; break;
                case BinaryOperatorType.Divide: result = x / y; break;
                case BinaryOperatorType.Modulo: result = x % y; break;
                case BinaryOperatorType.BitwiseAnd: result = x & y; break;
                case BinaryOperatorType.BitwiseOr: result = x | y; break;
                default: result = x ^ y; break;
            }
            return l is long || r is long ? result : (object)Convert.ToInt32(result);
        }

        static bool IsIntegral(object v) => v is int || v is long || v is short || v is byte;

        /// <summary>Compares two values: numbers by value, strings ignoring case, objects by reference or key.</summary>
        public static int Compare(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null ? 0 : a == null ? -1 : 1;
            if (a is Enum && !(b is Enum)) a = Convert.ToInt64(a);
            if (b is Enum && !(a is Enum)) b = Convert.ToInt64(b);
            if (IsNumber(a) && IsNumber(b))
            {
                if (a is double || b is double || a is float || b is float)
                    return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
                return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
            }
            if (a is string sa && b is string sb) return string.Compare(sa, sb, StringComparison.OrdinalIgnoreCase);
            if (a is string || b is string)
                return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            if (a is Xpo.PersistentBase pa && !(b is Xpo.PersistentBase)) return Compare(pa.ClassInfo.KeyProperty?.GetValue(pa), b);
            if (b is Xpo.PersistentBase pb2 && !(a is Xpo.PersistentBase)) return Compare(a, pb2.ClassInfo.KeyProperty?.GetValue(pb2));
            if (a.Equals(b)) return 0;
            if (a is IComparable ca && a.GetType() == b.GetType()) return ca.CompareTo(b);
            if (a is IComparable cc)
            {
                try { return cc.CompareTo(Convert.ChangeType(b, a.GetType(), CultureInfo.InvariantCulture)); }
                catch (Exception) { }
            }
            return -1;
        }

        public sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object x, object y) => CriteriaEvaluator.Compare(x, y);
        }

        static object EvaluateFunction(FunctionOperator f, object obj)
        {
            var args = f.Operands.Select(o => Evaluate(o, obj)).ToArray();
            var inv = CultureInfo.InvariantCulture;
            string S(int i) => args[i] == null ? null : Convert.ToString(args[i], inv);
            int I(int i) => Convert.ToInt32(args[i], inv);
            switch (f.OperatorType)
            {
                case FunctionOperatorType.Now:
                case FunctionOperatorType.LocalDateTimeNow:
                    return DateTime.Now;
                case FunctionOperatorType.Today:
                case FunctionOperatorType.LocalDateTimeToday:
                    return DateTime.Today;
                case FunctionOperatorType.UtcNow: return DateTime.UtcNow;
                case FunctionOperatorType.GetDate: return args[0] == null ? null : (object)((DateTime)args[0]).Date;
                case FunctionOperatorType.GetYear: return args[0] == null ? null : (object)((DateTime)args[0]).Year;
                case FunctionOperatorType.GetMonth: return args[0] == null ? null : (object)((DateTime)args[0]).Month;
                case FunctionOperatorType.GetDay: return args[0] == null ? null : (object)((DateTime)args[0]).Day;
                case FunctionOperatorType.AddDays: return args[0] == null ? null : (object)((DateTime)args[0]).AddDays(Convert.ToDouble(args[1], inv));
                case FunctionOperatorType.AddMonths: return args[0] == null ? null : (object)((DateTime)args[0]).AddMonths(I(1));
                case FunctionOperatorType.AddYears: return args[0] == null ? null : (object)((DateTime)args[0]).AddYears(I(1));
                case FunctionOperatorType.AddHours: return args[0] == null ? null : (object)((DateTime)args[0]).AddHours(Convert.ToDouble(args[1], inv));
                case FunctionOperatorType.AddMinutes: return args[0] == null ? null : (object)((DateTime)args[0]).AddMinutes(Convert.ToDouble(args[1], inv));
                case FunctionOperatorType.Iif:
                    for (int i = 0; i + 1 < args.Length; i += 2)
                        if (ToBool(args[i])) return args[i + 1];
                    return args.Length % 2 == 1 ? args[args.Length - 1] : null;
                case FunctionOperatorType.IsNull:
                    return args.Length == 1 ? args[0] == null : args[0] ?? args[1];
                case FunctionOperatorType.IsNullOrEmpty: return string.IsNullOrEmpty(S(0));
                case FunctionOperatorType.Trim: return S(0)?.Trim();
                case FunctionOperatorType.Len: return S(0)?.Length;
                case FunctionOperatorType.Upper: return S(0)?.ToUpperInvariant();
                case FunctionOperatorType.Lower: return S(0)?.ToLowerInvariant();
                case FunctionOperatorType.Concat: return string.Concat(args.Select(a => Convert.ToString(a, inv)));
                case FunctionOperatorType.ToStr: return S(0);
                case FunctionOperatorType.Replace: return S(0)?.Replace(S(1), S(2));
                case FunctionOperatorType.Substring:
                    {
                        var s = S(0);
                        if (s == null) return null;
                        int start = Math.Max(0, Math.Min(I(1), s.Length));
                        int len = args.Length > 2 ? Math.Max(0, Math.Min(I(2), s.Length - start)) : s.Length - start;
                        return s.Substring(start, len);
                    }
                case FunctionOperatorType.CharIndex:
                    {
                        var needle = S(0);
                        var hay = S(1);
                        if (needle == null || hay == null) return null;
                        int from = args.Length > 2 ? I(2) : 0;
                        return hay.IndexOf(needle, Math.Min(from, hay.Length), StringComparison.OrdinalIgnoreCase);
                    }
                case FunctionOperatorType.StartsWith: return S(0) != null && S(1) != null && S(0).StartsWith(S(1), StringComparison.OrdinalIgnoreCase);
                case FunctionOperatorType.EndsWith: return S(0) != null && S(1) != null && S(0).EndsWith(S(1), StringComparison.OrdinalIgnoreCase);
                case FunctionOperatorType.Contains: return S(0) != null && S(1) != null && S(0).IndexOf(S(1), StringComparison.OrdinalIgnoreCase) >= 0;
                case FunctionOperatorType.PadLeft: return S(0)?.PadLeft(I(1));
                case FunctionOperatorType.PadRight: return S(0)?.PadRight(I(1));
                case FunctionOperatorType.Abs: return args[0] == null ? null : (object)Math.Abs(Convert.ToDecimal(args[0], inv));
                case FunctionOperatorType.Round: return args[0] == null ? null : (object)Math.Round(Convert.ToDecimal(args[0], inv), args.Length > 1 ? I(1) : 0);
                case FunctionOperatorType.Floor: return args[0] == null ? null : (object)Math.Floor(Convert.ToDecimal(args[0], inv));
                case FunctionOperatorType.Ceiling: return args[0] == null ? null : (object)Math.Ceiling(Convert.ToDecimal(args[0], inv));
                case FunctionOperatorType.ToInt: return args[0] == null ? null : (object)Convert.ToInt32(args[0], inv);
                case FunctionOperatorType.ToLong: return args[0] == null ? null : (object)Convert.ToInt64(args[0], inv);
                case FunctionOperatorType.ToDecimal: return args[0] == null ? null : (object)Convert.ToDecimal(args[0], inv);
                case FunctionOperatorType.ToDouble: return args[0] == null ? null : (object)Convert.ToDouble(args[0], inv);
                case FunctionOperatorType.Max: return Compare(args[0], args[1]) >= 0 ? args[0] : args[1];
                case FunctionOperatorType.Min: return Compare(args[0], args[1]) <= 0 ? args[0] : args[1];
            }
            // Functions with no case above, such as GetHour, GetMinute, GetSecond, AddSeconds,
            // Power, Sqr or Cos, throw NotSupportedException in this stub, whereas XPO's evaluator
            // computes these built-in functions.
            throw new NotSupportedException($"Function {f.OperatorType} can't be evaluated");
        }
    }
}
