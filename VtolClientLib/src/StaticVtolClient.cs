using System;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
    /// <summary>
    /// Class <code>StaticVtolClient</code> allows to send transactions to one VTOL server.
    /// <para>Before using this class, parameters must be registered. Parameters include hostIP, hostPort,
    /// storeId. Parameters are registered <see cref="VtolClientLib.StaticVtolClient.SetParameter"/>.
    /// After the parameters are set, <see cref="VtolClientLib.StaticVtolClient.Init"/> must be called
    /// to have a initialized class.</para>
    /// </summary>
    [Guid("7D67D791-E616-4AA6-984E-44EEF8C6479D")]
    [ProgId("VtolClientLib.StaticVtolClient")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class StaticVtolClient : VtolClient, IStaticVtolClient
    {
        /// <summary> 
        /// <para>Creates a <code>VtolClientLib.VtolNode</code> to be used for sending transaction to the VTOL server.
        /// </para>
        /// </summary>
        /// <param name="nodeId">The node id is a unique identifier for sending message to the VTOL. Even
        /// though the communication topology is point-to-point, the VTOL node uses the Node Ids to
        /// know where the message came from.
        /// </param>
        public VtolNode CreateNode(String nodeId)
        {
            VtolNode vtolN = new VtolNode();
            vtolN.NodeId = nodeId;
            vtolN.StoreId = this.m_storeid;

            vtolN.TransactionFormat = CreateTransactionFormat();
            vtolN.ConnectionManager = CreateConnectionManager();
            vtolN.Status = NodeStatus.INUSE;
                
            if (m_VtolClientFinder == null)
            {
                m_VtolClientFinder = new DefaultVtolClientFinder();
            }
            
            vtolN.VtolClientFinder = m_VtolClientFinder;
            vtolN.UseVtolClientFinder = m_useVtolClientFinder;
            vtolN.CryptAlgorithm=m_crypt;

            return vtolN;
        }

    }
}
