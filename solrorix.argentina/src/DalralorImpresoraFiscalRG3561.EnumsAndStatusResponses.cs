/*
 * Declares the code tables and reply holders used by the fiscal controller class. The enums carry
 * explicit numeric codes rather than relying on ordinal positions, except for the few that count
 * up from 0. The response classes are plain holders. Each one keeps its values in private fields,
 * reached only through paired get/set methods, and has no logic or validation. The only order of
 * calls that matters is to set a value before reading it. Until then, a field reads as its type's
 * default: null for strings, 0 for numbers and enums, and DateTime.MinValue for dates.
 */
using System;
using System.Xml.Serialization;
using System.Xml.XPath;


namespace solrorix.argentina 
{
	/// <summary>
	/// <para>Esta clase implementa todos los comandos aceptados por la especificacion de controladores fiscales RG 3561.</para>
	/// <para>Permite dialogar con el controlador fiscal para enviarle todos los comandos de venta e informe.</para>
	/// <para>Esta a su vez permite al comercio crear todo tipo de soluciones insertando la funcionalidad del controlador en su propio software.</para>
	/// </summary>
	public partial class DalralorImpresoraFiscalRG3561
	{

		#region Unenums
		/// <summary>
		/// Parámetros de los comandos.
		/// </summary>
		public enum Capacidades
		{
			/// <summary>
			/// Every member is an explicit, sparse code, so casting an arbitrary int yields a named
			/// member only for these twelve values. Use Enum.IsDefined to check any value read back
			/// from a reply.
			/// </summary>
			SOPORTA_ESTACION = 0x45,
				SOPORTA_COMPROBANTE = 0x43,
				SOPORTA_CAJON = 0x44,
				ANCHO_TOTAL_IMPRESION = 0x49,
				ANCHO_RAZON_SOCIAL = 0x52,
				ANCHO_TEXTO_FISCAL = 0x54, 
				ANCHO_TEXTO_VENTA = 0x56, 
				ANCHO_TEXTO_NO_FISCAL = 0x4E, 
				ANCHO_TEXTO_LINEAS_USUARIO = 0x55, 
				ANCHO_LOGO = 0x4C, 
				ALTO_LOGO = 0x6C, 
				ESTACION_PRINCIPAL = 0x65 
		}
		/// <summary>
		/// Only the first member has an explicit value and the rest count up by one. So
		/// DESCUENTOS_BONIFICACIONES_COMERCIALES is 1, AJUSTES_IMPOSITIVOS is 2 and ANTICIPOS is 3.
		/// Inserting a member in the middle would shift every later code.
		/// </summary>
		public enum CodigosMatrixDefault
		{
			CONCEPTOS_FINANCIEROS = 0x00, 
				DESCUENTOS_BONIFICACIONES_COMERCIALES,
				AJUSTES_IMPOSITIVOS, 
				ANTICIPOS 
		}
		public enum CompresionDeInformacion 
		{
			// {'P', 'N'} -> (int) 'P' = 0x50
			COMPRIME = 0x50,
				NO_COMPRIME = 0x4E 
		}
		/// <summary>
		/// The first three members take 0, 1 and 2 by implicit counting, then GRAVADO jumps to 7.
		/// Values 3 to 6 have no name, so casting one of them prints as a bare number. An unset
		/// field of this type holds SIN_CONDICION_IVA, because that member is 0.
		/// </summary>
		public enum CondicionesIVA 
		{
			SIN_CONDICION_IVA = 0x00,
				NO_GRAVADO, 
				EXENTO,
				GRAVADO = 7 
		}
		public enum Configuracion
		{
			/// <summary>
			/// The members are listed out of numeric order, but each has a distinct explicit value,
			/// so reordering the list changes nothing. A new member needs a value not already used
			/// here; the range from 0x31 to 0x39 is already fully taken.
			/// </summary>
			LIMITE_BC = 0x42, 
				IMPRESION_CAMBIO = 0x43, 
				IMPRESION_LEYENDAS = 0x4C, 
				CORTE_PAPEL = 0x50, 
				REIMPRESION_CANCELADOS = 0x52, 
				PAGO_SALDO = 0x53, 
				SONIDO_AVISO = 0x41, 
				CHEQUEO_DESBORDE = 0x44, 
				BORRADO_AUTOMATICO_AUDITORIA = 0x45, 
				TIPO_HABILITACION = 0x48, 
				INTERLINEADO = 0x49, 
				IMPRESION_MARCO = 0x31, 
				ALTO_HOJA=0x32,
				ANCHO_HOJA=0x33,
				ESTACION_REPORTES_XZ=0x34,
				MODO_IMPRESION=0x35,
				IMPRESION_USAR_COLOR_ALTERNATIVO=0x36,
				IMPRESION_COLOR_ALTERNATIVO=0x37,
				TIMEOUT_ENVIO_RESPUESTA_EN_ESPERA=0x38,
				IMPRESION_CODIGO_QR=0x39,
				TIMEOUT_MODO_AHORRO_ENERGIA = 0x46,
				LEYENDA_A_CON_LEYENDA=0x61,
				LEYENDA_M=0x6D,
				IMPRESION_CODIGO_DE_PRODUCTOS = 0x63
		}
		public enum EstadosAlmacenamientoSecundario
		{
			/// <summary>
			/// No member is 0, so the default value of this enum is not one of the four states. A
			/// switch over a value read from a reply needs a default branch.
			/// </summary>
			ALMACENAMIENTO_SECUNDARIO_AUSENTE = 0x41,
				ALMACENAMIENTO_SECUNDARIO_BLOQUEADO = 0x42,
				ALMACENAMIENTO_SECUNDARIO_SOLO_LECTURA = 0x52,
				ALMACENAMIENTO_SECUNDARIO_OK = 0x4F
		}
		public enum EstadosFiscales
		{
			/// <summary>
			/// Only DESCONOCIDO has an explicit value and the others number up from it. For
			/// example, NO_INICIALIZADO is 1, VENDIENDO_ITEMS is 4, PAGANDO is 6 and
			/// CONTROLADOR_FISCAL_BLOQUEADO is 17. Because the codes come from position, reordering
			/// members or inserting one anywhere but the end changes existing values.
			/// </summary>
			DESCONOCIDO = 0x00,
				NO_INICIALIZADO, 
				INICIO_JORNADA_FISCAL, 
				EN_JORNADA_FISCAL,
				VENDIENDO_ITEMS, 
				IMPRIMIENDO_TEXTO_FISCAL, 
				PAGANDO, 
				INGRESANDO_OTROS_TRIBUTOS, 
				REALIZANDO_OPERACION_AJUSTE, 
				REALIZANDO_OPERACION_GLOBAL_IVA, 
				REALIZANDO_OPERACION_ANTICIPO, 
				IMPRIMIENDO_LINEAS_RECIBO, 
				IMPRIMIENDO_TEXTO_NO_FISCAL, 
				CINTA_AUDITORIA_CASI_LLENA, 
				CINTA_AUDITORIA_LLENA, 
				CONTROLADOR_FISCAL_ESPERANDO_BAJA, 
				CONTROLADOR_FISCAL_DADO_DE_BAJA, 
				CONTROLADOR_FISCAL_BLOQUEADO 
		}
		public enum Formularios
		{
			/// <summary>
			/// These codes are much larger than those of the other enums and are declared out of
			/// numeric order. In decimal, 0x1F4A is 8010, 0x1F4B is 8011, 0x1F4C is 8012 and 0x1F4E
			/// is 8014; 8013 has no member.
			/// </summary>
			FORMULARIO_RESUMEN_TOTALES = 0x1F4B,
				FORMULARIO_DUPLICADOS_A = 0x1F4C,
				FORMULARIO_CTD = 0x1F4A,
				FORMULARIO_REPORTE_INSPECTOR = 0x1F4E
		}
		public enum IdentificadorBloque 
		{
			/// <summary>
			/// BLOQUE_FINAL is 0, which is also the default for an unset field. So a block response
			/// whose Registro was never assigned reads as BLOQUE_FINAL.
			/// </summary>
			BLOQUE_INFORMACION = 0x01,
				BLOQUE_FINAL = 0x00  
		}
		public enum ImpresionCodigoDeBarras 
		{
			/// <summary>
			/// This is a two-valued selector with no 0 member, so default(ImpresionCodigoDeBarras)
			/// matches neither choice.
			/// </summary>
			IMPRIME_CODIGO = 0x50,
				PROGRAMA_CODIGO = 0x47

		}
		public enum ImpresionNumeroCodigoDeBarras 
		{
			//{ ' ', 'N' }
			IMPRIME_NUMEROS_CODIGO = 0x4E,
				NO_IMPRIME_NUMEROS_CODIGO = 0x20
		}
		public enum ImpresionSubtotal 
		{
			// { 'P', 'N' }
			IMPRIME_SUBTOTAL = 0x50,
				NO_IMPRIME_SUBTOTAL = 0x4E
		}
		public enum ModosDeDisplay
		{
			/// <summary>
			/// The three codes are consecutive, from 0x30 (48) to 0x32 (50), so a range check of 48
			/// to 50 accepts exactly the named members.
			/// </summary>
			DISPLAY_NO = 0x30, 
				DISPLAY_SI = 0x31, 
				DISPLAY_REP = 0x32 
		}
		public enum ModosDeImpuestosInternos 
		{
			/// <summary>
			/// The four codes are unrelated numbers rather than a sequence or a set of bit flags.
			/// They cannot be combined, and comparing them by order has no meaning.
			/// </summary>
			II_VARIABLE_KIVA = 0x30, 
				II_VARIABLE_PORCENTUAL = 0x25, 
				II_FIJO_KIVA = 0x2B, 
				II_FIJO_MONTO = 0x24
		}
		public enum ModosDeMonto 
		{
			/// <summary>
			/// The two modes are single codes, not signs. Whether an amount adds or subtracts is
			/// carried by which member is chosen, not by a negative number.
			/// </summary>
			MODO_SUMA_MONTO = 0x4D, 
				MODO_RESTA_MONTO = 0x6D 
		}
		public enum ModosDePago 
		{
			PAGAR = 0x54,
				ANULAR = 0x52 
		}
		public enum ModosDePrecio 
		{
			/// <summary>
			/// The uppercase 0X prefix on MODO_PRECIO_TOTAL is the same hexadecimal literal as 0x
			/// in C#, so its value is 0x54.
			/// </summary>
			MODO_PRECIO_BASE = 0x42, 
				MODO_PRECIO_TOTAL = 0X54 
		}
		public enum OperacionesCajero
		{
			ENTRADA = 0x45,
				SALIDA = 0x53 
		}
		public enum OperacionesCargaLogoUsuario
		{
			/// <summary>
			/// Each of the three codes is explicit and none is 0, so an unset value of this enum is
			/// not a valid step.
			/// </summary>
			COMIENZO_CARGA_LOGO = 0x49, 
				CARGA_LOGO_EN_CURSO = 0x43, 
				FIN_CARGA_LOGO = 0x46 
		}
		public enum ParametrosHardware 
		{
			/// <summary>
			/// These are explicit selector codes with gaps between them. The list order has no
			/// meaning, and any new member needs its own unused value.
			/// </summary>
			CARGANDO_BATERIA = 0x43, 
				NIVEL_BATERIA= 0x4E,
				USO_CABEZAL = 0x68,
				USO_PAPEL = 0x70,
				USO_CUCHILLA = 0x63,
				TIEMPO_OPERACION = 0x74
		}
		public enum SiNo 
		{ 
			/// <summary>
			/// Several response classes use this enum in place of bool (ImpuestosInternosFijos,
			/// CRTValido, CadenaAFIPValida). Neither member is 0, so an unset SiNo field is neither
			/// SI nor NO. Test for == SiNo.SI rather than != SiNo.NO.
			/// </summary>
			SI = 0x53, 
				NO = 0x4E 
		}
		public enum TipoDocReceptor 
		{
			/// <summary>
			/// Most codes sit in a block from 0x50 (80) to 0x63 (99), but CERTIFICADO_MIGRACION is
			/// 0x1E (30), far below the rest. Inside the block, 0x51 to 0x55, 0x61 and 0x62 have no
			/// member.
			/// </summary>
			CUIT = 0x50,
				CUIL = 0x56,
				CDI = 0x57,
				LE = 0x59,
				LC = 0x5A,
				CI_EXTRANJERA = 0x5B,
				EN_TRAMITE = 0x5C,
				ACTA_NACIMIENTO = 0x5D,
				PASAPORTE = 0x5E,
				CI_BS_AS_RNP = 0x5F,
				DNI = 0x60,
				SIN_IDENTIFICAR = 0x63,
				CERTIFICADO_MIGRACION = 0x1E,
				PADRON_ANSES = 0x58

		}
		public enum TipoReporte 
		{
			/// <summary>
			/// REPORTE_Z shares the value 0x5A with TipoReporteZ.REPORTE_Z_NUMERO. The two enums
			/// are still distinct types and convert only through an explicit cast.
			/// </summary>
			REPORTE_X = 0x58,
				REPORTE_Z = 0x5A 
		}
		public enum TipoReporteAuditoria 
		{
			/// <summary>
			/// There are two explicit codes with no 0 member, so a value must be chosen explicitly;
			/// the default matches neither.
			/// </summary>
			REPORTE_AUDITORIA_GLOBAL = 0x54,
				REPORTE_AUDITORIA_DISCRIMINADO = 0x44 
		}
		public enum TipoReporteZ 
		{
			REPORTE_Z_FECHA = 0x46,
				REPORTE_Z_NUMERO = 0x5A  
		}
		public enum TiposDeAjustes 
		{
			/// <summary>
			/// AJUSTE_NEG, AJUSTE_POS and BONIFICACION_GENERAL reuse the same numbers as
			/// DESCUENTO_ANTICIPO, RECARGO_IVA and BONIFICACION_IVA in
			/// TiposDeOperacionesGlobalesIVA. A cast between the two types therefore lands on those
			/// members.
			/// </summary>
			AJUSTE_NEG = 0x44, 
				AJUSTE_POS = 0x52, 
				BONIFICACION_GENERAL = 0x42 
		}
		public enum TiposDeCodigoDeBarras 
		{
			/// <summary>
			/// The codes are consecutive, from 0x30 to 0x34 (48 to 52). CODIGO_DE_BORRADO is an
			/// ordinary code at the low end, not the enum default, because no member is 0.
			/// </summary>
			CODIGO_DE_BORRADO = 0x30, 
				CODIGO_TIPO_EAN13 = 0x31, 
				CODIGO_TIPO_EAN8  = 0x32, 
				CODIGO_TIPO_UPCA  = 0x33, 
				CODIGO_TIPO_I2OF5 = 0x34 
		}
		public enum TiposDeDocumentoCliente 
		{
			/// <summary>
			/// This is a separate code set from TipoDocReceptor, and the same document name has
			/// different values in each. For example, DNI is 0x60 there and TIPO_DNI is 0x32 here,
			/// so a value of one type must not be cast to the other.
			/// </summary>
			TIPO_CUIT = 0x43,
				TIPO_CUIL = 0x4C,
				TIPO_LE = 0x30,
				TIPO_LC = 0x31,
				TIPO_DNI = 0x32,
				TIPO_PASAPORTE = 0x33,
				TIPO_CI = 0x34,
				TIPO_NINGUNO = 0x20 
		}
		public enum TiposDeEstacion 
		{
			/// <summary>
			/// The three station codes are explicit and none is 0. Any station value therefore has
			/// to name one of them.
			/// </summary>
			ESTACION_TICKET = 0x54, 
				ESTACION_SLIP = 0x53, 
				ESTACION_POR_DEFECTO = 0x44 
		}
		public enum TiposDeOperacionesGlobalesIVA 
		{
			BONIFICACION_IVA = 0x42, 
				RECARGO_IVA = 0x52, 
				DEVOLUCION_ENVASES = 0x45,
				COBRO_ANTICIPO = 0x41,
				DESCUENTO_ANTICIPO = 0x44 

		}
		public enum TiposDeRegistroInforme 
		{
			/// <summary>
			/// The codes are consecutive, from 0x30 (48) to 0x34 (52), so the lowest member,
			/// REGISTRO_FINAL, is 48 rather than 0.
			/// </summary>
			REGISTRO_FINAL = 0x30, 
				REGISTRO_DETALLADO_DF = 0x31, 
				REGISTRO_DETALLADO_DNFH = 0x32, 
				REGISTRO_DETALLADO_DNFH_NO_ACUM = 0x33, 
				REGISTRO_GLOBAL = 0x34		
		}
		public enum TiposDeResponsabilidadesCliente 
		{
			/// <summary>
			/// The five categories also present in TiposDeResponsabilidadesImpresor carry the same
			/// codes there, so casting a printer value to this type lands on the member of the same
			/// category. The reverse cast works only for those five. CONSUMIDOR_FINAL,
			/// NO_CATEGORIZADO, EVENTUAL and EVENTUAL_SOCIAL have no counterpart in the printer
			/// enum.
			/// </summary>
			RESPONSABLE_INSCRIPTO = 0x49,
				RESPONSABLE_EXENTO = 0x45,
				NO_RESPONSABLE = 0x41,
				CONSUMIDOR_FINAL = 0x43,
				NO_CATEGORIZADO = 0x54,
				MONOTRIBUTO = 0x4D,
				MONOTRIBUTO_SOCIAL = 0x53,
				EVENTUAL = 0x56,
				EVENTUAL_SOCIAL = 0x57 
		}
		public enum TiposDeResponsabilidadesImpresor 
		{
			IF_RESPONSABLE_INSCRIPTO = 0x49,
				IF_RESPONSABLE_EXENTO = 0x45,
				IF_NO_RESPONSABLE = 0x41,
				IF_MONOTRIBUTO = 0x4D,
				IF_MONOTRIBUTO_SOCIAL = 0x53 
		}
		public enum TiposHabilitacion
		{
			/// <summary>
			/// The values start at 1, so 0, the value of an unset field, is not a named
			/// habilitation type.
			/// </summary>
			COMPROBANTES_A = 0x01,
				COMPROBANTES_A_CON_LEYENDA = 0x02,
				COMPROBANTES_M = 0x03
		}
		public enum TiposInterlineado 
		{
			/// <summary>
			/// The codes run consecutively from 0x30 to 0x33, and the lowest is a named member, so
			/// an unset field (0) falls outside all four.
			/// </summary>
			INTERLINEADO_NO_DEFINIDO = 0x30, 
				INTERLINEADO_MINIMO = 0x31, 
				INTERLINEADO_NORMAL = 0x32, 
				INTERLINEADO_MAXIMO = 0x33 
		}

