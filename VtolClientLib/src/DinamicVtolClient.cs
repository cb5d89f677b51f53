/*
 * Keeps a pool of VtolNode objects that callers borrow and return. Init either builds node records
 * from configured parameters or asks the server for them in a handshake, and CreateNodes parses
 * those records into nodes on the available list. GetNode moves the head of that list to the used
 * list and marks it INUSE; FreeNode moves a node back, and ClearNode swaps a node for a fresh one
 * with the same id. These three methods are synchronized on the instance, and GetNode and FreeNode
 * throw until Init has finished.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
	/// <summary>
	/// Summary description for DinamicVtolClient.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	[ProgId("VtolClientLib.DinamicVtolClient")]
	[Guid("B06D06EE-C004-4DFF-8E03-E38CD1F7286C")]
    public class DinamicVtolClient : VtolClient
    {
        /// <summary>
        /// Width that GetNodeNumber zero-pads a hex node number to; it matches the 8-character node
        /// id field that CreateNodes reads.
        /// </summary>
        private int TRANSACTION_LENGTH = 8;
        /// <summary>
        /// Nodes ready to be handed out, taken from the front by GetNode and appended at the back
        /// by FreeNode.
        /// </summary>
        protected ArrayList m_availableNodes = new ArrayList();
        /// <summary>
        /// Nodes currently handed out; a node sits in one list or the other while it cycles through
        /// GetNode and FreeNode.
        /// </summary>
        protected ArrayList m_usedNodes = new ArrayList();

        internal TimeoutNodeThread m_timeoutNodeThread;

        /// <summary>
        /// Longest time in milliseconds that GetNode waits for a free node; Init sets it, 30000
        /// unless TimeOutObtainNode is given.
        /// </summary>
        protected int m_timeoutObtainNode;

        protected bool m_end = false;

		/*Iterador de nodos*/
        public IEnumerator GetNodes()
        {
            // Enumerates only the nodes currently in use, not the available ones.
            return m_usedNodes.GetEnumerator();
        }

        /**
         * Crea un nodo dinámico a partir del nodeId.
         *
         * @param nodeId
         *            El nodoId del nodo trx.
         * @return El nodo dinámico creado.
         **/
        protected VtolNode CreateNode(string nodeId)
        {
            // Each call runs CreateTransactionFormat and CreateConnectionManager once for the new
            // node, and copies the client's store id, finder settings and crypt into it. Status is
            // not set, so it stays at the enum default AVAILABLE.
            VtolNode oVtolNode = new VtolNode();
            oVtolNode.NodeId = nodeId;
            oVtolNode.StoreId = m_storeid;
            oVtolNode.TransactionFormat = CreateTransactionFormat();
            oVtolNode.ConnectionManager = CreateConnectionManager();
            oVtolNode.VtolClientFinder = m_VtolClientFinder;
            oVtolNode.UseVtolClientFinder = m_useVtolClientFinder;
            oVtolNode.CryptAlgorithm = m_crypt;
            return oVtolNode;
        }

        /**
         * Retorna un nodo de la lista de disponibles,
         * esperando hasta el timeout si no hay ninguno.
         *
         * @return Un VtolNode disponible.
         **/
        [MethodImpl(MethodImplOptions.Synchronized)]
        public VtolNode GetNode()
        {
            if (!m_initialized)
            {
                throw new VtolClientException("Not initialized");
            }

            VtolNode vtolNode;
            // Start time in milliseconds, the base for the timeout check below.
            long iTickTimeOutCount = System.Environment.TickCount;

            while (m_availableNodes.Count == 0)
            {
                // Wait releases this instance's lock, so a synchronized FreeNode can add a node
                // meanwhile; the wait ends after at most 100 ms and the loop checks the count
                // again.
                System.Threading.Monitor.Wait(this, 100);
                long iTickActual = System.Environment.TickCount;

                // With the default 30000, this throws once more than 30 s have passed with the
                // available list still empty.
                if (iTickActual - iTickTimeOutCount > m_timeoutObtainNode)
                {
                    throw new VtolClientException("No hay nodos disponibles");
                }
            }

            // Takes the oldest entry; since FreeNode appends, nodes come out in the order they
            // were freed.
            vtolNode = (VtolNode)m_availableNodes[0];
            m_availableNodes.Remove(vtolNode);

            // A node without an id is dropped, not put back, and the call repeats. The lock is
            // reentrant, so the nested call is allowed, and it starts its own timeout clock.
            if (vtolNode.NodeId == null)
            {
                vtolNode = GetNode();
            }

            // INUSE is the status VtolNode.validateNodeStatus demands before fields are added or
            // transactions sent.
            vtolNode.Status = NodeStatus.INUSE;
            vtolNode.ObtainedDate = System.Environment.TickCount;
            m_usedNodes.Add(vtolNode);
            return vtolNode;

        }

        /**
         * Libera un nodo. Esto es, lo quita de la lista de nodos
         * utilizados, y lo incorpora a la lista de disponibles.
         *
         * @param oVtolNode - El nodo a liberar.
         **/
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void FreeNode(VtolNode vtolNode)
        {
            if (!m_initialized)
            {
                throw new VtolClientException("Not initialized");
            }
            // Only nodes retired by ClearNode are refused. A node that is already AVAILABLE passes
            // the check and is appended to the available list again.
            if (vtolNode.Status == NodeStatus.UNAVAILABLE)
            {
                throw new VtolClientException("Estado de nodo incorrecto para liberarlo");
            }

            m_usedNodes.Remove(vtolNode);
            vtolNode.Status = NodeStatus.AVAILABLE;
            vtolNode.ObtainedDate = 0;
            // Clears the transaction so the next borrower has to call CreateTransaction before
            // adding fields.
            vtolNode.CurrentTransaction = null;
            m_availableNodes.Add(vtolNode);
        }

        /**
         * Genera los objetos nodos con la información
         * del string que representa a los nodos.
         *
         * @param iLength
         *            El numero de nodos.
         * @param nodeTrxFieldIdString
         *            La información de los nodos.
         **/
        protected void CreateNodes(int iLength, string nodeTrxFieldIdString)
        {
            if (m_availableNodes == null)
            {
                m_availableNodes = new ArrayList();
            }
            for (int i = 0; i < iLength; i++) 
            {
                // Each record is 17 characters: an 8-digit hex node id, an 8-digit hex last
                // transaction id and one status letter. Record i starts at i*17, so record 2
                // starts at 34.
                int offSet = i * ( 8 + 8 + 1 );
                // The hex id is stored as a decimal string; for example "0000000A" becomes "10".
                // Non-hex text or a string shorter than iLength*17 makes this throw.
                string nodeIdString = int.Parse(nodeTrxFieldIdString.Substring(offSet,  8 ).Trim(), System.Globalization.NumberStyles.HexNumber).ToString();
                int lastTrxId = int.Parse(nodeTrxFieldIdString.Substring(offSet + 8, 8 ).Trim(), System.Globalization.NumberStyles.HexNumber);
                string statusId = nodeTrxFieldIdString.Substring(offSet + 16 , 1 );
				
                // A record whose id is zero is skipped, so the pool can hold fewer nodes than
                // iLength.
                if (nodeIdString != null && !nodeIdString.Equals("0"))
                {
	                VtolNode vtolNode = CreateNode(nodeIdString);
                    Transaction lastTransaction = new Transaction();
                    lastTransaction.Id = lastTrxId;
                    // The status letter is upper-cased first. C, R, L and P map to COMMIT,
                    // ROLLBACK, LEAVINGPENDING and PENDING. Any other letter throws, which leaves
                    // Init unfinished while the nodes already added stay in the list.
                    switch( (statusId.ToUpper())[0] ) {
                        case 'C':
                            lastTransaction.Status = TransactionStatus.COMMIT;
                            break;
                        case 'R':
                            lastTransaction.Status = TransactionStatus.ROLLBACK;
                            break;
                        case 'L':
                            lastTransaction.Status = TransactionStatus.LEAVINGPENDING;
                        break;
                        case 'P':
                            lastTransaction.Status = TransactionStatus.PENDING;
                        break;
                        default:
                            throw new VtolClientException("Invalid status");
                    }
                    vtolNode.LastTransaction = lastTransaction;
                    m_availableNodes.Add(vtolNode);
                }
            }
        }

        /**
	     * Quita un nodo de la lista de disponibles, es decir, marca definitivamente
	     * un nodo como "No disponible". Esto se hace si un nodo se vuelve inutilizable,
         * por ejemplo porque mascarada.exe no pudo volver a empezar.
	     *
	     * @param vtolNode
	     *            El nodo a marcar como "No disponible".
	     **/
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void ClearNode(VtolNode vtolNode)
        {
            // The replacement is built from the retired node's id and starts with the default
            // AVAILABLE status, so FreeNode accepts it and appends it to the available list.
            VtolNode newNode = CreateNode(vtolNode.NodeId);
            vtolNode.Status = NodeStatus.UNAVAILABLE;
            m_availableNodes.Remove(vtolNode);
            m_usedNodes.Remove(vtolNode);
            FreeNode(newNode);
        }

        public override void Init()
        {
            base.Init();
            // Stays false until the nodes are built, so GetNode and FreeNode throw during this
            // rebuild.
            m_initialized = false;
            m_timeoutObtainNode = 30 * 1000;    //Milisegundos
            if (GetParameter(VtolParam.TimeOutObtainNode) != null)
            {
                m_timeoutObtainNode = int.Parse(GetParameter(VtolParam.TimeOutObtainNode).ToString());
            }

            String nodeTrxFieldIdString = "";
            String totalNodeNumber = "";

            Object totalNodeParameter = GetParameter(VtolParam.TotalNodeNumber);
            String _sTotalNodeNumber = totalNodeParameter != null ? totalNodeParameter.ToString() : null;
            int _iInitialNodeNumber = 1; //Inicializo comenzando en 1

            // When TotalNodeNumber is above zero, the records are built locally and no handshake
            // is sent; a non-numeric value makes int.Parse throw.
            if (_sTotalNodeNumber != null && int.Parse(_sTotalNodeNumber) > 0)
            {
                int _iTotalNodeNumber = int.Parse(_sTotalNodeNumber);
                // "C" becomes COMMIT when CreateNodes reads the records.
                String _sDefaultTransactionStatus = "C";
                if (GetParameter(VtolParam.DefaultTransactionStatus) != null)
                {
                    _sDefaultTransactionStatus = GetParameter(VtolParam.DefaultTransactionStatus).ToString();
                }
                if (GetParameter(VtolParam.InitialNodeNumber) != null)
                {
                    _iInitialNodeNumber = int.Parse(GetParameter(VtolParam.InitialNodeNumber).ToString());
                    // Zero or a negative start number is raised to 1.
                    if (_iInitialNodeNumber <= 0)
                    {
                        _iInitialNodeNumber = 1;
                    }
                }
                totalNodeNumber = _sTotalNodeNumber;
                // For example, total 2, start 5 and status C give
                // "0000000500000000C0000000600000000C".
                nodeTrxFieldIdString = GenerateNodeTrxString(_iTotalNodeNumber, _iInitialNodeNumber, _sDefaultTransactionStatus);
            }
            else
            {
                // Handshake path: a control message carrying the store id, the server name "VTOL"
                // and the subtype HandShake is sent over a fresh connection manager. Here response
                // holds the outgoing bytes and request holds the reply. The reply supplies both
                // the record string and the node count.
                Message msg = new Message();
                msg.AddField(FieldId.OriginatorFieldId, m_storeid.ToString());
                msg.AddField(FieldId.ServerFieldId, "VTOL");
                msg.AddField(FieldId.MessageTypeFieldId, "Control");
                msg.AddField(FieldId.ControlMessageSubTypeFieldId, "HandShake");

                TransactionFormat format = CreateTransactionFormat();
                byte[] response = format.Format(msg);
                ConnectionManager connManager = CreateConnectionManager();
                byte[] request = connManager.Send(response);
                Message responseMsg = format.Parse(request);
                nodeTrxFieldIdString = responseMsg.GetField(FieldId.NodeTrxsRecordFieldId).Val;
                totalNodeNumber = responseMsg.GetField(FieldId.TotalNumberOfNodesFieldId).Val;
            }

            // The count controls how many 17-character records are read; a count larger than the
            // string holds makes Substring throw.
            CreateNodes(int.Parse(totalNodeNumber), nodeTrxFieldIdString);
            m_initialized = true;
            // The TimeoutNodeThread is built only after the nodes exist and m_initialized is true.
            this.m_timeoutNodeThread = new TimeoutNodeThread(this);
		}

        private string GetNodeNumber(int nodeNumber)
        {
            String sNodeNumber = "";
            // Convert gives lowercase hex, which CreateNodes' HexNumber parse accepts; for example
            // 26 becomes "1a" and then "0000001a". Values longer than 8 digits are not cut.
            sNodeNumber = Convert.ToString (nodeNumber, 16);
            while (sNodeNumber.Length < TRANSACTION_LENGTH)
            {
                sNodeNumber = '0' + sNodeNumber;
            }
            return sNodeNumber;
        }

        private string GenerateNodeTrxString(int totalNodeNumber, int initialNodeNumber, string transactionStatus)
        {
            string sTransactions = "";
            string sNodeNumber = "";
            const string LAST_TRX_ID = "00000000";

            // Produces the ids initialNodeNumber through initialNodeNumber+totalNodeNumber-1, each
            // with last transaction id 0.
            for (int i = initialNodeNumber; i < totalNodeNumber + initialNodeNumber; i++)
            {
                sNodeNumber = GetNodeNumber(i);
                sTransactions += sNodeNumber;
                sTransactions += LAST_TRX_ID;
                // The 17-character layout that CreateNodes reads holds only when transactionStatus
                // is a single character.
                sTransactions += transactionStatus;
            }
            return sTransactions;
        }

        public int AvaibleNodes
        {
            get
            {
                // Counts the nodes waiting on the available list, not the ones in use.
                return m_availableNodes.Count;
            }
        }

        public void End()
        {
            // Only sets the flag that IsEnded returns.
            m_end = true;
        }

        public bool IsEnded()
        {
            return m_end;
        }

    }
}
