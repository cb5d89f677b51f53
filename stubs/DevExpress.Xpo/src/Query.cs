// Stand-in for DevExpress XPO: LINQ queries (XPQuery) evaluated in memory over the objects that the session loads, with SQL-like null and case handling.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace DevExpress.Xpo
{
    public sealed class XPQuery<T> : IOrderedQueryable<T>, IQueryProvider
    {
        readonly bool _inTransaction;
        readonly Expression _expression;

        public XPQuery(Session session) : this(session, false) { }

        public XPQuery(Session session, bool inTransaction)
        {
            Session = session;
            _inTransaction = inTransaction;
        }

        public XPQuery(IDataLayer dataLayer) : this(new Session(dataLayer)) { }

        /// <summary>The same query over the objects as they stand in the session's open changes.</summary>
        public XPQuery<T> InTransaction() => new XPQuery<T>(Session, true, _expression);

        XPQuery(Session session, bool inTransaction, Expression expression) : this(session, inTransaction)
        {
            _expression = expression;
        }

        public Session Session { get; }

        public Expression Expression => _expression ?? Expression.Constant(this);
        public Type ElementType => typeof(T);
        public IQueryProvider Provider => this;

        public IEnumerator<T> GetEnumerator() => ((IQueryProvider)this).Execute<IEnumerable<T>>(Expression).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        IQueryable<TElement> IQueryProvider.CreateQuery<TElement>(Expression expression) => new XPQuery<TElement>(Session, _inTransaction, expression);

        IQueryable IQueryProvider.CreateQuery(Expression expression)
        {
            var elementType = expression.Type.GetInterfaces().Concat(new[] { expression.Type })
                .First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GetGenericArguments()[0];
            return (IQueryable)Activator.CreateInstance(typeof(XPQuery<>).MakeGenericType(elementType),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { Session, _inTransaction, expression }, null);
        }

        TResult IQueryProvider.Execute<TResult>(Expression expression) => (TResult)Run(expression);

        object IQueryProvider.Execute(Expression expression) => Run(expression);

        internal IEnumerable<T> Source() => Source(null);

        /// <summary>The objects to query: those a SQL condition (an equality that the query's own filter also makes) selects, or all.</summary>
        internal IEnumerable<T> Source(LambdaExpression predicate)
        {
            var ci = Session.GetClassInfo(typeof(T));
            if (predicate != null && !_inTransaction && ci.IsPersistent && ci.KeyProperty != null)
            {
                var args = new List<object>();
                var where = SqlPushDown.Translate(predicate, ci, args);
                if (where != null) return Session.LoadObjects(ci, where, args).Cast<T>();
            }
            return Session.GetObjectsOf(ci, _inTransaction).Cast<T>();
        }

        object Run(Expression expression)
        {
            var rewritten = new InMemoryRewriter().Visit(expression);
            if (typeof(IQueryable).IsAssignableFrom(rewritten.Type) || (rewritten.Type.IsGenericType && rewritten.Type.GetGenericTypeDefinition() == typeof(IEnumerable<>)))
            {
                var lambda = Expression.Lambda(rewritten).Compile();
                return (IEnumerable)lambda.DynamicInvoke();
            }
            try
            {
                return Expression.Lambda(rewritten).Compile().DynamicInvoke();
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                // SQL MAX or MIN over no rows is NULL, which XPO hands back as the default value.
                if (e.InnerException is InvalidOperationException && expression is MethodCallExpression call
                    && (call.Method.Name == "Max" || call.Method.Name == "Min") && rewritten.Type.IsValueType)
                    return Activator.CreateInstance(rewritten.Type);
                throw e.InnerException;
            }
        }
        /// <summary>The criteria that a predicate over T stands for: here the compiled predicate, which the evaluator runs on each object.</summary>
        public DevExpress.Data.Filtering.CriteriaOperator TransformExpression(Expression<Func<T, bool>> expression)
        {
            var predicate = expression.Compile();
            return new DevExpress.Data.Filtering.LambdaCriteria(o => predicate((T)o), expression.ToString());
        }

        public static DevExpress.Data.Filtering.CriteriaOperator TransformExpression(Session session, Expression<Func<T, bool>> expression) => new XPQuery<T>(session).TransformExpression(expression);
    }

    /// <summary>
    /// Turns a query over XPQuery roots into LINQ to objects: the roots become the loaded objects, a
    /// member of a null object reads as null, and string comparisons ignore case, as in SQL Server.
    /// </summary>
    internal sealed class InMemoryRewriter : ExpressionVisitor
    {
        readonly Dictionary<object, LambdaExpression> _filters = new Dictionary<object, LambdaExpression>();

        static readonly HashSet<string> FilteringMethods = new HashSet<string> { "Where", "First", "FirstOrDefault", "Single", "SingleOrDefault", "Any", "Count", "LongCount" };

        static bool IsRoot(Expression e) =>
            e is ConstantExpression c && c.Value != null && c.Type.IsGenericType && c.Type.GetGenericTypeDefinition() == typeof(XPQuery<>);

        protected override Expression VisitConstant(ConstantExpression node)
        {
            if (IsRoot(node))
            {
                _filters.TryGetValue(node.Value, out var filter);
                var source = node.Type.GetMethod("Source", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(LambdaExpression) }, null)
                    .Invoke(node.Value, new object[] { filter });
                var elementType = node.Type.GetGenericArguments()[0];
                var asQueryable = typeof(Queryable).GetMethods().First(m => m.Name == "AsQueryable" && m.IsGenericMethod).MakeGenericMethod(elementType);
                var list = typeof(Enumerable).GetMethod("ToList").MakeGenericMethod(elementType).Invoke(null, new[] { source });
                return Expression.Constant(asQueryable.Invoke(null, new[] { list }), typeof(IQueryable<>).MakeGenericType(elementType));
            }
            return base.VisitConstant(node);
        }

        static Expression StripQuotes(Expression e)
        {
            while (e.NodeType == ExpressionType.Quote) e = ((UnaryExpression)e).Operand;
            return e;
        }

        static bool DependsOnParameter(Expression e)
        {
            var finder = new ParameterFinder();
            finder.Visit(e);
            return finder.Found;
        }

        sealed class ParameterFinder : ExpressionVisitor
        {
            public bool Found;
            protected override Expression VisitParameter(ParameterExpression node)
            {
                Found = true;
                return node;
            }
        }

        static Expression IsNull(Expression e) =>
            Nullable.GetUnderlyingType(e.Type) != null ? Expression.Not(Expression.Property(e, "HasValue")) : (Expression)Expression.ReferenceEqual(e, Expression.Constant(null, e.Type));

        static bool CanBeNull(Type t) => !t.IsValueType || Nullable.GetUnderlyingType(t) != null;

        protected override Expression VisitMember(MemberExpression node)
        {
            var inner = Visit(node.Expression);
            var updated = node.Update(inner);
            if (inner == null || !CanBeNull(inner.Type) || !DependsOnParameter(inner)) return updated;
            if (Nullable.GetUnderlyingType(inner.Type) != null && node.Member.Name == "HasValue") return updated;
            return Expression.Condition(IsNull(inner), Expression.Default(node.Type), updated);
        }

        protected override Expression VisitUnary(UnaryExpression node)
        {
            var operand = Visit(node.Operand);
            var updated = node.Update(operand);
            if ((node.NodeType == ExpressionType.Convert || node.NodeType == ExpressionType.ConvertChecked)
                && Nullable.GetUnderlyingType(operand.Type) != null && !CanBeNull(node.Type) && DependsOnParameter(operand))
                return Expression.Condition(IsNull(operand), Expression.Default(node.Type), updated);
            return updated;
        }

        static readonly MethodInfo StrEquals = typeof(InMemoryRewriter).GetMethod(nameof(EqualsIgnoreCase), BindingFlags.Static | BindingFlags.NonPublic);
        static readonly MethodInfo StrCompare = typeof(InMemoryRewriter).GetMethod(nameof(CompareIgnoreCase), BindingFlags.Static | BindingFlags.NonPublic);

        static bool EqualsIgnoreCase(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        static int CompareIgnoreCase(string a, string b) => string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        static bool ContainsIgnoreCase(string s, string v) => s != null && v != null && s.IndexOf(v, StringComparison.OrdinalIgnoreCase) >= 0;
        static bool StartsWithIgnoreCase(string s, string v) => s != null && v != null && s.StartsWith(v, StringComparison.OrdinalIgnoreCase);
        static bool EndsWithIgnoreCase(string s, string v) => s != null && v != null && s.EndsWith(v, StringComparison.OrdinalIgnoreCase);

        protected override Expression VisitBinary(BinaryExpression node)
        {
            var left = Visit(node.Left);
            var right = Visit(node.Right);
            if (left.Type == typeof(string) && right.Type == typeof(string) && (DependsOnParameter(left) || DependsOnParameter(right)))
            {
                if (node.NodeType == ExpressionType.Equal) return Expression.Call(StrEquals, left, right);
                if (node.NodeType == ExpressionType.NotEqual) return Expression.Not(Expression.Call(StrEquals, left, right));
            }
            return node.Update(left, VisitAndConvert(node.Conversion, nameof(VisitBinary)), right);
        }

        protected override Expression VisitMethodCall(MethodCallExpression node)
        {
            if (node.Method.DeclaringType == typeof(Queryable) && node.Arguments.Count == 2 && FilteringMethods.Contains(node.Method.Name)
                && IsRoot(node.Arguments[0]) && StripQuotes(node.Arguments[1]) is LambdaExpression filter && filter.Parameters.Count == 1)
                _filters[((ConstantExpression)node.Arguments[0]).Value] = filter;
            var obj = Visit(node.Object);
            var args = node.Arguments.Select(Visit).ToList();
            if (obj != null && obj.Type == typeof(string) && args.Count == 1 && args[0].Type == typeof(string))
            {
                string helper = node.Method.Name == "Contains" ? nameof(ContainsIgnoreCase)
                    : node.Method.Name == "StartsWith" ? nameof(StartsWithIgnoreCase)
                    : node.Method.Name == "EndsWith" ? nameof(EndsWithIgnoreCase)
                    : node.Method.Name == "Equals" ? nameof(EqualsIgnoreCase) : null;
                if (helper != null)
                    return Expression.Call(typeof(InMemoryRewriter).GetMethod(helper, BindingFlags.Static | BindingFlags.NonPublic), obj, args[0]);
                if (node.Method.Name == "CompareTo") return Expression.Call(StrCompare, obj, args[0]);
            }
            if (node.Object == null && node.Method.DeclaringType == typeof(string) && node.Method.Name == "Compare" && args.Count == 2)
                return Expression.Call(StrCompare, args[0], args[1]);
            if (node.Object == null && node.Method.DeclaringType == typeof(string) && node.Method.Name == "Equals" && args.Count == 2 && args[0].Type == typeof(string))
                return Expression.Call(StrEquals, args[0], args[1]);
            var updated = node.Update(obj, args);
            if (obj != null && CanBeNull(obj.Type) && DependsOnParameter(obj) && node.Type != typeof(void)
                && !(Nullable.GetUnderlyingType(obj.Type) != null && (node.Method.Name == "GetValueOrDefault" || node.Method.Name == "HasValue")))
                return Expression.Condition(IsNull(obj), Expression.Default(node.Type), updated);
            return updated;
        }
    }

    /// <summary>Turns the plain equalities of a query's filter into a SQL condition that narrows the rows read.</summary>
    internal static class SqlPushDown
    {
        public static string Translate(LambdaExpression predicate, Metadata.XPClassInfo ci, List<object> args)
        {
            var conditions = new List<string>();
            foreach (var term in Conjuncts(predicate.Body))
            {
                var c = Term(term, predicate.Parameters[0], ci, args);
                if (c != null) conditions.Add(c);
            }
            return conditions.Count == 0 ? null : string.Join(" AND ", conditions);
        }

        static IEnumerable<Expression> Conjuncts(Expression e)
        {
            if (e.NodeType == ExpressionType.AndAlso)
            {
                var b = (BinaryExpression)e;
                return Conjuncts(b.Left).Concat(Conjuncts(b.Right));
            }
            return new[] { e };
        }

        static Expression Strip(Expression e)
        {
            while (e.NodeType == ExpressionType.Convert || e.NodeType == ExpressionType.ConvertChecked) e = ((UnaryExpression)e).Operand;
            return e;
        }

        static string Term(Expression term, ParameterExpression p, Metadata.XPClassInfo ci, List<object> args)
        {
            if (term.NodeType != ExpressionType.Equal) return null;
            var b = (BinaryExpression)term;
            return Side(Strip(b.Left), b.Right, p, ci, args) ?? Side(Strip(b.Right), b.Left, p, ci, args);
        }

        static Metadata.XPMemberInfo Resolve(Metadata.XPClassInfo ci, string name)
        {
            var m = ci.FindMember(name);
            if (m != null && m.IsAliased) m = ci.FindMember(m.AliasExpression.Trim('[', ']'));
            return m;
        }

        static string Side(Expression memberSide, Expression valueSide, ParameterExpression p, Metadata.XPClassInfo ci, List<object> args)
        {
            if (!(memberSide is MemberExpression me) || me.Expression == null) return null;
            Metadata.XPMemberInfo column;
            bool keyOfReference = false;
            if (me.Expression == p)
            {
                column = Resolve(ci, me.Member.Name);
            }
            else if (Strip(me.Expression) is MemberExpression outer && outer.Expression == p)
            {
                column = Resolve(ci, outer.Member.Name);
                if (column == null || !column.IsReference || Resolve(column.ReferenceType, me.Member.Name) != column.ReferenceType.KeyProperty) return null;
                keyOfReference = true;
            }
            else return null;
            if (column == null || !column.IsPersistent || column.IsDelayed || column.Converter != null) return null;
            var type = Nullable.GetUnderlyingType(column.MemberType) ?? column.MemberType;
            if (!keyOfReference && !column.IsReference && !(type.IsEnum || type == typeof(string) || type == typeof(int) || type == typeof(long)
                || type == typeof(short) || type == typeof(byte) || type == typeof(bool) || type == typeof(Guid))) return null;
            if (new ParameterFinder(p).Finds(valueSide)) return null;
            object value;
            try
            {
                value = Expression.Lambda<Func<object>>(Expression.Convert(valueSide, typeof(object))).Compile()();
            }
            catch (Exception)
            {
                return null;
            }
            if (column.IsReference && !keyOfReference && value != null)
            {
                if (!(value is PersistentBase r) || r.IsNew) return null;
                value = r.ClassInfo.KeyProperty.GetValue(r);
            }
            var name = DB.ConnectionProviderSql.Quote(column.MappingField);
            if (value == null) return name + " IS NULL";
            args.Add(value);
            var collate = value is string || value is Guid ? " COLLATE NOCASE" : "";
            return $"{name} = @p{args.Count - 1}{collate}";
        }

        sealed class ParameterFinder : ExpressionVisitor
        {
            readonly ParameterExpression _p;
            bool _found;
            public ParameterFinder(ParameterExpression p) { _p = p; }
            public bool Finds(Expression e)
            {
                Visit(e);
                return _found;
            }
            protected override Expression VisitParameter(ParameterExpression node)
            {
                _found |= node == _p;
                return node;
            }
        }
    }

    public static class XPQueryExtensions
    {
        public static XPQuery<T> Query<T>(this Session session) => new XPQuery<T>(session);

        public delegate void AsyncEnumerateCallback<T>(IEnumerable<T> result, Exception ex);

        /// <summary>Runs the query and hands the result (or the error) to the callback.</summary>
        public static void EnumerateAsync<T>(this IQueryable<T> query, AsyncEnumerateCallback<T> callback)
        {
            // The query runs at once on the calling thread and the callback is invoked before this
            // method returns; XPO's EnumerateAsync runs the query in the background and calls back
            // later.
            List<T> result = null;
            Exception error = null;
            try
            {
                result = query.ToList();
            }
            catch (Exception e)
            {
                error = e;
            }
            callback(result, error);
        }

        public static XPQuery<T> QueryInTransaction<T>(this Session session) => new XPQuery<T>(session, true);

        static Task<TResult> Run<TResult>(Func<TResult> f)
        {
            try
            {
                return Task.FromResult(f());
            }
            catch (Exception e)
            {
                return Task.FromException<TResult>(e);
            }
        }

        /// <summary>
        /// Runs the query synchronously on the calling thread and returns a task that has already
        /// completed or faulted, and the cancellation token is never read; this holds for each of
        /// these async helpers, whereas XPO's versions run the query asynchronously and observe the
        /// token.
        /// </summary>
        public static Task<List<T>> ToListAsync<T>(this IQueryable<T> source, CancellationToken cancellationToken = default) => Run(() => source.ToList());
        public static Task<T[]> ToArrayAsync<T>(this IQueryable<T> source, CancellationToken cancellationToken = default) => Run(() => source.ToArray());
        public static Task<Dictionary<TKey, TElement>> ToDictionaryAsync<T, TKey, TElement>(this IQueryable<T> source, Func<T, TKey> keySelector, Func<T, TElement> elementSelector, CancellationToken cancellationToken = default) => Run(() => source.ToDictionary(keySelector, elementSelector));
        public static Task<T> FirstOrDefaultAsync<T>(this IQueryable<T> source, CancellationToken cancellationToken = default) => Run(() => source.FirstOrDefault());
        public static Task<T> FirstOrDefaultAsync<T>(this IQueryable<T> source, Expression<Func<T, bool>> predicate, CancellationToken cancellationToken = default) => Run(() => source.FirstOrDefault(predicate));
        public static Task<T> FirstAsync<T>(this IQueryable<T> source, CancellationToken cancellationToken = default) => Run(() => source.First());
        public static Task<T> FirstAsync<T>(this IQueryable<T> source, Expression<Func<T, bool>> predicate, CancellationToken cancellationToken = default) => Run(() => source.First(predicate));
        public static Task<T> SingleOrDefaultAsync<T>(this IQueryable<T> source, CancellationToken cancellationToken = default) => Run(() => source.SingleOrDefault());
        public static Task<T> SingleOrDefaultAsync<T>(this IQueryable<T> source, Expression<Func<T, bool>> predicate, CancellationToken cancellationToken = default) => Run(() => source.SingleOrDefault(predicate));
        public static Task<T> SingleAsync<T>(this IQueryable<T> source, CancellationToken cancellationToken = default) => Run(() => source.Single());
        public static Task<T> SingleAsync<T>(this IQueryable<T> source, Expression<Func<T, bool>> predicate, CancellationToken cancellationToken = default) => Run(() => source.Single(predicate));
        public static Task<bool> AnyAsync<T>(this IQueryable<T> source, CancellationToken cancellationToken = default) => Run(() => source.Any());
        public static Task<bool> AnyAsync<T>(this IQueryable<T> source, Expression<Func<T, bool>> predicate, CancellationToken cancellationToken = default) => Run(() => source.Any(predicate));
        public static Task<int> CountAsync<T>(this IQueryable<T> source, CancellationToken cancellationToken = default) => Run(() => source.Count());
        public static Task<int> CountAsync<T>(this IQueryable<T> source, Expression<Func<T, bool>> predicate, CancellationToken cancellationToken = default) => Run(() => source.Count(predicate));
        public static Task<TResult> MaxAsync<T, TResult>(this IQueryable<T> source, Expression<Func<T, TResult>> selector, CancellationToken cancellationToken = default) => Run(() => source.Any() ? source.Max(selector) : default(TResult)); // SQL MAX over no rows is NULL
        public static Task<TResult> MinAsync<T, TResult>(this IQueryable<T> source, Expression<Func<T, TResult>> selector, CancellationToken cancellationToken = default) => Run(() => source.Min(selector));
        public static Task<decimal> SumAsync<T>(this IQueryable<T> source, Expression<Func<T, decimal>> selector, CancellationToken cancellationToken = default) => Run(() => source.Sum(selector));
        public static Task<decimal?> SumAsync<T>(this IQueryable<T> source, Expression<Func<T, decimal?>> selector, CancellationToken cancellationToken = default) => Run(() => source.Sum(selector));
        public static Task<int> SumAsync<T>(this IQueryable<T> source, Expression<Func<T, int>> selector, CancellationToken cancellationToken = default) => Run(() => source.Sum(selector));
        public static Task<double> SumAsync<T>(this IQueryable<T> source, Expression<Func<T, double>> selector, CancellationToken cancellationToken = default) => Run(() => source.Sum(selector));
    }
}