        public enum EstadoServidorFacturaElectronica
        {
            /// <summary>
            /// One enum describes three separate fields of
            /// RespuestaConsultarEstadoFacturaElectronica. NO_COMPROBADO is a third value distinct
            /// from both other members, and none of the three is 0.
            /// </summary>
            FUNCIONANDO = 0x46,
            NO_FUNCIONANDO = 0x4E,
            NO_COMPROBADO = 0x6E
        }

        public enum TiposAutorizacionFacturaElectronica
        {
            /// <summary>
            /// NO_AUTORIZADO is 0, so an unset TipoAutorizacion field reads as NO_AUTORIZADO rather
            /// than as CAE or CAEA.
            /// </summary>
            NO_AUTORIZADO = 0x00,
            CAE = 0x01,
            CAEA = 0x02
        }

        public enum ModosOperacionFacturaElectronica
        {
            /// <summary>
            /// Only two explicit codes exist and neither is 0, so an unset Modo matches neither
            /// mode.
            /// </summary>
            HOMOLOGACION = 0x48,
            PRODUCCION = 0x50
        }

        public enum Baudios
        {
            /// <summary>
            /// Each value equals its rate, so (int)Baudios.BAUDRATE_9600 is 9600 and needs no
            /// lookup table. An unset value is 0, which is not a member.
            /// </summary>
            BAUDRATE_1200 = 1200, 
                BAUDRATE_2400 = 2400, 
                BAUDRATE_4800 = 4800, 
                BAUDRATE_9600 = 9600, 
                BAUDRATE_19200 = 19200, 
                BAUDRATE_38400 = 38400, 
                BAUDRATE_57600 = 57600, 
                BAUDRATE_115200 = 115200
        }

