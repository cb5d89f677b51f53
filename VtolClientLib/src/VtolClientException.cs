/*
 * Defines the client library's exception type, exposed to COM under a fixed GUID and ProgId; each
 * constructor only forwards its arguments to ApplicationException.
 */
using System;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
    [ComVisible(true), Guid("533FF513-5DD4-40BF-BF0E-EA484B60532A"), ProgId("VtolClientLib.VtolClientException"),
     ClassInterface(ClassInterfaceType.AutoDual)]
    public class VtolClientException : ApplicationException
    {
        /// <summary>
        /// Passes an empty string rather than null, so Message is empty.
        /// </summary>
        public VtolClientException()
            : base("")
        {
        }

        public VtolClientException(string messageString, Exception exception) : base(messageString, exception)
        {
        }

        public VtolClientException(string messageString) : base(messageString)
        {
        }
    }
}
