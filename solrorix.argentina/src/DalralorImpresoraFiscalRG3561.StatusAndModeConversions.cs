/*
 * Pairs of private methods convert enum values used by this class to fixed PascalCase text tokens
 * and back. Each to-string method switches on the enum. A value outside its listed cases, such as
 * an integer cast to the enum, falls through and returns null. Each from-string method compares
 * the input against the same literals with case-sensitive ordinal equality, called on the literal
 * so a null input just fails every test. Unmatched input, including null, empty or differently
 * cased text, returns the member tested first, so an unknown token reads the same as that member's
 * real token.
 */
using System;

namespace solrorix.argentina
{
	#region Clases
	public partial class DalralorImpresoraFiscalRG3561
	{

		#region ConversionesEnumAString

		/// <summary>
		/// Three states are mapped. Any other underlying value reaches the trailing return and
		/// yields null rather than throwing.
		/// </summary>
		private string fromEstadoServidorFacturaElectronicaToString(EstadoServidorFacturaElectronica value)
		{
			switch (value)
			{
				case EstadoServidorFacturaElectronica.FUNCIONANDO:
					return("Funcionando");
				case EstadoServidorFacturaElectronica.NO_FUNCIONANDO:
					return("NoFuncionando");
				case EstadoServidorFacturaElectronica.NO_COMPROBADO:
					return("NoComprobado");
			}
			// A null result here is not a token. Passing it to the reverse method turns it into
			// FUNCIONANDO, so a round trip does not preserve an out-of-range value.
			return null;
		}

		/// <summary>
		/// Example: "funcionando" in lowercase fails all three case-sensitive tests and returns
		/// FUNCIONANDO, the same result as a correct "Funcionando". A misspelled "NoFuncionando"
		/// would also come back as FUNCIONANDO.
		/// </summary>
		private EstadoServidorFacturaElectronica fromStringToEstadoServidorFacturaElectronica(string value)
		{
			// The fallback is the first tested member, so callers cannot tell "Funcionando" apart
			// from unrecognized or missing input.
			EstadoServidorFacturaElectronica defValue = EstadoServidorFacturaElectronica.FUNCIONANDO;
			if("Funcionando".Equals(value))return EstadoServidorFacturaElectronica.FUNCIONANDO;
			if("NoFuncionando".Equals(value))return EstadoServidorFacturaElectronica.NO_FUNCIONANDO;
			if("NoComprobado".Equals(value))return EstadoServidorFacturaElectronica.NO_COMPROBADO;
			return defValue;
		}

		/// <summary>
		/// Four states, each mapped to a token that repeats the "AlmacenamientoSecundario" prefix.
		/// The reverse method needs that full spelling, prefix included.
		/// </summary>
		private string fromEstadosAlmacenamientoSecundarioToString(EstadosAlmacenamientoSecundario value)
		{
			switch (value)
			{
				case EstadosAlmacenamientoSecundario.ALMACENAMIENTO_SECUNDARIO_AUSENTE:
					return("AlmacenamientoSecundarioAusente");
				case EstadosAlmacenamientoSecundario.ALMACENAMIENTO_SECUNDARIO_BLOQUEADO:
					return("AlmacenamientoSecundarioBloqueado");
				case EstadosAlmacenamientoSecundario.ALMACENAMIENTO_SECUNDARIO_SOLO_LECTURA:
					return("AlmacenamientoSecundarioSoloLectura");
				case EstadosAlmacenamientoSecundario.ALMACENAMIENTO_SECUNDARIO_OK:
					return("AlmacenamientoSecundarioOK");
			}
			// Reached only for values not among the four cases. The null that results is not
			// accepted back by the reverse method, which substitutes its default instead.
			return null;
		}