		/// <summary>
		/// Codes fall in two bands. Small values run up to 0x78 (120), and a second band starts at
		/// 0x385 (901). Inside the first band, 5, 10, 14 and many others have no member, so values
		/// read from a reply should be checked with Enum.IsDefined.
		/// </summary>
		public enum TiposComprobante
		{
			/// <summary>Documento no fiscal.</summary>
			NO_DOCUMENTO = 0x00,
				/// <summary>Factura A</summary>
				FACTURA_A = 0x01,
				/// <summary>Nota de Debito A</summary>
				NOTA_DE_DEBITO_A = 0x02,

				/// <summary>Nota de Credito A</summary>
				NOTA_DE_CREDITO_A = 0x03,
				/// <summary>Recibo A</summary>
				RECIBO_A = 0x04,

				/// <summary>Factura B</summary>
				FACTURA_B = 0x06,
				/// <summary>Nota de Debito B</summary>
				NOTA_DE_DEBITO_B = 0x07,

				/// <summary>Nota de Credito B</summary>
				NOTA_DE_CREDITO_B = 0x08,
				/// <summary>Recibo B</summary>
				RECIBO_B = 0x09,
			
				/// <summary>Factura C</summary>
				FACTURA_C = 0x0B,
				/// <summary>Nota de Debito C</summary>
				NOTA_DE_DEBITO_C = 0x0C,

