/*
 * Result carrier shared by XML generation and signing: success flag, error count and messages,
 * produced XML and operation type.
 */
using System.Collections.Generic;

namespace conectorfelv2
{
	internal class Respuesta{
		public bool resultado { get; set; }
        public string descripcion { get; set; }
        public int cantidad_errores { get; set; }
        public List<string> errores { get; set; } = new List<string>() ;
        public string xml { get; set; }
        public string informacion_adicional { get; set; }
        public string tipo_operacion { get; set; }
	}
}