		/// <summary>
		/// Input must match exactly. For instance, "AlmacenamientoSecundarioOk" with a lowercase k
		/// misses the "OK" literal and returns ALMACENAMIENTO_SECUNDARIO_AUSENTE.
		/// </summary>
		private EstadosAlmacenamientoSecundario fromStringToEstadosAlmacenamientoSecundario(string value)
		{
			// Fallback equals the first tested member, so unknown text and a real
			// "AlmacenamientoSecundarioAusente" give identical results.
			EstadosAlmacenamientoSecundario defValue = EstadosAlmacenamientoSecundario.ALMACENAMIENTO_SECUNDARIO_AUSENTE;
			if("AlmacenamientoSecundarioAusente".Equals(value))return EstadosAlmacenamientoSecundario.ALMACENAMIENTO_SECUNDARIO_AUSENTE;
			if("AlmacenamientoSecundarioBloqueado".Equals(value))return EstadosAlmacenamientoSecundario.ALMACENAMIENTO_SECUNDARIO_BLOQUEADO;
			if("AlmacenamientoSecundarioSoloLectura".Equals(value))return EstadosAlmacenamientoSecundario.ALMACENAMIENTO_SECUNDARIO_SOLO_LECTURA;
			if("AlmacenamientoSecundarioOK".Equals(value))return EstadosAlmacenamientoSecundario.ALMACENAMIENTO_SECUNDARIO_OK;
			return defValue;
		}

		/// <summary>
		/// Eighteen states are listed. Unlike some siblings, this switch uses a default arm for
		/// unlisted values, with the same null result as a trailing return.
		/// </summary>
		private string fromEstadosFiscalesToString(EstadosFiscales value)
		{
			switch (value)
			{
				case EstadosFiscales.DESCONOCIDO:
					return("Desconocido");
				case EstadosFiscales.NO_INICIALIZADO:
					return("NoInicializado");
				case EstadosFiscales.INICIO_JORNADA_FISCAL:
					return("InicioJornadaFiscal");
				case EstadosFiscales.EN_JORNADA_FISCAL:
					return("EnJornadaFiscal");
				case EstadosFiscales.VENDIENDO_ITEMS:
					return("VendiendoItems");
				case EstadosFiscales.IMPRIMIENDO_TEXTO_FISCAL:
					return("ImprimiendoTextoFiscal");
				case EstadosFiscales.PAGANDO:
					return("Pagando");
				case EstadosFiscales.INGRESANDO_OTROS_TRIBUTOS:
					return("IngresandoOtrosTributos");
				case EstadosFiscales.REALIZANDO_OPERACION_AJUSTE:
					return("RealizandoOperacionAjuste");
				case EstadosFiscales.REALIZANDO_OPERACION_GLOBAL_IVA:
					return("RealizandoOperacionGlobalIVA");
				case EstadosFiscales.REALIZANDO_OPERACION_ANTICIPO:
					return("RealizandoOperacionAnticipo");
				case EstadosFiscales.IMPRIMIENDO_LINEAS_RECIBO:
					return("ImprimiendoLineasRecibo");
				case EstadosFiscales.IMPRIMIENDO_TEXTO_NO_FISCAL:
					return("ImprimiendoTextoNoFiscal");
				case EstadosFiscales.CINTA_AUDITORIA_CASI_LLENA:
					return("CintaAuditoriaCasiLlena");
				case EstadosFiscales.CINTA_AUDITORIA_LLENA:
					return("CintaAuditoriaLlena");
				case EstadosFiscales.CONTROLADOR_FISCAL_ESPERANDO_BAJA:
					return("ControladorFiscalEsperandoBaja");
				case EstadosFiscales.CONTROLADOR_FISCAL_DADO_DE_BAJA:
					return("ControladorFiscalDadoDeBaja");
				case EstadosFiscales.CONTROLADOR_FISCAL_BLOQUEADO:
					return("ControladorFiscalBloqueado");
				// Any value not named above lands here. A new enum member returns null until a
				// case is added, and the reverse method also needs a matching test.
				default:
					return null;
			}
		}