				/// <summary>Nota de Credito C</summary>
				NOTA_DE_CREDITO_C = 0x0D,
				/// <summary>Recibo C</summary>
				RECIBO_C = 0x0F,

				/// <summary>Factura M</summary>
				FACTURA_M = 0x33,
				/// <summary>Nota de Debito M</summary>
				NOTA_DE_DEBITO_M = 0x34,

				/// <summary>Nota de Credito M</summary>
				NOTA_DE_CREDITO_M = 0x35,
				/// <summary>Recibo M</summary>
				RECIBO_M = 0x36,

				/// <summary> Informe diario de cierre</summary>
				INFORME_DIARIO_DE_CIERRE = 0x50,
				/// <summary>Ticket Factura A</summary>
				TIQUE_FACTURA_A = 0x51,

				/// <summary>Ticket Factura B</summary>
				TIQUE_FACTURA_B = 0x52,
			
				/// <summary>Ticket</summary>
				TIQUE = 0x53,

				/// <summary>Remito R</summary>
				REMITO_R = 0x5B,
			
				/// <summary>Ticket Nota de Credito</summary>
				TIQUE_NOTA_CREDITO = 0x6E,

				/// <summary>Ticket Factura C</summary>
				TIQUE_FACTURA_C = 0x6F,

				/// <summary>Ticket Factura A - Nota de Crédito</summary>
				TIQUE_NOTA_CREDITO_A = 0x70,

