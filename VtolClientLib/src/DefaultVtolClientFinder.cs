using System;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
    /// <summary>
    ///  A simple finder that will return the same transaction
    ///  every time its interface's method is called.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("EA353758-7EED-4C1A-B3CF-92DD8187E13E")]
    [ProgId("VtolClientLib.DefaultVtolClientFinder")]
    public class DefaultVtolClientFinder : IVtolClientFinder
    {
        /// <summary>
        ///  Each time this class is called, a transaction type will be returned.
        /// Even though the input parameters are a 
        /// null string and a 0 value.
        /// </summary>
        /// <returns>Transaction type: "Commit"</returns>
        public string GetTransaction(string storeId, string nodeId, int iTransaction)
        {
            return "Commit";
        }
    }
}