		/// <summary>
		/// The tests run in order, but each literal is distinct and exact, so their order does not
		/// change results. "RealizandoOperacionGlobalIVA" must keep "IVA" in capitals to match.
		/// </summary>
		private EstadosFiscales fromStringToEstadosFiscales(string value)
		{
			// The fallback DESCONOCIDO is also what "Desconocido" returns, so unmatched, null and
			// that token all give the same value.
			EstadosFiscales defValue = EstadosFiscales.DESCONOCIDO;
			if("Desconocido".Equals(value))return EstadosFiscales.DESCONOCIDO;
			if("NoInicializado".Equals(value))return EstadosFiscales.NO_INICIALIZADO;
			if("InicioJornadaFiscal".Equals(value))return EstadosFiscales.INICIO_JORNADA_FISCAL;
			if("EnJornadaFiscal".Equals(value))return EstadosFiscales.EN_JORNADA_FISCAL;
			if("VendiendoItems".Equals(value))return EstadosFiscales.VENDIENDO_ITEMS;
			if("ImprimiendoTextoFiscal".Equals(value))return EstadosFiscales.IMPRIMIENDO_TEXTO_FISCAL;
			if("Pagando".Equals(value))return EstadosFiscales.PAGANDO;
			if("IngresandoOtrosTributos".Equals(value))return EstadosFiscales.INGRESANDO_OTROS_TRIBUTOS;
			if("RealizandoOperacionAjuste".Equals(value))return EstadosFiscales.REALIZANDO_OPERACION_AJUSTE;
			if("RealizandoOperacionGlobalIVA".Equals(value))return EstadosFiscales.REALIZANDO_OPERACION_GLOBAL_IVA;
			if("RealizandoOperacionAnticipo".Equals(value))return EstadosFiscales.REALIZANDO_OPERACION_ANTICIPO;
			if("ImprimiendoLineasRecibo".Equals(value))return EstadosFiscales.IMPRIMIENDO_LINEAS_RECIBO;
			if("ImprimiendoTextoNoFiscal".Equals(value))return EstadosFiscales.IMPRIMIENDO_TEXTO_NO_FISCAL;
			if("CintaAuditoriaCasiLlena".Equals(value))return EstadosFiscales.CINTA_AUDITORIA_CASI_LLENA;
			if("CintaAuditoriaLlena".Equals(value))return EstadosFiscales.CINTA_AUDITORIA_LLENA;
			if("ControladorFiscalEsperandoBaja".Equals(value))return EstadosFiscales.CONTROLADOR_FISCAL_ESPERANDO_BAJA;
			if("ControladorFiscalDadoDeBaja".Equals(value))return EstadosFiscales.CONTROLADOR_FISCAL_DADO_DE_BAJA;
			if("ControladorFiscalBloqueado".Equals(value))return EstadosFiscales.CONTROLADOR_FISCAL_BLOQUEADO;
			return defValue;
		}

		/// <summary>
		/// Two block identifiers. The default arm returns null for any other underlying value.
		/// </summary>
		private string fromIdentificadorBloqueToString(IdentificadorBloque value)
		{
			switch (value)
			{
				case IdentificadorBloque.BLOQUE_INFORMACION:
					return("BloqueInformacion");
				case IdentificadorBloque.BLOQUE_FINAL:
					return("BloqueFinal");
				default:
					return null;
			}
		}

		/// <summary>
		/// Anything but the exact "BloqueFinal" returns BLOQUE_INFORMACION, including null and case
		/// variants such as "bloquefinal".
		/// </summary>
		private IdentificadorBloque fromStringToIdentificadorBloque(string value)
		{
			IdentificadorBloque defValue = IdentificadorBloque.BLOQUE_INFORMACION;
			if("BloqueInformacion".Equals(value))return IdentificadorBloque.BLOQUE_INFORMACION;
			if("BloqueFinal".Equals(value))return IdentificadorBloque.BLOQUE_FINAL;
			return defValue;
		}

		/// <summary>
		/// Two cases are listed. Other values fall out of the switch to the null return below.
		/// </summary>
		private string fromImpresionCodigoDeBarrasToString(ImpresionCodigoDeBarras value)
		{
			switch (value)
			{
				case ImpresionCodigoDeBarras.IMPRIME_CODIGO:
					return("ImprimeCodigo");
				case ImpresionCodigoDeBarras.PROGRAMA_CODIGO:
					return("ProgramaCodigo");
			}
			return null;
		}

		/// <summary>
		/// Only the exact "ProgramaCodigo" gives PROGRAMA_CODIGO. Every other input, null included,
		/// returns IMPRIME_CODIGO.
		/// </summary>
		private ImpresionCodigoDeBarras fromStringToImpresionCodigoDeBarras(string value)
		{
			ImpresionCodigoDeBarras defValue = ImpresionCodigoDeBarras.IMPRIME_CODIGO;
			if("ImprimeCodigo".Equals(value))return ImpresionCodigoDeBarras.IMPRIME_CODIGO;
			if("ProgramaCodigo".Equals(value))return ImpresionCodigoDeBarras.PROGRAMA_CODIGO;
			return defValue;
		}