				/// <summary> Ticket Factura B - Nota de Crédito</summary>
				TIQUE_NOTA_CREDITO_B = 0x71,

				/// <summary> Ticket Factura C - Nota de Crédito</summary>
				TIQUE_NOTA_CREDITO_C = 0x72,

				/// <summary> Ticket Factura A - Nota de Débito</summary>
				TIQUE_NOTA_DEBITO_A = 0x73,

				/// <summary> Ticket Factura B - Nota de Débito</summary>
				TIQUE_NOTA_DEBITO_B = 0x74,

				/// <summary> Ticket Factura C - Nota de Débito</summary>
				TIQUE_NOTA_DEBITO_C = 0x75,

				/// <summary>Ticket Factura M</summary>
				TIQUE_FACTURA_M = 0x76,

				/// <summary>Ticket nota de crédito M</summary>
				TIQUE_NOTA_CREDITO_M = 0x77,
				/// <summary>Ticket nota de débito M</summary>
				TIQUE_NOTA_DEBITO_M = 0x78,

				/// <summary> Remito X</summary>
				REMITO_X = 0x385,

				/// <summary> Recibo X</summary>
				RECIBO_X = 0x386,

				/// <summary> Presupuesto X</summary>
				PRESUPUESTO_X = 0x387,

				/// <summary> Informe de Auditoria</summary>
				INFORME_DE_AUDITORIA = 0x388,

				/// <summary> Reporte Resumen Totales</summary>
				REPORTE_RESUMEN_TOTALES = 0x389,

				/// <summary> Comprobante Donación</summary>
				COMPROBANTE_DONACION = 0x38B,

				/// <summary> Reportes Duplicados A</summary>
				REPORTES_DUPLICADOS_A = 0x38C,

				/// <summary>Reporte CTD</summary>
				REPORTE_CTD = 0x38D,

				/// <summary>
				/// From here the codes are no longer adjacent. GENERICO is 910, MENSAJE_CF is 923,
				/// ESTADISTICA_DE_VENTA_HORARIA_Y_POR_RUBRO is 937 and DETALLE_DE_VENTAS is 940.
				/// The last five run consecutively from 950 (CAMBIO_IVA) to 954
				/// (PRUEBA_PERIFERICOS), and 906 between REPORTE_RESUMEN_TOTALES and
				/// COMPROBANTE_DONACION is unused.
				/// </summary>
				GENERICO = 0x38E,

				MENSAJE_CF = 0x39B,

				ESTADISTICA_DE_VENTA_HORARIA_Y_POR_RUBRO = 0x3A9,

				DETALLE_DE_VENTAS = 0x3AC,

				CAMBIO_IVA = 0x3B6,
				CAMBIO_FECHA_HORA = 0x3B7,
				CAMBIO_CATEGORIZACION_IVA = 0x3B8,
				CAMBIO_INSCRIPCION_ING_BRUTOS = 0x3B9,
				PRUEBA_PERIFERICOS = 0x3BA

		}

		#endregion

