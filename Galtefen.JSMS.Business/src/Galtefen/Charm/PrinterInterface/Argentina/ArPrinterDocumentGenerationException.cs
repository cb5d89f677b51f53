/*
 * Wraps another exception, reusing its message, and lets callers attach a document number.
 */
using System;

namespace Galtefen.Charm.PrinterInterface.Argentina
{
    public class ArPrinterDocumentGenerationException:Exception
    {
        /// <summary>
        /// innerException must not be null, since reading its Message would throw
        /// NullReferenceException.
        /// </summary>
        public ArPrinterDocumentGenerationException(Exception innerException) : base(innerException.Message,innerException)
        {

        }

        public String DocumentNumber { get; set; }
    }
}