		/// <summary>
		/// The two tokens differ only by the "No" prefix, and they map back exactly through the
		/// paired method.
		/// </summary>
		private string fromImpresionNumeroCodigoDeBarrasToString(ImpresionNumeroCodigoDeBarras value)
		{
			switch (value)
			{
				case ImpresionNumeroCodigoDeBarras.IMPRIME_NUMEROS_CODIGO:
					return("ImprimeNumerosCodigo");
				case ImpresionNumeroCodigoDeBarras.NO_IMPRIME_NUMEROS_CODIGO:
					return("NoImprimeNumerosCodigo");
			}
			return null;
		}

		/// <summary>
		/// Input without the exact "No" prefix, or in different case, returns
		/// IMPRIME_NUMEROS_CODIGO. For example, "noImprimeNumerosCodigo" still gives
		/// IMPRIME_NUMEROS_CODIGO.
		/// </summary>
		private ImpresionNumeroCodigoDeBarras fromStringToImpresionNumeroCodigoDeBarras(string value)
		{
			ImpresionNumeroCodigoDeBarras defValue = ImpresionNumeroCodigoDeBarras.IMPRIME_NUMEROS_CODIGO;
			if("ImprimeNumerosCodigo".Equals(value))return ImpresionNumeroCodigoDeBarras.IMPRIME_NUMEROS_CODIGO;
			if("NoImprimeNumerosCodigo".Equals(value))return ImpresionNumeroCodigoDeBarras.NO_IMPRIME_NUMEROS_CODIGO;
			return defValue;
		}

		/// <summary>
		/// Two cases are handled by a switch with a default arm that returns null for anything
		/// else.
		/// </summary>
		private string fromImpresionSubtotalToString(ImpresionSubtotal value)
		{
			switch (value)
			{
				case ImpresionSubtotal.IMPRIME_SUBTOTAL:
					return("ImprimeSubtotal");
				case ImpresionSubtotal.NO_IMPRIME_SUBTOTAL:
					return("NoImprimeSubtotal");
				default:
					return null;
			}
		}

		/// <summary>
		/// Fallback IMPRIME_SUBTOTAL matches the first token, so only the exact "NoImprimeSubtotal"
		/// selects NO_IMPRIME_SUBTOTAL.
		/// </summary>
		private ImpresionSubtotal fromStringToImpresionSubtotal(string value)
		{
			ImpresionSubtotal defValue = ImpresionSubtotal.IMPRIME_SUBTOTAL;
			if("ImprimeSubtotal".Equals(value))return ImpresionSubtotal.IMPRIME_SUBTOTAL;
			if("NoImprimeSubtotal".Equals(value))return ImpresionSubtotal.NO_IMPRIME_SUBTOTAL;
			return defValue;
		}

		/// <summary>
		/// Three modes are mapped; values outside them reach the default arm and return null.
		/// </summary>
		private string fromModosDeDisplayToString(ModosDeDisplay value)
		{
			switch (value)
			{
				case ModosDeDisplay.DISPLAY_NO:
					return("DisplayNo");
				case ModosDeDisplay.DISPLAY_SI:
					return("DisplaySi");
				case ModosDeDisplay.DISPLAY_REP:
					return("DisplayRep");
				default:
					return null;
			}
		}

		/// <summary>
		/// Example: "DisplaySI" in capitals fails all three tests and returns DISPLAY_NO, not
		/// DISPLAY_SI.
		/// </summary>
		private ModosDeDisplay fromStringToModosDeDisplay(string value)
		{
			ModosDeDisplay defValue = ModosDeDisplay.DISPLAY_NO;
			if("DisplayNo".Equals(value))return ModosDeDisplay.DISPLAY_NO;
			if("DisplaySi".Equals(value))return ModosDeDisplay.DISPLAY_SI;
			if("DisplayRep".Equals(value))return ModosDeDisplay.DISPLAY_REP;
			return defValue;
		}