		#region clasesXML
		/*
		 * Respuesta a los comandos
		 * de informacion de bloques.
		 */
		public partial class RespuestaObtenerPrimerBloqueReporteElectronico  {}
		/// <summary>
		/// Holds one block of a report read block by block. Registro carries the
		/// IdentificadorBloque marker and Informacion carries the block's data as text. Until
		/// setRegistro is called, Registro reads as BLOQUE_FINAL, because that member is 0.
		/// </summary>
		public class RespuestaObtenerSiguienteBloqueReporteElectronico
		{
			private IdentificadorBloque Registro;
			private string Informacion;
			public IdentificadorBloque getRegistro() {return this.Registro;}
			public void setRegistro(IdentificadorBloque Registro) {this.Registro = Registro;}
			public string getInformacion() {return this.Informacion;}
			public void setInformacion(string Informacion) {this.Informacion = Informacion;}
		}
		/// <summary>
		/// The single Valor is kept as a string whatever capability was asked about, so a numeric
		/// answer such as a width has to be parsed by the caller. Valor is null until set.
		/// </summary>
		public class RespuestaConsultarCapacidadesImpresoraFiscal
		{
			private string Valor;
			public string getValor() {return this.Valor;}
			public void setValor(string Valor) {this.Valor = Valor;}
		}
		/// <summary>
		/// ZetaInicial and ZetaFinal are independent ints, and nothing here checks that the start
		/// is at or below the end. Both read 0 until set.
		/// </summary>
		public class RespuestaObtenerRangoZetasPorFechas
		{
			private  int ZetaInicial;
			private  int ZetaFinal;
			public int getZetaInicial(){return this.ZetaInicial;}
			public void setZetaInicial(int ZetaInicial){this.ZetaInicial = ZetaInicial;}
			public int getZetaFinal(){return this.ZetaFinal;}
			public void setZetaFinal(int ZetaFinal){this.ZetaFinal = ZetaFinal;}
		}
		/// <summary>
		/// Unset dates read as DateTime.MinValue, the default for DateTime, which lets a caller
		/// tell a missing value from a real one. Nothing here checks that FechaInicial is not after
		/// FechaFinal.
		/// </summary>
		public class RespuestaObtenerRangoFechasPorZetas
		{
			private DateTime FechaInicial;
			private DateTime FechaFinal;
			public DateTime getFechaInicial(){return this.FechaInicial;}
			public void setFechaInicial(DateTime FechaInicial){this.FechaInicial = FechaInicial;}
			public DateTime getFechaFinal(){return this.FechaFinal;}
			public void setFechaFinal(DateTime FechaFinal){this.FechaFinal = FechaFinal;}
		}
		/// <summary>
		/// CodigoBloqueo is stored as a string rather than a number, so any leading zeros or
		/// letters are kept. BloqueosAnteriores and MaximaCantidadBloqueos are unrelated ints, and
		/// no code keeps the first at or below the second.
		/// </summary>
		public class RespuestaConsultarInformacionBloqueo
		{
			private string CodigoBloqueo;
			private string Descripcion;
			private string Contexto;
			private int BloqueosAnteriores;
			private int MaximaCantidadBloqueos;
			public string getCodigoBloqueo(){return this.CodigoBloqueo;}
			public void setCodigoBloqueo(string CodigoBloqueo){this.CodigoBloqueo = CodigoBloqueo;}
			public string getDescripcion(){return this.Descripcion;}
			public void setDescripcion(string Descripcion){this.Descripcion = Descripcion;}
			public string getContexto(){return this.Contexto;}
			public void setContexto(string Contexto){this.Contexto = Contexto;}
			public int getBloqueosAnteriores(){return this.BloqueosAnteriores;}
			public void setBloqueosAnteriores(int BloqueosAnteriores){this.BloqueosAnteriores = BloqueosAnteriores;}
			public int getMaximaCantidadBloqueos(){return this.MaximaCantidadBloqueos;}
			public void setMaximaCantidadBloqueos(int MaximaCantidadBloqueos){this.MaximaCantidadBloqueos = MaximaCantidadBloqueos;}
		}
		/// <summary>
		/// Pairs a cashier number with a name. A number left unset reads as 0 and a name left unset
		/// reads as null.
		/// </summary>
		public class RespuestaConsultarEstadoECR
		{
			private int NumeroCajero;
			private string NombreCajero;
			public int getNumeroCajero(){return this.NumeroCajero;}
			public void setNumeroCajero(int NumeroCajero){this.NumeroCajero = NumeroCajero;}
			public string getNombreCajero(){return this.NombreCajero;}
			public void setNombreCajero(string NombreCajero){this.NombreCajero = NombreCajero;}
		}
		/// <summary>
		/// All amounts are double, so they are binary floating point and a sum of them may differ
		/// from a decimal total in the last digits. Round them or compare with a tolerance. Each
		/// field ending in Impreso sits beside its unsuffixed counterpart, such as MontoIVA and
		/// MontoIVAImpreso, and nothing here keeps the two equal.
		/// </summary>
		public class RespuestaConsultarInformacionAritmetica
		{
			private double Cantidad;
			private double PrecioUnitarioBase;
			private double PrecioUnitarioTotal;
			private CondicionesIVA CondicionIVA;
			private double TasaIVA;
			private double MontoIVA;
			private double MontoImpuestosInternos;
			/// <summary>
			/// Uses SiNo rather than bool, so an unset value is 0, matching neither SI nor NO.
			/// </summary>
			private SiNo ImpuestosInternosFijos;
			private double MontoBase;
			private double MontoTotal;
			private double MontoIVAImpreso;
			private double MontoImpuestosInternosImpreso;
			private double MontoBaseImpreso;
			private double MontoTotalImpreso;
			public double getCantidad(){return this.Cantidad;}
			public void setCantidad(double Cantidad){this.Cantidad = Cantidad;}
			public double getPrecioUnitarioBase(){return this.PrecioUnitarioBase;}
			public void setPrecioUnitarioBase(double PrecioUnitarioBase){this.PrecioUnitarioBase = PrecioUnitarioBase;}
			public double getPrecioUnitarioTotal(){return this.PrecioUnitarioTotal;}
			public void setPrecioUnitarioTotal(double PrecioUnitarioTotal){this.PrecioUnitarioTotal = PrecioUnitarioTotal;}
			public CondicionesIVA getCondicionIVA(){return this.CondicionIVA;}
			public void setCondicionIVA(CondicionesIVA CondicionIVA){this.CondicionIVA = CondicionIVA;}
			public double getTasaIVA(){return this.TasaIVA;}
			public void setTasaIVA(double TasaIVA){this.TasaIVA = TasaIVA;}
			public double getMontoIVA(){return this.MontoIVA;}
			public void setMontoIVA(double MontoIVA){this.MontoIVA = MontoIVA;}
			public double getMontoImpuestosInternos(){return this.MontoImpuestosInternos;}
			public void setMontoImpuestosInternos(double MontoImpuestosInternos){this.MontoImpuestosInternos = MontoImpuestosInternos;}
			public SiNo getImpuestosInternosFijos(){return this.ImpuestosInternosFijos;}
			public void setImpuestosInternosFijos(SiNo ImpuestosInternosFijos){this.ImpuestosInternosFijos = ImpuestosInternosFijos;}
			public double getMontoBase(){return this.MontoBase;}
			public void setMontoBase(double MontoBase){this.MontoBase = MontoBase;}
			public double getMontoTotal(){return this.MontoTotal;}
			public void setMontoTotal(double MontoTotal){this.MontoTotal = MontoTotal;}
			public double getMontoIVAImpreso(){return this.MontoIVAImpreso;}
			public void setMontoIVAImpreso(double MontoIVAImpreso){this.MontoIVAImpreso = MontoIVAImpreso;}
			public double getMontoImpuestosInternosImpreso(){return this.MontoImpuestosInternosImpreso;}
			public void setMontoImpuestosInternosImpreso(double MontoImpuestosInternosImpreso){this.MontoImpuestosInternosImpreso = MontoImpuestosInternosImpreso;}
			public double getMontoBaseImpreso(){return this.MontoBaseImpreso;}
			public void setMontoBaseImpreso(double MontoBaseImpreso){this.MontoBaseImpreso = MontoBaseImpreso;}
			public double getMontoTotalImpreso(){return this.MontoTotalImpreso;}
			public void setMontoTotalImpreso(double MontoTotalImpreso){this.MontoTotalImpreso = MontoTotalImpreso;}
		}
		/// <summary>
		/// The moment is split into Fecha, a DateTime, and Hora, a TimeSpan. Fecha.Date + Hora
		/// gives one instant and ignores any time part stored in Fecha.
		/// </summary>
		public class RespuestaConsultarUltimaConexion
		{
			private string IdentificadorConexion;
			private DateTime Fecha;
			private TimeSpan Hora;
			public string getIdentificadorConexion(){return this.IdentificadorConexion;}
			public void setIdentificadorConexion(string IdentificadorConexion){this.IdentificadorConexion = IdentificadorConexion;}
			public DateTime getFecha(){return this.Fecha;}
			public void setFecha(DateTime Fecha){this.Fecha = Fecha;}
			public TimeSpan getHora(){return this.Hora;}
			public void setHora(TimeSpan Hora){this.Hora = Hora;}
		}
		/// <summary>
		/// Holds a single int returned for an item void, which reads 0 until set.
		/// </summary>
		public class RespuestaAnularItem
		{
			private int IndiceAuditoria;
			public int getIndiceAuditoria(){return this.IndiceAuditoria;}
			public void setIndiceAuditoria(int IndiceAuditoria){this.IndiceAuditoria = IndiceAuditoria;}
		}
		/// <summary>
		/// Holds two independent counts, each 0 until set; no relation between them is enforced.
		/// </summary>
		public class RespuestaConsultarCantidadIvasOtrosTributos
		{
			private int CantidadAlicuotasIVA;
			private int CantidadOtrosTributos;
			public int getCantidadAlicuotasIVA(){return this.CantidadAlicuotasIVA;}
			public void setCantidadAlicuotasIVA(int CantidadAlicuotasIVA){this.CantidadAlicuotasIVA = CantidadAlicuotasIVA;}
			public int getCantidadOtrosTributos(){return this.CantidadOtrosTributos;}
			public void setCantidadOtrosTributos(int CantidadOtrosTributos){this.CantidadOtrosTributos = CantidadOtrosTributos;}
		}
		/// <summary>
		/// Unidades is both the field's name and its type. The getter and setter name the type
		/// through the outer class, DalralorImpresoraFiscalRG3561.Unidades, so their signatures
		/// refer to the type rather than the field.
		/// </summary>
		public class RespuestaConsultarParametroHardware
		{
			private Unidades Unidades;
			private int Actual;
			private int Acumulado;
			private int Referencia;
			public DalralorImpresoraFiscalRG3561.Unidades getUnidades(){return this.Unidades;}
			public void setUnidades(DalralorImpresoraFiscalRG3561.Unidades Unidades){this.Unidades = Unidades;}
			public int getActual(){return this.Actual;}
			public void setActual(int Actual){this.Actual = Actual;}
			public int getAcumulado(){return this.Acumulado;}
			public void setAcumulado(int Acumulado){this.Acumulado = Acumulado;}
			public int getReferencia(){return this.Referencia;}
			public void setReferencia(int Referencia){this.Referencia = Referencia;}
		}
		public class RespuestaConsultarVigenciaCertificados
		{

