/*
 * Exception that carries a ValidationErrors collection, built from a whole collection, from a
 * single id, message and property, or empty. Static helpers throw it, and ToString puts each error
 * message on its own line.
 */
using Galtefen.Framework.Business.Model.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.Framework.Business.Services
{
    public class ValidationFailedException : Exception
    {
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Only the parameterless constructor creates this list, so errors returns null for
        /// instances built any other way.
        /// </summary>
        private List<string> _errors;
        public ValidationFailedException()
        {
            _errors = new List<string>();
            validationErrors = new ValidationErrors();
        }

        public ValidationFailedException(ValidationErrors ve)
        {
            validationErrors = ve;
            // Each error's id, property name and message go to the trace log as the exception is
            // built.
            foreach(var err in validationErrors)
            {
                _logger.Trace("VFE for {0}/{1}/{2}", err.id, err.propertyName, err.message);
            }            
        }
        
        public ValidationFailedException(string id, string message, string property)
        {
            var ve = new ValidationError(id, message, property);
            validationErrors = new ValidationErrors();
            validationErrors.Add(ve);
        }

        [Obsolete("Use ValidationEror() instead")]
        public List<string> errors
        {
            get
            {
                return _errors;
            }
        }
        
        public ValidationErrors validationErrors { get; set; }

        public override string ToString()
        {
            // Example: errors with messages "A" and "B" give "VE:A", CRLF, "VE:B", CRLF; no errors
            // give an empty string.
            string res = "";
            foreach (var ve in validationErrors)            
            {
                res += string.Format("VE:{0}\r\n", ve.message);
            }
            return res;
        }

        public static void throwSingle(string id, string message, string property)
        {
            throw new ValidationFailedException(id, message, property);
        }
        
        public static void throwSingle(string id, string message)
        {
            // Uses an empty property name for errors not tied to a field.
            throwSingle(id, message, "");
        }

        public static void throwMultiple(ValidationErrors ve)
        {
            throw new ValidationFailedException(ve);
        }


        /// <summary>
        /// Runs the check once and throws only when it returns at least one error; an empty result
        /// returns normally.
        /// </summary>
        public static void throwIfFailed(Func<ValidationErrors> f)
        {
            ValidationErrors res = f();
            if (res.Count() > 0)
            {
                throw new ValidationFailedException(res);
            }
        }
    }
}
