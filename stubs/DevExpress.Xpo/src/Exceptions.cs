// Stand-in for DevExpress XPO: the exceptions that the store and the sessions raise.
using System;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo.DB.Exceptions
{
    /// <summary>The row changed or vanished since the object was loaded (optimistic locking).</summary>
    public class LockingException : Exception
    {
        public LockingException() : base("Cannot persist the object. It was modified or deleted (purged) by another application.") { }
        public LockingException(object theObject) : this() { Object = theObject; }
        public object Object { get; }
    }

    public class UnableToOpenDatabaseException : Exception
    {
        public UnableToOpenDatabaseException(string connectionString, Exception innerException)
            : base("Unable to open database: " + innerException?.Message, innerException) { }
    }

    public class SqlExecutionErrorException : Exception
    {
        /// <summary>
        /// The sql and parameters arguments are dropped, and the message is the inner exception's
        /// message; in XPO the exception keeps the statement and its parameters as properties.
        /// </summary>
        public SqlExecutionErrorException(string sql, string parameters, Exception innerException) : base(innerException?.Message, innerException) { }
    }

    public class ConstraintViolationException : SqlExecutionErrorException
    {
        public ConstraintViolationException(string sql, string parameters, Exception innerException) : base(sql, parameters, innerException) { }
    }

    public class SchemaCorrectionNeededException : Exception
    {
        public SchemaCorrectionNeededException(string message) : base(message) { }
    }
}

namespace DevExpress.Xpo.Exceptions
{
    public class SessionMixingException : Exception
    {
        public SessionMixingException(Session session, object obj) : base("The object belongs to a different session.") { }
    }

    public class KeyPropertyAbsentException : Exception
    {
        public KeyPropertyAbsentException(XPClassInfo classInfo) : base($"The class {classInfo?.FullName} has no key property.") { }
    }

    public class CannotLoadObjectsException : Exception
    {
        public CannotLoadObjectsException(string message) : base(message) { }
    }

    public class PropertyMissingException : Exception
    {
        public PropertyMissingException(string objectType, string propertyName) : base($"The {objectType} class has no {propertyName} member.") { }
    }

    public class ObjectLayerSecurityException : Exception
    {
        public ObjectLayerSecurityException() : base("Access denied.") { }
    }
}

namespace DevExpress.Xpo.DB
{
    public class SelectStatementResultRow
    {
        public SelectStatementResultRow(object[] values) { Values = values; }
        public object[] Values { get; }
    }

    public class SelectStatementResult
    {
        public SelectStatementResult(System.Collections.Generic.IEnumerable<SelectStatementResultRow> rows) { Rows = System.Linq.Enumerable.ToArray(rows); }
        public SelectStatementResultRow[] Rows { get; }
    }

    /// <summary>The result of a query: its rows.</summary>
    public class SelectedData
    {
        public SelectedData(params SelectStatementResult[] resultSet) { ResultSet = resultSet; }
        public SelectStatementResult[] ResultSet { get; }
    }

    public class QueryParameterCollection : System.Collections.Generic.List<DevExpress.Data.Filtering.OperandValue>
    {
        public QueryParameterCollection() { }
        public QueryParameterCollection(params DevExpress.Data.Filtering.OperandValue[] parameters) : base(parameters) { }
    }
}