			/// <summary>
			/// The validity window is split like the connection time: FechaDesde/HoraDesde and
			/// FechaHasta/HoraHasta. Each instant is Fecha.Date + Hora. CRTValido and
			/// CadenaAFIPValida are SiNo values, so test them against SiNo.SI.
			/// </summary>
			private string Nombre;
			private DateTime FechaDesde;
			private TimeSpan HoraDesde;
			private DateTime FechaHasta;
			private TimeSpan HoraHasta;
			private SiNo CRTValido;
			private SiNo CadenaAFIPValida;

			public string getNombre()
			{
				return this.Nombre;
			}

			public void setNombre(string Nombre)
			{
				this.Nombre = Nombre;
			}

			public DateTime getFechaDesde()
			{
				return this.FechaDesde;
			}

			public void setFechaDesde(DateTime FechaDesde)
			{
				this.FechaDesde = FechaDesde;
			}

			public TimeSpan getHoraDesde()
			{
				return this.HoraDesde;
			}

			public void setHoraDesde(TimeSpan HoraDesde)
			{
				this.HoraDesde = HoraDesde;
			}

			public DateTime getFechaHasta()
			{
				return this.FechaHasta;
			}

			public void setFechaHasta(DateTime FechaHasta)
			{
				this.FechaHasta = FechaHasta;
			}

			public TimeSpan getHoraHasta()
			{
				return this.HoraHasta;
			}

			public void setHoraHasta(TimeSpan HoraHasta)
			{
				this.HoraHasta = HoraHasta;
			}

			public SiNo getCRTValido()
			{
				return this.CRTValido;
			}

