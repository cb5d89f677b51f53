using System;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
    /// <summary>
    ///  Libreria VTOL
    ///  transaccion por cada request y response
    ///  nos dice si la transaccion fue aceptada, rechazada o no se pudo realizar,
    ///  se usa para el protocolo de confirmaciones
    /// </summary> 
    /// <param name="Id"/> el ID dela transaccion 
    /// <param name="requestMessage"/> el request
    /// <param name="responseMessage"/> el response
    /// <param name="transactionStatus"/> status de la transaccion 
    [ComVisible(true)]
    [Guid("B84D4522-6274-491F-9A8C-9915100BE890")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("VtolClientLib.Transaction")]
    public class Transaction
    {
        private int m_id;
        protected Message m_requestMessage = new Message();
        protected Message m_responseMessage = new Message();
        private TransactionStatus m_transactionStatus;

        public int Id
        {
            get { return m_id; }
            set { this.m_id = value; }
        }

        public Message RequestMessage
        {
            get { return m_requestMessage; }
            set { this.m_requestMessage = value; }
        }

        public Message ResponseMessage
        {
            get { return m_responseMessage; }
            set { this.m_responseMessage = value; }
        }

        public TransactionStatus Status
        {
            get { return m_transactionStatus; }
            set { this.m_transactionStatus = value; }
        }
    }
}
