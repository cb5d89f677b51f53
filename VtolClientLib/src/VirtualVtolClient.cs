using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
    /// <summary>
    /// Class VirtualVtolClient.
    /// *
    /// Clase que implementa el VTOL Virtual. Es para clientes VTOLIM que necesitan
    /// estar conectados con mas de un VTOL
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("VtolClientLib.VirtualVtolClient")]
    [Guid("AA3C5045-B7E6-4384-B832-C2D3F82631CC")]
    public class VirtualVtolClient : VtolClient
    {
        /// <summary> See method Init in <code><link target="VtolClient.Init"/></code>.
        /// </summary>
        public new void Init()
        {
            base.Init();
            m_initialized = true;
        }
        
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public VtolNode getNode()
        {
            // Virtual VTOL client: load balancer
            if (m_initialized == false)
            {
                throw new VtolClientException("Not initialized");
            }

            VtolNode vtolNode = new VtolNode();
            vtolNode.StoreId = this.m_storeid;
            vtolNode.TransactionFormat = CreateTransactionFormat();
            vtolNode.ConnectionManager = CreateConnectionManager();

            vtolNode.VtolClientFinder = m_VtolClientFinder;
            vtolNode.UseVtolClientFinder = m_useVtolClientFinder;
            vtolNode.CryptAlgorithm = m_crypt;
            vtolNode.Status=NodeStatus.INUSE;
            return vtolNode;
        }
    }
}