			public void setCRTValido(SiNo CRTValido)
			{
				this.CRTValido = CRTValido;
			}

			public SiNo getCadenaAFIPValida()
			{
				return this.CadenaAFIPValida;
			}

			public void setCadenaAFIPValida(SiNo CadenaAFIPValida)
			{
				this.CadenaAFIPValida = CadenaAFIPValida;
			}

		}
        public class RespuestaConsultarDatosFacturaElectronica
        {
            /// <summary>
            /// The three observation texts and three error texts are separate fields rather than a
            /// collection, so a fourth message has no slot, and each reads null until set.
            /// VigenciaDesde and VigenciaHasta are single DateTime values with no paired TimeSpan.
            /// TipoAutorizacion reads as NO_AUTORIZADO until assigned.
            /// </summary>
            private string CodigoAutorizacion;
            private TiposAutorizacionFacturaElectronica TipoAutorizacion;
            private string PuntoVentaAutorizacion;
            private DateTime VigenciaDesde;
            private DateTime VigenciaHasta;
            private int NumeroComprobanteAutorizado;
            private string Observaciones1;
            private string Observaciones2;
            private string Observaciones3;
            private string Errores1;
            private string Errores2;
            private string Errores3;
            private string URLComprobante;

            public string getCodigoAutorizacion() { return this.CodigoAutorizacion; }
            public void setCodigoAutorizacion(string CodigoAutorizacion) { this.CodigoAutorizacion = CodigoAutorizacion; }
            public TiposAutorizacionFacturaElectronica getTipoAutorizacion() { return this.TipoAutorizacion; }
            public void setTipoAutorizacion(TiposAutorizacionFacturaElectronica TipoAutorizacion) { this.TipoAutorizacion = TipoAutorizacion; }
            public string getPuntoVentaAutorizacion() { return this.PuntoVentaAutorizacion; }
            public void setPuntoVentaAutorizacion(string PuntoVentaAutorizacion) { this.PuntoVentaAutorizacion = PuntoVentaAutorizacion; }
            public DateTime getVigenciaDesde() { return this.VigenciaDesde; }
            public void setVigenciaDesde(DateTime VigenciaDesde) { this.VigenciaDesde = VigenciaDesde; }
            public DateTime getVigenciaHasta() { return this.VigenciaHasta; }
            public void setVigenciaHasta(DateTime VigenciaHasta) { this.VigenciaHasta = VigenciaHasta; }
            public int getNumeroComprobanteAutorizado() { return this.NumeroComprobanteAutorizado; }
            public void setNumeroComprobanteAutorizado(int NumeroComprobanteAutorizado) { this.NumeroComprobanteAutorizado = NumeroComprobanteAutorizado; }
            public string getObservaciones1() { return this.Observaciones1; }
            public void setObservaciones1(string Observaciones1) { this.Observaciones1 = Observaciones1; }
            public string getObservaciones2() { return this.Observaciones2; }
            public void setObservaciones2(string Observaciones2) { this.Observaciones2 = Observaciones2; }
            public string getObservaciones3() { return this.Observaciones3; }
            public void setObservaciones3(string Observaciones3) { this.Observaciones3 = Observaciones3; }
            public string getErrores1() { return this.Errores1; }
            public void setErrores1(string Errores1) { this.Errores1 = Errores1; }
            public string getErrores2() { return this.Errores2; }
            public void setErrores2(string Errores2) { this.Errores2 = Errores2; }
            public string getErrores3() { return this.Errores3; }
            public void setErrores3(string Errores3) { this.Errores3 = Errores3; }
            public string getURLComprobante() { return this.URLComprobante; }
            public void setURLComprobante(string URLComprobante) { this.URLComprobante = URLComprobante; }
        }
        public class RespuestaConsultarEstadoFacturaElectronica
        {

            /// <summary>
            /// Modo and all three server fields use enums that have no 0 member. Until their
            /// setters run, each holds an unnamed 0 instead of a status, so callers should check
            /// values with Enum.IsDefined.
            /// </summary>
            private ModosOperacionFacturaElectronica Modo;
            private EstadoServidorFacturaElectronica ComunicacionServidorLocal;
            private EstadoServidorFacturaElectronica ComunicacionServidorAFIP;
            private EstadoServidorFacturaElectronica ServidorAFIPOperando;
            private string DescripcionEstado;

            public ModosOperacionFacturaElectronica getModo() { return this.Modo; }
            public void setModo(ModosOperacionFacturaElectronica Modo)
            {
                this.Modo = Modo;
            }

            public EstadoServidorFacturaElectronica getComunicacionServidorLocal() { return this.ComunicacionServidorLocal; }

            public void setComunicacionServidorLocal(EstadoServidorFacturaElectronica ComunicacionServidorLocal) { this.ComunicacionServidorLocal = ComunicacionServidorLocal; }
            public EstadoServidorFacturaElectronica getComunicacionServidorAFIP() { return this.ComunicacionServidorAFIP; }

            public void setComunicacionServidorAFIP(EstadoServidorFacturaElectronica ComunicacionServidorAFIP) { this.ComunicacionServidorAFIP = ComunicacionServidorAFIP; }

            public EstadoServidorFacturaElectronica getServidorAFIPOperando() { return this.ServidorAFIPOperando; }

            public void setServidorAFIPOperando(EstadoServidorFacturaElectronica ServidorAFIPOperando) { this.ServidorAFIPOperando = ServidorAFIPOperando; }

            public string getDescripcionEstado() { return this.DescripcionEstado; }

            public void setDescripcionEstado(string DescripcionEstado) { this.DescripcionEstado = DescripcionEstado; }
        }

		#endregion
	}
}