		/// <summary>
		/// Four modes map to tokens that share the "II" prefix. Unlisted values drop to the
		/// trailing null return.
		/// </summary>
		private string fromModosDeImpuestosInternosToString(ModosDeImpuestosInternos value)
		{
			switch (value)
			{
				case ModosDeImpuestosInternos.II_VARIABLE_KIVA:
					return("IIVariableKIVA");
				case ModosDeImpuestosInternos.II_VARIABLE_PORCENTUAL:
					return("IIVariablePorcentual");
				case ModosDeImpuestosInternos.II_FIJO_KIVA:
					return("IIFijoKIVA");
				case ModosDeImpuestosInternos.II_FIJO_MONTO:
					return("IIFijoMonto");
			}
			return null;
		}

		/// <summary>
		/// Tokens are compared with their exact capitals, "KIVA" included. Any mismatch returns
		/// II_VARIABLE_KIVA, the first tested member.
		/// </summary>
		private ModosDeImpuestosInternos fromStringToModosDeImpuestosInternos(string value)
		{
			ModosDeImpuestosInternos defValue = ModosDeImpuestosInternos.II_VARIABLE_KIVA;
			if("IIVariableKIVA".Equals(value))return ModosDeImpuestosInternos.II_VARIABLE_KIVA;
			if("IIVariablePorcentual".Equals(value))return ModosDeImpuestosInternos.II_VARIABLE_PORCENTUAL;
			if("IIFijoKIVA".Equals(value))return ModosDeImpuestosInternos.II_FIJO_KIVA;
			if("IIFijoMonto".Equals(value))return ModosDeImpuestosInternos.II_FIJO_MONTO;
			return defValue;
		}

		/// <summary>
		/// Two modes; any other value gives null from the return after the switch.
		/// </summary>
		private string fromModosDeMontoToString(ModosDeMonto value)
		{
			switch (value)
			{
				case ModosDeMonto.MODO_SUMA_MONTO:
					return("ModoSumaMonto");
				case ModosDeMonto.MODO_RESTA_MONTO:
					return("ModoRestaMonto");
			}
			return null;
		}

		/// <summary>
		/// Only the exact "ModoRestaMonto" selects MODO_RESTA_MONTO. Null, empty or misspelled
		/// input returns MODO_SUMA_MONTO.
		/// </summary>
		private ModosDeMonto fromStringToModosDeMonto(string value)
		{
			ModosDeMonto defValue = ModosDeMonto.MODO_SUMA_MONTO;
			if("ModoSumaMonto".Equals(value))return ModosDeMonto.MODO_SUMA_MONTO;
			if("ModoRestaMonto".Equals(value))return ModosDeMonto.MODO_RESTA_MONTO;
			return defValue;
		}

		/// <summary>
		/// Two modes with a default arm. An unlisted value returns null, and fed back through the
		/// reverse method it becomes PAGAR.
		/// </summary>
		private string fromModosDePagoToString(ModosDePago value)
		{
			switch (value)
			{
				case ModosDePago.PAGAR:
					return("Pagar");
				case ModosDePago.ANULAR:
					return("Anular");
				default:
					return null;
			}
		}

		/// <summary>
		/// Fallback PAGAR matches the first token. Unrecognized input therefore reads as "Pagar",
		/// never as "Anular".
		/// </summary>
		private ModosDePago fromStringToModosDePago(string value)
		{
			ModosDePago defValue = ModosDePago.PAGAR;
			if("Pagar".Equals(value))return ModosDePago.PAGAR;
			if("Anular".Equals(value))return ModosDePago.ANULAR;
			return defValue;
		}

		/// <summary>
		/// Two modes are listed. Values outside them reach the trailing null return.
		/// </summary>
		private string fromModosDePrecioToString(ModosDePrecio value)
		{
			switch (value)
			{
				case ModosDePrecio.MODO_PRECIO_BASE:
					return("ModoPrecioBase");
				case ModosDePrecio.MODO_PRECIO_TOTAL:
					return("ModoPrecioTotal");
			}
			return null;
		}

		/// <summary>
		/// Anything other than the exact "ModoPrecioTotal" returns MODO_PRECIO_BASE, including
		/// null.
		/// </summary>
		private ModosDePrecio fromStringToModosDePrecio(string value)
		{
			ModosDePrecio defValue = ModosDePrecio.MODO_PRECIO_BASE;
			if("ModoPrecioBase".Equals(value))return ModosDePrecio.MODO_PRECIO_BASE;
			if("ModoPrecioTotal".Equals(value))return ModosDePrecio.MODO_PRECIO_TOTAL;
			return defValue;
		}

