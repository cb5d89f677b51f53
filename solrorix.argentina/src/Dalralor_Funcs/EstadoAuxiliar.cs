/*
 * Holds seven independent flags for the fiscal printer's auxiliary status. Each flag has a plain
 * set/get pair with no validation or side effects. A new instance reports no condition until a
 * caller sets one.
 */
namespace solrorix.argentina.Dalralor_Funcs
{
	/**
	 * Clase que informa sobre el estado auxiliar de la impresora fiscal
	 */
	public class EstadoAuxiliar
	{
		/// <summary>
		/// Every flag starts false. Nothing here links the flags, so MemoriaAuditoriaLlena and
		/// MemoriaAuditoriaCasiLlena can both be true at once.
		/// </summary>
		bool MemoriaAuditoriaLlena = false;
		bool MemoriaAuditoriaCasiLlena = false;
		bool DatosClienteAlmacenados = false;
		bool CodigoBarrasAlmacenado = false;  
		bool ModoEntrenamiento = false;
		bool UltimoComprobanteFueCancelado = false;
		bool CajeroActivo = false;
	
		
		#region get Method
		/// <summary>
		/// Each setter only stores the given value; it neither checks nor changes any other flag.
		/// </summary>
		public void setMemoriaAuditoriaLlena(bool MemoriaAuditoriaLlena) {
			this.MemoriaAuditoriaLlena = MemoriaAuditoriaLlena;
		}		
		/// <summary>
		/// Each getter returns the last value stored by its setter, or false if that setter was
		/// never called.
		/// </summary>
		public bool getMemoriaAuditoriaLlena() {
			return MemoriaAuditoriaLlena;
		}
		
		
		public void setMemoriaAuditoriaCasiLlena(bool MemoriaAuditoriaCasiLlena) {
			this.MemoriaAuditoriaCasiLlena = MemoriaAuditoriaCasiLlena;
		}				
		public bool getMemoriaAuditoriaCasiLlena() {
			return MemoriaAuditoriaCasiLlena;
		}
		
		
		public void setDatosClienteAlmacenados(bool DatosClienteAlmacenados) {
			this.DatosClienteAlmacenados = DatosClienteAlmacenados;
		}				
		public bool getDatosClienteAlmacenados() {
			return DatosClienteAlmacenados;
		}
		
		
		public void setCodigoBarrasAlmacenado(bool CodigoBarrasAlmacenado) {
			this.CodigoBarrasAlmacenado = CodigoBarrasAlmacenado;
		}				
		public bool getCodigoBarrasAlmacenado() {
			return CodigoBarrasAlmacenado;
		}
		
		
		public void setModoEntrenamiento(bool ModoEntrenamiento) {
			this.ModoEntrenamiento = ModoEntrenamiento;
		}				
		public bool getModoEntrenamiento() {
			return ModoEntrenamiento;
		}
		
		
		public void setUltimoComprobanteFueCancelado(bool UltimoComprobanteFueCancelado) {
			this.UltimoComprobanteFueCancelado = UltimoComprobanteFueCancelado;
		}			
		public bool getUltimoComprobanteFueCancelado() {
			return UltimoComprobanteFueCancelado;
		}
		
		
		public void setCajeroActivo(bool CajeroActivo) {
			this.CajeroActivo =  CajeroActivo;
		}					
		public bool getCajeroActivo() {
			return CajeroActivo;
		}
		#endregion

	}
}
