/*
 * An exception that carries a ValidationErrors collection, built empty, from an existing
 * collection, or from a single id, message and property. Static helpers create and throw it in one
 * step. ToString lists each error message on its own "VE:" line.
 */
using NLog;
using Galtefen.JSMS.Business.Model.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Base
{
    public class ValidationFailedException : Exception
    {
        private static Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        private List<string> _errors;

        public ValidationFailedException()
        {
            this._errors = new List<string>();
            this.validationErrors = new ValidationErrors();
        }

        public ValidationFailedException(ValidationErrors ve)
        {
            this.validationErrors = ve;
            foreach (var e in this.validationErrors)
            {
                // Only this constructor traces the errors it receives, one Trace entry per error.
                _logger.Trace(string.Format("VFE for {0}/{1}/{2}", e.id, e.propertyName, e.message));
            }
        }

        public ValidationFailedException(string id, string message, string property = null)
        {
            ValidationError ve = new ValidationError(id, message, property);
            this.validationErrors = new ValidationErrors();
            this.validationErrors.Add(ve);
        }

        /// <summary>
        /// The list behind this property is created only by the parameterless constructor; the
        /// other constructors leave it null.
        /// </summary>
        [Obsolete("Use ValidationEror() instead")]
        public List<string> errors
        {
            get
            {
                return this._errors;
            }
        }

        public ValidationErrors validationErrors { get; set; }

        public override string ToString()
        {
            string msg = "";
            foreach (var e in validationErrors)
            {
                // Two errors with messages "A" and "B" give "VE:A\r\nVE:B\r\n", and an empty
                // collection gives "".
                msg += string.Format("VE:{0}\r\n", e.message);
            }
            return msg;
        }

        public static void throwSingle(string id, string message, string property)
        {
            throw new ValidationFailedException(id, message, property);
        }

        public static void throwSingle(string id, string message)
        {
            // Passes "" as the property, whereas the constructor's default for an omitted property
            // is null.
            throwSingle(id, message, "");
        }

        public static void throwMultiple(ValidationErrors ve)
        {
            throw new ValidationFailedException(ve);
        }

        public static void throwIfFailed(Func<ValidationErrors> f)
        {
            var errors = f.Invoke();
            // f is invoked once, and the exception is thrown only when it returns at least one
            // error.
            if (errors.Count() > 0)
            {
                throw new ValidationFailedException(errors);
            }
        }
    }
}
