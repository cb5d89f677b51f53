namespace solrorix.argentina.Dalralor_Funcs
{
	/**
	 * Clase que permite especificar dentro de celdas de un mensaje textual, 
	 * además de su formato básico:
	 * <ul>
	 *   <li>Negrita</li>
	 *   <li>Centrado</li>
	 *   <li>Doble anchura</li>
	 *   <li>Borrado del texto</li>
	 * </ul>
	 */
	public class AtributosDeTexto
	{
		/// <summary>
		/// All four attributes start false, so a new instance describes plain, left-aligned,
		/// normal-width text until a setter is called.
		/// </summary>
		bool BorradoTexto = false;
		bool DobleAncho = false;
		bool Centrado = false;
		bool Negrita = false;

		/**
		 * Especifica si el texto esta Tachado
		 * @param BorradoTexto Especificación de borrado del texto
		 */
		public void setBorradoTexto(bool BorradoTexto) {
			// Only the flag is stored; nothing is sent to the printer until the caller uses this
			// object in a command.
			this.BorradoTexto = BorradoTexto;
		}
				
		/**
		 * Obtiene si el texto esta Tachado
		 * @return Especificación de borrado del texto
		 */
		public bool getBorradoTexto() {
			return BorradoTexto;
		}

		/**
		 * Especifica si el texto esta use doble ancho
		 * @param DobleAncho Especificación de doble ancho del texto
		 */
		public void setDobleAncho(bool DobleAncho) {
			// Doble ancho halves the characters per line, so long text in a cell may be cut or
			// wrapped by the printer.
			this.DobleAncho = DobleAncho;
		}
		
		/**
		 * Obtiene si el texto es use doble ancho
		 * @return Especificación de doble ancho del texto
		 */
		public bool getDobleAncho() {
			return DobleAncho;
		}

		/**
		 * Especifica si el texto esta centrado
		 * @param Centrado Especificación del centrado del texto
		 */
		public void setCentrado(bool Centrado) {
			// Centering is decided by the printer, so callers must not pad the text with spaces as
			// well.
			this.Centrado = Centrado;
		}
		
		/**
		 * Obtiene si el texto esta centrado
		 * @return Especificación del centrado del texto
		 */
		public bool getCentrado() {
			return Centrado;
		}

		/**
		 * Especifica si el texto esta en negrita
		 * @param Negrita Especificación para seleccionar negrita del texto
		 */
		public void setNegrita(bool Negrita) {
			// Negrita can be combined with the other attributes; the setters never clear one
			// another.
			this.Negrita = Negrita;
		}
		
		/**
		 * Obtiene si el texto esta en negrita
		 * @return Especificación para seleccionar negrita del texto
		 */
		public bool getNegrita() {
			return Negrita;
		}
	}
}
