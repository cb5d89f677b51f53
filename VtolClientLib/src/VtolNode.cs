/*
 * A pooled node that carries its ids, its status, the current and last transactions, and the
 * format, connection manager, optional crypt and optional finder that the client gives it. Callers
 * run CreateTransaction, add fields to the request, then call SendTransaction. That formats the
 * request, encrypts it if a crypt is set, sends it, decrypts and parses the reply into
 * ResponseMessage. Field access and sending throw unless the status is INUSE. When
 * UseVtolClientFinder is set, a TrxIsPending reply leads to a finder lookup and a resend.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Runtime.InteropServices;

using System.Collections.Generic;

namespace VtolClientLib
{
	/// <summary>
	/// Summary description for VtolNode.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("BE633DC4-56A1-499C-99B2-7FE6A6638D39")]
	[ComVisible(true)]
	[ProgId("VtolClientLib.VtolNode")]
	public class VtolNode : IVtolNode
	{
		private string m_nodeId;
		protected string m_store;
		/// <summary>
		/// Starts at the enum default AVAILABLE; the owning client sets INUSE when it hands the
		/// node out.
		/// </summary>
		protected NodeStatus m_nodeStatus;
		private Transaction m_currentTransaction;
		private Transaction m_lastTransaction;
		protected TransactionFormat m_transactionFormat;
		protected ConnectionManager m_connectionManager;
		/// <summary>
		/// Tick count from when GetNode handed the node out; FreeNode resets it to 0.
		/// </summary>
		protected int m_nodeObtainedDate;
        protected IVtolClientFinder m_VtolClientFinder;
        protected bool m_useVtolClientFinder;
        /// <summary>
        /// When null, requests and replies go over the connection as plain formatted bytes.
        /// </summary>
        protected Crypt m_crypt = null;



        public void AddField(FieldId iField, string valueString)
        {
            // The FieldId overloads cast to int and hand off to the int versions, which do the
            // checks.
            AddField((int)iField, valueString);
        }

		public void AddField(int iField, string valueString)
		{
			validateNodeStatus();
			// Fails before CreateTransaction has run, and also after SetLastTransaction has
			// cleared the current transaction.
			if (m_currentTransaction == null)
			{
				throw new VtolClientException("No se ha creado una transaccion");
			}

			m_currentTransaction.RequestMessage.AddField(iField,valueString);
		}
        public void AddField(int _iFieldNumber, Dictionary<string, string> mapValue)
        {
            validateNodeStatus();
            if (m_currentTransaction == null)
            {
                throw new VtolClientException("Transaction is not created");
            }

            m_currentTransaction.RequestMessage.AddField(_iFieldNumber, mapValue);
        }

        public void AddField(int _iFieldNumber, ArrayList listValue)
        {
            validateNodeStatus();
            if (m_currentTransaction == null)
            {
                throw new VtolClientException("Transaction is not created");
            }

            m_currentTransaction.RequestMessage.AddField(_iFieldNumber, listValue);
        }

        public string GetField(FieldId iFieldNumber)
        {
            return GetField((int)iFieldNumber);
        }

        public string GetField(int iFieldNumber)
        {
            validateNodeStatus();
			// Reads from the reply, not the request; returns null when the reply lacks the field.
			TransactionField oTransactionField= m_currentTransaction.ResponseMessage.GetField(iFieldNumber);
            if (oTransactionField == null)
            {
                return null;
            }
            return oTransactionField.Val;
        }

		public void CreateTransaction()
		{
			// Replaces any current transaction without a status check, seeding the request with
			// the node id and store id.
			m_currentTransaction = new Transaction();
			m_currentTransaction.RequestMessage.AddField(FieldId.NodeFieldId, m_nodeId );
			m_currentTransaction.RequestMessage.AddField(FieldId.OriginatorFieldId, m_store.ToString() );
		}

		public ConnectionManager getConnectionManager()
		{
			return m_connectionManager;
		}

		internal Transaction LastTransaction
		{
			get
			{
				return m_lastTransaction;
			}
			set
			{
				m_lastTransaction = value;
			}
		}

		internal TransactionFormat TransactionFormat
		{
			get
			{
				return m_transactionFormat;
			}
			set
			{
				m_transactionFormat = value;
			}
		}

        public IVtolClientFinder VtolClientFinder 
		{
			get
			{
                return m_VtolClientFinder;
			}
			set
			{
				m_VtolClientFinder = value;
			}
		}

		public void SendTransaction()
		{
			SendTransactionToVtol();
		}

		protected void SendTransactionToVtol()
		{
			validateNodeStatus();
         		// With a crypt set, the outgoing bytes are encrypted and the reply is decrypted
         		// before Parse sees it.
         		byte[] tosend = m_transactionFormat.Format(m_currentTransaction.RequestMessage);
			byte[] temp = null;
			if (m_crypt == null)
			{
			temp = m_connectionManager.Send(tosend);
			}
			else
			{
				byte[] critp = m_crypt.Encrypt(tosend);
				temp = m_connectionManager.Send(critp);
				temp = m_crypt.Decrypt(temp);
			}

			Message oMsg = m_transactionFormat.Parse(temp);
			// Overwrites any earlier response, so GetField reads only the latest reply.
			m_currentTransaction.ResponseMessage = oMsg;
            
			// The pending check can resend, which calls this method again.
			if (m_useVtolClientFinder)
				validateMessagePending();
		}

		
		
		/// <summary>
		/// Sends with the flag false and parses nothing, so ResponseMessage keeps its previous
		/// value.
		/// </summary>
		public void SendTransactionWithoutResponse()
		{
			validateNodeStatus();
         		byte[] tosend = m_transactionFormat.Format(m_currentTransaction.RequestMessage);

			if (m_crypt == null)
			{
				m_connectionManager.Send(tosend, false);
			}
			else
			{
				byte[] critp = m_crypt.Encrypt(tosend);
				m_connectionManager.Send(critp, false);
			}
		}
		
		public ConnectionManager ConnectionManager 
		{
			get
			{
				return m_connectionManager;
			}
			set
			{
				m_connectionManager = value;
			}
		}
		
		public Transaction CurrentTransaction
		{
			get
			{
				return m_currentTransaction;
			}
			set
			{
				m_currentTransaction = value;
			}
		}

        public TransactionFormat CurrentTransactionFormat
        {
            get
            {
                return m_transactionFormat;
            }
        }
		
		/// <summary>
		/// Only a reply whose ResponseCode equals "ISO8583" (case ignored) and whose ISO code is
		/// "00" moves the current transaction to last and clears it; any other reply leaves both
		/// unchanged.
		/// </summary>
		protected void SetLastTransaction()
		{
			validateNodeStatus();
			string resultCode = GetField(FieldId.ResponseCodeFieldId);
			if (0 != String.Compare(resultCode, "ISO8583", true))
				return;
			String ISOResultCode = GetField(FieldId.ISOResponseCodeFieldId);
			if ("00".Equals(ISOResultCode))
			{ 
				m_lastTransaction = m_currentTransaction;
				m_currentTransaction = null;
			}
		}
		
		public string StoreId 
		{
			get
			{
				return m_store;
			}
			set
			{
				m_store = value;
			}
		}
	
		public string NodeId
		{
			get
			{
				return m_nodeId;
			}
			set
			{
				m_nodeId = value;
			}
		}
		
		public int ObtainedDate
		{
			get
			{
				return m_nodeObtainedDate;
			}
			set
			{
				m_nodeObtainedDate = value;
			}
		}
		
		
		public NodeStatus Status
		{
			get
			{
				return m_nodeStatus;
			}
			set
			{
				m_nodeStatus = value;
			}
		}

        protected void validateMessagePending()
        {
            // On a "TrxIsPending" reply (case ignored), the pending transaction id is read as an
            // int, and the finder gives its last action for this store and node. Both values are
            // added to the same request, which keeps its earlier fields, and it is sent again.
            // That resend runs this check once more, so each further pending reply triggers
            // another lookup and resend.
            string resultCode = GetField(FieldId.ResponseCodeFieldId);
            if (0 == String.Compare(resultCode, "TrxIsPending", true))
            {
                int _iTrxId = int.Parse(GetField(FieldId.TrxIdFieldId));
                string _sLastTrxAction = m_VtolClientFinder.GetTransaction(m_store, m_nodeId, _iTrxId);
                AddField(FieldId.LastTrxIdFieldId, _iTrxId.ToString());
                AddField(FieldId.LastTrxActionFieldId, _sLastTrxAction);
                SendTransactionToVtol();
            }
        }

        protected void validateNodeStatus()
        {
            // Guards the field and send methods; the client sets INUSE in GetNode and resets it to
            // AVAILABLE in FreeNode.
            if (m_nodeStatus != NodeStatus.INUSE)
            {
                throw new VtolClientException("Nodo no marcado como en uso");
            }
        }

        public bool UseVtolClientFinder
        {
            get
            {
                return m_useVtolClientFinder;
            }
            set
            {
                m_useVtolClientFinder = value;
            }
        }
        public Crypt CryptAlgorithm
        {
            get
            {
                return m_crypt;
            }
            set
            {
                m_crypt = value;
            }
        }
        #region IVtolNode Members


        public void AddField(FieldId iField, Dictionary<string, string> map)
        {
            AddField((int)iField, map);
        }

        public void AddField(FieldId iField, ArrayList list)
        {
            AddField((int)iField, list);
        }

        public Dictionary<string, string> GetMapField(FieldId iFieldNumber)
        {
            return GetMapField((int)iFieldNumber);
        }

        public Dictionary<string, string> GetMapField(int iFieldNumber)
        {
            validateNodeStatus();
            TransactionField oTransactionField = m_currentTransaction.ResponseMessage.GetField(iFieldNumber);
            if (oTransactionField == null)
            {
                return null;
            }
            return oTransactionField.MapValue;
        }

        public ArrayList GetListField(FieldId iFieldNumber)
        {
            return GetListField((int)iFieldNumber);
        }

        public ArrayList GetListField(int iFieldNumber)
        {
            validateNodeStatus();
            TransactionField oTransactionField = m_currentTransaction.ResponseMessage.GetField(iFieldNumber);
            if (oTransactionField == null)
            {
                return null;
            }
            return oTransactionField.ListValue;
        }

        #endregion
    }
}