		/// <summary>
		/// Two modes; an unlisted underlying value returns null from the line after the switch.
		/// </summary>
		private string fromModosOperacionFacturaElectronicaToString(ModosOperacionFacturaElectronica value)
		{
			switch (value)
			{
				case ModosOperacionFacturaElectronica.HOMOLOGACION:
					return("Homologacion");
				case ModosOperacionFacturaElectronica.PRODUCCION:
					return("Produccion");
			}
			return null;
		}

		/// <summary>
		/// Fallback HOMOLOGACION: only the exact "Produccion" yields PRODUCCION. A variant such as
		/// "produccion" or "Producción" returns HOMOLOGACION.
		/// </summary>
		private ModosOperacionFacturaElectronica fromStringToModosOperacionFacturaElectronica(string value)
		{
			ModosOperacionFacturaElectronica defValue = ModosOperacionFacturaElectronica.HOMOLOGACION;
			if("Homologacion".Equals(value))return ModosOperacionFacturaElectronica.HOMOLOGACION;
			if("Produccion".Equals(value))return ModosOperacionFacturaElectronica.PRODUCCION;
			return defValue;
		}

		/// <summary>
		/// Three operations; values outside them return null after the switch.
		/// </summary>
		private string fromOperacionesCargaLogoUsuarioToString(OperacionesCargaLogoUsuario value)
		{
			switch (value)
			{
				case OperacionesCargaLogoUsuario.COMIENZO_CARGA_LOGO:
					return("ComienzoCargaLogo");
				case OperacionesCargaLogoUsuario.CARGA_LOGO_EN_CURSO:
					return("CargaLogoEnCurso");
				case OperacionesCargaLogoUsuario.FIN_CARGA_LOGO:
					return("FinCargaLogo");
			}
			return null;
		}

		/// <summary>
		/// Unrecognized input returns COMIENZO_CARGA_LOGO, the same value as a real
		/// "ComienzoCargaLogo".
		/// </summary>
		private OperacionesCargaLogoUsuario fromStringToOperacionesCargaLogoUsuario(string value)
		{
			OperacionesCargaLogoUsuario defValue = OperacionesCargaLogoUsuario.COMIENZO_CARGA_LOGO;
			if("ComienzoCargaLogo".Equals(value))return OperacionesCargaLogoUsuario.COMIENZO_CARGA_LOGO;
			if("CargaLogoEnCurso".Equals(value))return OperacionesCargaLogoUsuario.CARGA_LOGO_EN_CURSO;
			if("FinCargaLogo".Equals(value))return OperacionesCargaLogoUsuario.FIN_CARGA_LOGO;
			return defValue;
		}

		/// <summary>
		/// Six parameters are mapped; an unlisted value falls through the switch and returns null.
		/// </summary>
		private string fromParametrosHardwareToString(ParametrosHardware value)
		{
			switch (value)
			{
				case ParametrosHardware.CARGANDO_BATERIA:
					return("CargandoBateria");
				case ParametrosHardware.NIVEL_BATERIA:
					return("NivelBateria");
				case ParametrosHardware.USO_CABEZAL:
					return("UsoCabezal");
				case ParametrosHardware.USO_PAPEL:
					return("UsoPapel");
				case ParametrosHardware.USO_CUCHILLA:
					return("UsoCuchilla");
				case ParametrosHardware.TIEMPO_OPERACION:
					return("TiempoOperacion");
			}
			return null;
		}

		/// <summary>
		/// Six exact tests in sequence. Null, empty or differently cased text returns
		/// CARGANDO_BATERIA, the first member tested.
		/// </summary>
		private ParametrosHardware fromStringToParametrosHardware(string value)
		{
			ParametrosHardware defValue = ParametrosHardware.CARGANDO_BATERIA;
			if("CargandoBateria".Equals(value))return ParametrosHardware.CARGANDO_BATERIA;
			if("NivelBateria".Equals(value))return ParametrosHardware.NIVEL_BATERIA;
			if("UsoCabezal".Equals(value))return ParametrosHardware.USO_CABEZAL;
			if("UsoPapel".Equals(value))return ParametrosHardware.USO_PAPEL;
			if("UsoCuchilla".Equals(value))return ParametrosHardware.USO_CUCHILLA;
			if("TiempoOperacion".Equals(value))return ParametrosHardware.TIEMPO_OPERACION;
			return defValue;
		}

