using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
	/// <summary>
    /// <para>Super class of VtolClients. To connect to the VTOL server an object
    /// is needed. There are different types of object to connect. See:
    /// <code><link target="StaticVtolClient"/></code> for creating objects
    /// or:
    /// <code><link target="VirtualVtolClient"/></code> for creating adapters
    /// to connect to the VTOL server.
    /// </para>
    /// *
    /// Comun para todos los clientes PDA y PC
    /// crea los nodos vtol y almacena parametros
    /// indica si esta inicializado
    /// </summary>
	[ProgId("VtolClientLib.VtolClient")]
	[ComVisible(true)]
	[Guid("6BCC8E95-A55F-4C28-8CA0-A750DDA591CD")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public abstract class VtolClient : IVtolClient
	{
		
		/// <summary>
		/// * storeId de la Tienda que se usa desde el presenter
		/// * Esta verisble es para todos los clientes, se le usa en PowerVtolClient
		/// * y en VtolClient y en StaticVtolClient
		/// </summary>
        /// <value>The store's Id identifies the Store.</value>
		protected System.String m_storeid;

        /// <summary> TRUE the object is initialized, to create an object first pass
        /// all the needed parameters, then call init.
        /// TRUE el objeto esta inicializado.
        /// </summary>
		protected bool m_initialized = false;
		
		/// <summary> TRUE use VtolClientFinder.
		/// *TRUE usa VtolClientFinder
		/// </summary>
		protected bool m_useVtolClientFinder;

		/// <summary>
		/// An instance of class Crypt with an algorithm initialized.
		/// </summary>
		protected Crypt m_crypt;
		
		/// <summary> This class allows to select a transaction to send to VTOL
		/// *
		/// Implementacion de VtolClienttFinder que permite seleccionar
		/// la transaccion que se le presentara al VTOL, en el caso de que
		/// hayan varias transacciones a determinado nodo configuradas
		/// como un proxy
		/// </summary>
		protected IVtolClientFinder m_VtolClientFinder = null;

        /// <summary>
        /// <para>All the class properties are registered as <code>Hashtables</code> containing
        /// key-value pairs. After the parameters are available (for instance the host ip,
        /// host pot) the <code>init</code> function can be called to initialize an object.</para>
        /// Initialize a VTOL client. The VTOL client is ready to send transactions after
        /// this call. In fact, transactions can be sent and responses received as
        /// soon as a VTOL client is ready.
        /// </summary>
        ///  <see cref="VtolClientLib.VtolClient.SetParameter"/>
		public virtual  void  Init()
		{

			System.String parameterStr = "";
			System.String encrypterName = null;
			System.String encrypterKey = null;
            
			try
			{
				
                // StoreId
				parameterStr = "StoreId"; 
				m_storeid = GetParameter(VtolParam.StoreId).ToString();

                // HostIp
				parameterStr = "HostIp";
				if (GetParameter(VtolParam.HostIp) == null)
				{
					throw new VtolClientException("Missing parameter");
				}

                // UseVtolClientFinder
				parameterStr = "UseVtolClientFinder";
				m_useVtolClientFinder = System.Boolean.Parse(GetParameter(VtolParam.UseVtolClientFinder).ToString());
				
                m_VtolClientFinder = (IVtolClientFinder) GetParameter(VtolParam.VtolClientFinder);
				if (m_VtolClientFinder == null)
				{
					m_VtolClientFinder = new DefaultVtolClientFinder();
				}
				
                // UseEncryptedData
                parameterStr = "UseEncryptedData";
                if (System.Boolean.Parse(GetParameter(VtolParam.UseEncryptedData).ToString()).Equals(true))
                {
					parameterStr = "Encrypter";
					System.Object encrypter = GetParameter(VtolParam.Encrypter);
					encrypterName = (encrypter == null) ? null : encrypter.ToString();
					if (encrypterName == null)
					{
						encrypterName = "DESede";
					}
					else if (encrypterName.CompareTo("DESede") != 0 && encrypterName.CompareTo("DES") != 0)
					{
						throw new VtolClientException("Invalid cipher type");
					}

					parameterStr = "EncrypterKey";
					encrypterKey = GetParameter(VtolParam.EncrypterKey).ToString();
					m_crypt = new Crypt();
				}
			}
			catch
			{
				throw new VtolClientException("Parametro '" + parameterStr + "' parameter ausente o invalido");
			}
			if (m_crypt != null)
			{
				m_crypt.Init(encrypterKey, encrypterName);
            }

            m_initialized = true;
		}
		
		/// <summary> Create a ConnectionManager to be provided to the VtolNode that will
		/// manage communication with the VTOL Server.
		/// *
		/// * Instancia en el Nodo un ConnectioManager que le indicara
		/// * como comunicarse con el VTOL a traves de un URl de conexion
		/// *
		/// * ConnectionManager para la conexion con el VTOL.
		/// </summary>

        /// <returns>A 'connection manager' implementation that will send a request
        /// to VTOL and will wait for a response.
        /// </returns>
		protected virtual ConnectionManager CreateConnectionManager()
		{
			VtolConnectionManager connectionManager = new VtolConnectionManager();
			connectionManager.HostIP = GetParameter(VtolParam.HostIp).ToString();

			System.Object hostport = GetParameter(VtolParam.HostPort);
			int intHostPort = (hostport == null)?3000 : System.Int32.Parse(hostport.ToString());

            System.Object timeOutConnObj = GetParameter(VtolParam.TimeOutConnectionHost);
            System.String timeOutConn = (timeOutConnObj == null) ? null : timeOutConnObj.ToString();
            System.Object responsetimeout = GetParameter(VtolParam.ResponseTimeout);
            var responseTimeout = responsetimeout == null ? "30000" : GetParameter(VtolParam.ResponseTimeout).ToString();

            connectionManager.HostPort = intHostPort;

            if(timeOutConn!=null)
            {
                connectionManager.ConnectionTimeout = System.Int32.Parse(timeOutConn);
            }
			
			if (responseTimeout != null)
			{
				connectionManager.Timeout = System.Int32.Parse(responseTimeout);
			}
			
            System.String transaction = GetParameter(VtolParam.UseVtolClientFinder).ToString();
			if (transaction != null)
			{
				m_useVtolClientFinder = System.Boolean.Parse(transaction);
			}
			
			return connectionManager;
		}
		
        /// <summary> <code>TransactionFormat</code> defines the format of the messages that will
        /// be send to the VTOL. There are clients implementing a different pattern
        /// to convert <code>VtolClient.Message</code> objects to bytearrays.
        /// 
        /// *
        /// * Da formato a la Trasnaccion! PowerVTOL tiene un formato PTOL
        /// </summary>
        /// <returns>a <code>VtolClient.TransactionFormat</code> instance that will be
        /// handling the serialization and desirialization of messages
        /// sent to and received from a VTOL.
        /// </returns>
		protected virtual TransactionFormat CreateTransactionFormat()
		{
			return new VtolClientTransactionFormat();
		}

        /// <returns> TRUE is the object is already initialized, FALSE if not.
        /// *
        /// Indica si esta inicializado
        /// </returns>
		public bool Initialized
		{
			get
			{
				return m_initialized;
			}
		}

		protected System.Collections.Hashtable m_parameterHashtable = new System.Collections.Hashtable();

        /// <summary>
        /// <para>Method used to register a parameter. As we said before, some
        /// properties are needed to initialize a <code>VtolClient</code>. The
        /// parameters include:
        /// <list type="bullet">
        /// <item>
        /// <description><code>VtolParam.StoreId</code>:	the store's Id identifies the Store, the MPOS/POS terminal
        /// is used by.</description>
        /// </item>
        /// <item>
        /// <description><code>VtolParam.HostIp</code>:	the VTOL server's IP/Host name.</description>
        /// </item>
        /// <item>
        /// <description><code>VtolParam.UseVtolClientFinder</code>:	VtolClientFinder instance used to
        /// be aware of sudden proxied transactions.</description>
        /// </item>
        /// <item>
        /// <description><code>VtolParam.Encrypter</code>:	the encrypter algorithm initialized to
        /// communicate sensitive data to the Vtol.</description>
        /// </item>
        /// <item>
        /// <description><code>VtolParam.EncrypterKey</code>:	the key that will be used by the
        /// encrypter algorithm to initialize it.</description>
        /// </item>
        /// </list>
        /// </para>
        /// </summary>
        /// <param name="parameter"><code>VtolClientLib.VtolParam</code> enumeration that
        /// will hold the registered name and the associated
        /// value.</param>
        /// <param name="valueobj">The value of the property. This is an instance of Object but
        /// could be any object including a <code>String</code> instance.</param>
		public void  SetParameter(VtolParam parameter, System.Object valueobj)
		{
			m_parameterHashtable[parameter] = valueobj;
		}
		
		/// <summary> This method is used to get a registered parameter.
		/// 
		/// *
		/// Retorna el parametro registrado
		/// </summary>
		/// <param name="parameter">the parameter that fed this
		/// parameter</param>
		/// <returns>the value previously registered to the associated parameter</returns>
		public System.Object GetParameter(VtolParam parameter)
		{
			return m_parameterHashtable[parameter];
		}
	}
}
