using System;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
    /// <summary>
    /// Sends transactions to the VTOL server and returns its responses.
    /// </summary>
    [Guid("FAE06B07-E02C-4A95-B4FF-0D6517463BA6")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("VtolClientLib.ConnectionManager")]
    public abstract class ConnectionManager
    {
        public abstract byte[] Send(byte[] aiTransaction);

        public abstract byte[] Send(byte[] aiTransaction, bool bResponse);

        /// <summary>
        /// Time in milliseconds to wait for a response.
        /// </summary>
        public int Timeout
        {
            get { return m_iTimeout; }
            set { this.m_iTimeout = value; }
        }

        protected int m_iTimeout = 30000; // 30 seconds of timeout for responses.

        protected ConnectionManager()
        {
        }
    }
}