		/// <summary>
		/// Two values; anything else returns null from the trailing line.
		/// </summary>
		private string fromSiNoToString(SiNo value)
		{
			switch (value)
			{
				case SiNo.SI:
					return("Si");
				case SiNo.NO:
					return("No");
			}
			return null;
		}

		/// <summary>
		/// Because the fallback is SI, any input other than the exact "No" returns SI. That
		/// includes null, "no", "NO" and empty text.
		/// </summary>
		private SiNo fromStringToSiNo(string value)
		{
			SiNo defValue = SiNo.SI;
			if("Si".Equals(value))return SiNo.SI;
			if("No".Equals(value))return SiNo.NO;
			return defValue;
		}

		/// <summary>
		/// Two report types with a default arm returning null for other values.
		/// </summary>
		private string fromTipoReporteToString(TipoReporte value)
		{
			switch (value)
			{
				case TipoReporte.REPORTE_X:
					return("ReporteX");
				case TipoReporte.REPORTE_Z:
					return("ReporteZ");
				default:
					return null;
			}
		}

		/// <summary>
		/// Only the exact "ReporteZ" yields REPORTE_Z. Every other input, such as "reportez",
		/// returns REPORTE_X.
		/// </summary>
		private TipoReporte fromStringToTipoReporte(string value)
		{
			TipoReporte defValue = TipoReporte.REPORTE_X;
			if("ReporteX".Equals(value))return TipoReporte.REPORTE_X;
			if("ReporteZ".Equals(value))return TipoReporte.REPORTE_Z;
			return defValue;
		}

		/// <summary>
		/// Two types; unlisted values reach the null return after the switch.
		/// </summary>
		private string fromTipoReporteAuditoriaToString(TipoReporteAuditoria value)
		{
			switch (value)
			{
				case TipoReporteAuditoria.REPORTE_AUDITORIA_GLOBAL:
					return("ReporteAuditoriaGlobal");
				case TipoReporteAuditoria.REPORTE_AUDITORIA_DISCRIMINADO:
					return("ReporteAuditoriaDiscriminado");
			}
			return null;
		}

		/// <summary>
		/// Fallback REPORTE_AUDITORIA_GLOBAL matches the first token, so only the exact
		/// "ReporteAuditoriaDiscriminado" returns the other member.
		/// </summary>
		private TipoReporteAuditoria fromStringToTipoReporteAuditoria(string value)
		{
			TipoReporteAuditoria defValue = TipoReporteAuditoria.REPORTE_AUDITORIA_GLOBAL;
			if("ReporteAuditoriaGlobal".Equals(value))return TipoReporteAuditoria.REPORTE_AUDITORIA_GLOBAL;
			if("ReporteAuditoriaDiscriminado".Equals(value))return TipoReporteAuditoria.REPORTE_AUDITORIA_DISCRIMINADO;
			return defValue;
		}

		/// <summary>
		/// Two types are mapped. Others return null, which the reverse method turns into
		/// REPORTE_Z_FECHA.
		/// </summary>
		private string fromTipoReporteZToString(TipoReporteZ value)
		{
			switch (value)
			{
				case TipoReporteZ.REPORTE_Z_FECHA:
					return("ReporteZFecha");
				case TipoReporteZ.REPORTE_Z_NUMERO:
					return("ReporteZNumero");
			}
			return null;
		}

		/// <summary>
		/// Only the exact "ReporteZNumero" gives REPORTE_Z_NUMERO. Null, empty or mismatched input
		/// returns REPORTE_Z_FECHA.
		/// </summary>
		private TipoReporteZ fromStringToTipoReporteZ(string value)
		{
			TipoReporteZ defValue = TipoReporteZ.REPORTE_Z_FECHA;
			if("ReporteZFecha".Equals(value))return TipoReporteZ.REPORTE_Z_FECHA;
			if("ReporteZNumero".Equals(value))return TipoReporteZ.REPORTE_Z_NUMERO;
			return defValue;
		}

		#endregion
	}
	#endregion
}
