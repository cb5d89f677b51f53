/*
 * Queries a fiscal printer for the arithmetic data of one audited item, then converts enum values
 * to and from the text tokens that commands and answers carry. ConsultarInformacionAritmetica
 * builds its request on the shared CommandData object in a fixed order: beginCommand, the fields,
 * endCommand, then sendCommand. It then reads the answer tags back from that same object into a
 * new response. The conversion pairs work one way with a switch that yields null for any value
 * they do not list, and the other way with case-sensitive string comparisons that fall back to a
 * fixed default member.
 */
using System;

namespace solrorix.argentina
{
	public partial class DalralorImpresoraFiscalRG3561
	{
		#region Commands

		//-----------------------------------------------------------------
		// Metodo que ejecuta el comando ConsultarInformacionAritmetica
		//-----------------------------------------------------------------
		public DalralorImpresoraFiscalRG3561.RespuestaConsultarInformacionAritmetica ConsultarInformacionAritmetica(int IndiceAuditoria)
		{
			// The response object is created only after sendCommand returns, and the catch below
			// always rethrows. So the final return is reached only when the whole try block has
			// finished.
			DalralorImpresoraFiscalRG3561.RespuestaConsultarInformacionAritmetica oRespuestaConsultarInformacionAritmetica = null;
			try
			{
				// This field is always sent as the text "0". Callers cannot choose it, because it
				// is a local and not a parameter.
				int IndiceDiscriminacionIVA = 0;

				//Carga el comando
				CommandData.beginCommand("ConsultarInformacionAritmetica");
				// The index is sent unchecked as its decimal text, so 12 becomes "12". No range
				// test happens here, so any limit is left to the device or to CommandData.
				CommandData.addCommandField("IndiceAuditoria", System.Convert.ToString(IndiceAuditoria));
				CommandData.addCommandField("IndiceDiscriminacionIVA", System.Convert.ToString(IndiceDiscriminacionIVA));
				// endCommand closes the field list opened by beginCommand. The field order,
				// IndiceAuditoria then IndiceDiscriminacionIVA, is the order in which they are
				// added to the shared CommandData before sendCommand transmits it.
				CommandData.endCommand();

				//Envia el comando
				sendCommand();

				//Retorno de datos
				oRespuestaConsultarInformacionAritmetica = new DalralorImpresoraFiscalRG3561.RespuestaConsultarInformacionAritmetica();
				// Each numeric tag goes through Double.Parse with the invariant culture. If a tag
				// value is missing or badly formed, Parse throws a .NET
				// exception rather than a DalralorException. That exception passes the catch below
				// unchanged and leaves the response half filled and unreturned.
				oRespuestaConsultarInformacionAritmetica.setCantidad(Double.Parse(CommandData.getAnswerTagValue("Cantidad"), System.Globalization.CultureInfo.InvariantCulture));
				// With the invariant culture, an answer such as "1250.50" becomes 1250.5 whatever
				// the machine's regional settings are. A comma-decimal form such as "1250,50" does
				// not give that value.
				oRespuestaConsultarInformacionAritmetica.setPrecioUnitarioBase(Double.Parse(CommandData.getAnswerTagValue("PrecioUnitarioBase"), System.Globalization.CultureInfo.InvariantCulture));
				oRespuestaConsultarInformacionAritmetica.setPrecioUnitarioTotal(Double.Parse(CommandData.getAnswerTagValue("PrecioUnitarioTotal"), System.Globalization.CultureInfo.InvariantCulture));
				// This field is mapped rather than parsed. An unrecognised or differently cased
				// token, or a missing one, becomes NO_GRAVADO without any error, unlike the
				// numeric tags around it.
				oRespuestaConsultarInformacionAritmetica.setCondicionIVA(fromStringToCondicionesIVA(CommandData.getAnswerTagValue("CondicionIVA")));
				oRespuestaConsultarInformacionAritmetica.setTasaIVA(Double.Parse(CommandData.getAnswerTagValue("TasaIVA"), System.Globalization.CultureInfo.InvariantCulture));
				oRespuestaConsultarInformacionAritmetica.setMontoIVA(Double.Parse(CommandData.getAnswerTagValue("MontoIVA"), System.Globalization.CultureInfo.InvariantCulture));
				oRespuestaConsultarInformacionAritmetica.setMontoImpuestosInternos(Double.Parse(CommandData.getAnswerTagValue("MontoImpuestosInternos"), System.Globalization.CultureInfo.InvariantCulture));
				// This yes/no field is converted by fromStringToSiNo, whose rules are not in this
				// part of the class.
				oRespuestaConsultarInformacionAritmetica.setImpuestosInternosFijos(fromStringToSiNo(CommandData.getAnswerTagValue("ImpuestosInternosFijos")));
				oRespuestaConsultarInformacionAritmetica.setMontoBase(Double.Parse(CommandData.getAnswerTagValue("MontoBase"), System.Globalization.CultureInfo.InvariantCulture));
				oRespuestaConsultarInformacionAritmetica.setMontoTotal(Double.Parse(CommandData.getAnswerTagValue("MontoTotal"), System.Globalization.CultureInfo.InvariantCulture));
				// Each amount above has a printed counterpart read from its own tag with the
				// "Impreso" suffix. The two values are stored side by side, and no comparison or
				// rounding links them here.
				oRespuestaConsultarInformacionAritmetica.setMontoIVAImpreso(Double.Parse(CommandData.getAnswerTagValue("MontoIVAImpreso"), System.Globalization.CultureInfo.InvariantCulture));
				oRespuestaConsultarInformacionAritmetica.setMontoImpuestosInternosImpreso(Double.Parse(CommandData.getAnswerTagValue("MontoImpuestosInternosImpreso"), System.Globalization.CultureInfo.InvariantCulture));
				oRespuestaConsultarInformacionAritmetica.setMontoBaseImpreso(Double.Parse(CommandData.getAnswerTagValue("MontoBaseImpreso"), System.Globalization.CultureInfo.InvariantCulture));
				oRespuestaConsultarInformacionAritmetica.setMontoTotalImpreso(Double.Parse(CommandData.getAnswerTagValue("MontoTotalImpreso"), System.Globalization.CultureInfo.InvariantCulture));
			}
			catch(DalralorException e)
			{
				// Only the message text is carried into the new DalralorException. The caught
				// instance is not attached, and the new exception's stack trace begins at this
				// throw.
				throw new DalralorException(e.getMessage());
			}

			// On success every setter above has been called, so no field of the returned response
			// is left at its initial value.
			return oRespuestaConsultarInformacionAritmetica;
		}

		#endregion

		#region Funciones de enumeradores

		/// <summary>
		/// Turns a member into the token written to the device, for example ANTICIPOS into
		/// "Anticipos". Any value outside the four listed members, such as an integer cast to the
		/// enum, returns null.
		/// </summary>
		private string fromCodigosMatrixDefaultToString(CodigosMatrixDefault value)
		{
			switch(value)
			{
				case CodigosMatrixDefault.CONCEPTOS_FINANCIEROS				: return "ConceptosFinancieros";
				case CodigosMatrixDefault.DESCUENTOS_BONIFICACIONES_COMERCIALES	: return "DescuentosBonificacionesComerciales";
				case CodigosMatrixDefault.AJUSTES_IMPOSITIVOS					: return "AjustesImpositivos";
				case CodigosMatrixDefault.ANTICIPOS								: return "Anticipos";
				default															: return null;
			}
		}

		/// <summary>
		/// The reverse mapping uses String.Equals, which is ordinal and case-sensitive and returns
		/// false for null. "Anticipos" maps to ANTICIPOS, but "anticipos", null or an empty token
		/// all map to the default.
		/// </summary>
		private DalralorImpresoraFiscalRG3561.CodigosMatrixDefault fromStringToCodigosMatrixDefault(string value)
		{
			// The fallback is the same member as the first match. A result of
			// CONCEPTOS_FINANCIEROS therefore cannot tell a genuine "ConceptosFinancieros" apart
			// from an unknown token.
			DalralorImpresoraFiscalRG3561.CodigosMatrixDefault valordefecto = DalralorImpresoraFiscalRG3561.CodigosMatrixDefault.CONCEPTOS_FINANCIEROS;
			if("ConceptosFinancieros".Equals(value)) return DalralorImpresoraFiscalRG3561.CodigosMatrixDefault.CONCEPTOS_FINANCIEROS;
			if("DescuentosBonificacionesComerciales".Equals(value)) return DalralorImpresoraFiscalRG3561.CodigosMatrixDefault.DESCUENTOS_BONIFICACIONES_COMERCIALES;
			if("AjustesImpositivos".Equals(value)) return DalralorImpresoraFiscalRG3561.CodigosMatrixDefault.AJUSTES_IMPOSITIVOS;
			if("Anticipos".Equals(value)) return DalralorImpresoraFiscalRG3561.CodigosMatrixDefault.ANTICIPOS;
			else return valordefecto;
		}

		/// <summary>
		/// There is no default label here. Unlisted values leave the switch and reach the null
		/// return after it, which gives the same result as the default-label form used above.
		/// </summary>
		private string fromCondicionesIVAToString(CondicionesIVA value)
		{
			switch(value)
			{
				case CondicionesIVA.NO_GRAVADO	: return "NoGravado";
				case CondicionesIVA.EXENTO		: return "Exento";
				case CondicionesIVA.GRAVADO		: return "Gravado";
			}
			return null;
		}

		/// <summary>
		/// Matching is exact, so "Gravado" gives GRAVADO while "GRAVADO" or "gravado" gives
		/// NO_GRAVADO. ConsultarInformacionAritmetica relies on this for the CondicionIVA answer
		/// tag.
		/// </summary>
		private DalralorImpresoraFiscalRG3561.CondicionesIVA fromStringToCondicionesIVA(string value)
		{
			// The fallback equals the first checked member. A wrong or missing token is therefore
			// reported as not taxed rather than raising an error.
			DalralorImpresoraFiscalRG3561.CondicionesIVA valordefecto = DalralorImpresoraFiscalRG3561.CondicionesIVA.NO_GRAVADO;
			if("NoGravado".Equals(value)) return DalralorImpresoraFiscalRG3561.CondicionesIVA.NO_GRAVADO;
			if("Exento".Equals(value)) return DalralorImpresoraFiscalRG3561.CondicionesIVA.EXENTO;
			if("Gravado".Equals(value)) return DalralorImpresoraFiscalRG3561.CondicionesIVA.GRAVADO;
			else return valordefecto;
		}

		/// <summary>
		/// Turns a form member into its token, for example FORMULARIO_CTD into "FormularioCTD".
		/// Unlisted values return null.
		/// </summary>
		private string fromFormulariosToString(Formularios value)
		{
			switch(value)
			{
				case Formularios.FORMULARIO_RESUMEN_TOTALES		: return "FormularioResumenTotales";
				case Formularios.FORMULARIO_DUPLICADOS_A		: return "FormularioDuplicadosA";
				case Formularios.FORMULARIO_CTD					: return "FormularioCTD";
				case Formularios.FORMULARIO_REPORTE_INSPECTOR	: return "FormularioReporteInspector";
				default											: return null;
			}
		}

		/// <summary>
		/// Reverses fromFormulariosToString for the same four tokens. Anything else, null included,
		/// becomes FORMULARIO_RESUMEN_TOTALES.
		/// </summary>
		private DalralorImpresoraFiscalRG3561.Formularios fromStringToFormularios(string value)
		{
			DalralorImpresoraFiscalRG3561.Formularios valordefecto = DalralorImpresoraFiscalRG3561.Formularios.FORMULARIO_RESUMEN_TOTALES;
			if("FormularioResumenTotales".Equals(value)) return DalralorImpresoraFiscalRG3561.Formularios.FORMULARIO_RESUMEN_TOTALES;
			if("FormularioDuplicadosA".Equals(value)) return DalralorImpresoraFiscalRG3561.Formularios.FORMULARIO_DUPLICADOS_A;
			if("FormularioCTD".Equals(value)) return DalralorImpresoraFiscalRG3561.Formularios.FORMULARIO_CTD;
			if("FormularioReporteInspector".Equals(value)) return DalralorImpresoraFiscalRG3561.Formularios.FORMULARIO_REPORTE_INSPECTOR;
			else return valordefecto;
		}

		/// <summary>
		/// Covers each listed document type with its token, for example CI_BS_AS_RNP into
		/// "CIBsAsRNP". Values the switch does not list fall through to the null return at its end.
		/// </summary>
		private string fromTipoDocReceptorToString(TipoDocReceptor value)
		{
			switch(value)
			{
				case TipoDocReceptor.CUIT					: return "CUIT";
				case TipoDocReceptor.CUIL					: return "CUIL";
				case TipoDocReceptor.CDI					: return "CDI";
				case TipoDocReceptor.LE						: return "LE";
				case TipoDocReceptor.LC						: return "LC";
				case TipoDocReceptor.CI_EXTRANJERA			: return "CIExtranjera";
				case TipoDocReceptor.EN_TRAMITE				: return "EnTramite";
				case TipoDocReceptor.ACTA_NACIMIENTO		: return "ActaNacimiento";
				case TipoDocReceptor.PASAPORTE				: return "Pasaporte";
				case TipoDocReceptor.CI_BS_AS_RNP			: return "CIBsAsRNP";
				case TipoDocReceptor.DNI					: return "DNI";
				case TipoDocReceptor.SIN_IDENTIFICAR		: return "SinIdentificar";
				case TipoDocReceptor.CERTIFICADO_MIGRACION	: return "CertificadoMigracion";
				case TipoDocReceptor.PADRON_ANSES			: return "PadronANSES";
			}
			// A null result here reaches callers unchanged. Any code that adds it as a command
			// field must handle that case itself.
			return null;
		}

		/// <summary>
		/// Checks the tokens in turn until one matches exactly. "DNI" gives DNI, but "Dni" or "dni"
		/// match nothing and return the default.
		/// </summary>
		private DalralorImpresoraFiscalRG3561.TipoDocReceptor fromStringToTipoDocReceptor(string value)
		{
			// The fallback is CUIT, so an unknown document token cannot be told apart from a real
			// "CUIT" answer.
			DalralorImpresoraFiscalRG3561.TipoDocReceptor valordefecto = DalralorImpresoraFiscalRG3561.TipoDocReceptor.CUIT;
			if("CUIT".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.CUIT;
			if("CUIL".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.CUIL;
			if("CDI".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.CDI;
			if("LE".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.LE;
			if("LC".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.LC;
			if("CIExtranjera".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.CI_EXTRANJERA;
			if("EnTramite".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.EN_TRAMITE;
			if("ActaNacimiento".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.ACTA_NACIMIENTO;
			if("Pasaporte".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.PASAPORTE;
			if("CIBsAsRNP".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.CI_BS_AS_RNP;
			if("DNI".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.DNI;
			if("SinIdentificar".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.SIN_IDENTIFICAR;
			if("CertificadoMigracion".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.CERTIFICADO_MIGRACION;
			if("PadronANSES".Equals(value)) return DalralorImpresoraFiscalRG3561.TipoDocReceptor.PADRON_ANSES;
			else return valordefecto;
		}

		/// <summary>
		/// Maps each receipt type to its token. For a listed member the token converts back to the
		/// same member through fromStringToTiposComprobante, for example FACTURA_B to "FacturaB"
		/// and back to FACTURA_B.
		/// </summary>
		private string fromTiposComprobanteToString(TiposComprobante value)
		{
			switch(value)
			{
				case TiposComprobante.NO_DOCUMENTO							: return "NoDocumento";
				case TiposComprobante.FACTURA_A								: return "FacturaA";
				case TiposComprobante.NOTA_DE_DEBITO_A						: return "NotaDeDebitoA";
				case TiposComprobante.NOTA_DE_CREDITO_A						: return "NotaDeCreditoA";
				case TiposComprobante.RECIBO_A								: return "ReciboA";
				case TiposComprobante.FACTURA_B								: return "FacturaB";
				case TiposComprobante.NOTA_DE_DEBITO_B						: return "NotaDeDebitoB";
				case TiposComprobante.NOTA_DE_CREDITO_B						: return "NotaDeCreditoB";
				case TiposComprobante.RECIBO_B								: return "ReciboB";
				case TiposComprobante.FACTURA_C								: return "FacturaC";
				case TiposComprobante.NOTA_DE_DEBITO_C						: return "NotaDeDebitoC";
				case TiposComprobante.NOTA_DE_CREDITO_C						: return "NotaDeCreditoC";
				case TiposComprobante.RECIBO_C								: return "ReciboC";
				case TiposComprobante.FACTURA_M								: return "FacturaM";
				case TiposComprobante.NOTA_DE_DEBITO_M						: return "NotaDeDebitoM";
				case TiposComprobante.NOTA_DE_CREDITO_M						: return "NotaDeCreditoM";
				case TiposComprobante.RECIBO_M								: return "ReciboM";
				case TiposComprobante.INFORME_DIARIO_DE_CIERRE				: return "InformeDiarioDeCierre";
				case TiposComprobante.TIQUE_FACTURA_A						: return "TiqueFacturaA";
				case TiposComprobante.TIQUE_FACTURA_B						: return "TiqueFacturaB";
				case TiposComprobante.TIQUE									: return "Tique";
				case TiposComprobante.REMITO_R								: return "RemitoR";
				case TiposComprobante.TIQUE_NOTA_CREDITO					: return "TiqueNotaCredito";
				case TiposComprobante.TIQUE_FACTURA_C						: return "TiqueFacturaC";
				case TiposComprobante.TIQUE_NOTA_CREDITO_A					: return "TiqueNotaCreditoA";
				case TiposComprobante.TIQUE_NOTA_CREDITO_B					: return "TiqueNotaCreditoB";
				case TiposComprobante.TIQUE_NOTA_CREDITO_C					: return "TiqueNotaCreditoC";
				case TiposComprobante.TIQUE_NOTA_DEBITO_A					: return "TiqueNotaDebitoA";
				case TiposComprobante.TIQUE_NOTA_DEBITO_B					: return "TiqueNotaDebitoB";
				case TiposComprobante.TIQUE_NOTA_DEBITO_C					: return "TiqueNotaDebitoC";
				case TiposComprobante.TIQUE_FACTURA_M						: return "TiqueFacturaM";
				case TiposComprobante.TIQUE_NOTA_CREDITO_M					: return "TiqueNotaCreditoM";
				case TiposComprobante.TIQUE_NOTA_DEBITO_M					: return "TiqueNotaDebitoM";
				case TiposComprobante.REMITO_X								: return "RemitoX";
				case TiposComprobante.RECIBO_X								: return "ReciboX";
				case TiposComprobante.PRESUPUESTO_X							: return "PresupuestoX";
				case TiposComprobante.INFORME_DE_AUDITORIA					: return "InformeDeAuditoria";
				case TiposComprobante.COMPROBANTE_DONACION					: return "ComprobanteDonacion";
				case TiposComprobante.GENERICO								: return "Generico";
				case TiposComprobante.MENSAJE_CF							: return "MensajeCF";
				case TiposComprobante.ESTADISTICA_DE_VENTA_HORARIA_Y_POR_RUBRO	: return "EstadisticaDeVentaHorariaYPorRubro";
				case TiposComprobante.DETALLE_DE_VENTAS						: return "DetalleDeVentas";
				case TiposComprobante.CAMBIO_IVA							: return "CambioIVA";
				case TiposComprobante.CAMBIO_FECHA_HORA						: return "CambioFechaHora";
				case TiposComprobante.CAMBIO_CATEGORIZACION_IVA				: return "CambioCategorizacionIVA";
				case TiposComprobante.CAMBIO_INSCRIPCION_ING_BRUTOS			: return "CambioInscripcionIngBrutos";
				case TiposComprobante.PRUEBA_PERIFERICOS					: return "PruebaPerifericos";
			}
			// Reached only by values that no case label matches, and these yield null.
			return null;
		}

		/// <summary>
		/// A long chain of exact comparisons, so a token near the end, such as "PruebaPerifericos",
		/// is compared with every earlier literal before it matches.
		/// </summary>
		private DalralorImpresoraFiscalRG3561.TiposComprobante fromStringToTiposComprobante(string value)
		{
			// Unknown, null or differently cased tokens become NO_DOCUMENTO, the same member that
			// a genuine "NoDocumento" returns.
			DalralorImpresoraFiscalRG3561.TiposComprobante valordefecto = DalralorImpresoraFiscalRG3561.TiposComprobante.NO_DOCUMENTO;
			if("NoDocumento".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.NO_DOCUMENTO;
			if("FacturaA".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.FACTURA_A;
			if("NotaDeDebitoA".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.NOTA_DE_DEBITO_A;
			if("NotaDeCreditoA".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.NOTA_DE_CREDITO_A;
			if("ReciboA".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.RECIBO_A;
			if("FacturaB".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.FACTURA_B;
			if("NotaDeDebitoB".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.NOTA_DE_DEBITO_B;
			if("NotaDeCreditoB".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.NOTA_DE_CREDITO_B;
			if("ReciboB".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.RECIBO_B;
			if("FacturaC".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.FACTURA_C;
			if("NotaDeDebitoC".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.NOTA_DE_DEBITO_C;
			if("NotaDeCreditoC".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.NOTA_DE_CREDITO_C;
			if("ReciboC".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.RECIBO_C;
			if("FacturaM".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.FACTURA_M;
			if("NotaDeDebitoM".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.NOTA_DE_DEBITO_M;
			if("NotaDeCreditoM".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.NOTA_DE_CREDITO_M;
			if("ReciboM".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.RECIBO_M;
			if("InformeDiarioDeCierre".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.INFORME_DIARIO_DE_CIERRE;
			if("TiqueFacturaA".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_FACTURA_A;
			if("TiqueFacturaB".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_FACTURA_B;
			// "Tique" is checked as a whole string, so it does not match the longer tokens such as
			// "TiqueFacturaA". The order of these checks does not change the result.
			if("Tique".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE;
			if("RemitoR".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.REMITO_R;
			if("TiqueNotaCredito".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_NOTA_CREDITO;
			if("TiqueFacturaC".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_FACTURA_C;
			if("TiqueNotaCreditoA".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_NOTA_CREDITO_A;
			if("TiqueNotaCreditoB".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_NOTA_CREDITO_B;
			if("TiqueNotaCreditoC".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_NOTA_CREDITO_C;
			if("TiqueNotaDebitoA".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_NOTA_DEBITO_A;
			if("TiqueNotaDebitoB".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_NOTA_DEBITO_B;
			if("TiqueNotaDebitoC".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_NOTA_DEBITO_C;
			if("TiqueFacturaM".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_FACTURA_M;
			if("TiqueNotaCreditoM".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_NOTA_CREDITO_M;
			if("TiqueNotaDebitoM".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_NOTA_DEBITO_M;
			if("RemitoX".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.REMITO_X;
			if("ReciboX".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.RECIBO_X;
			if("PresupuestoX".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.PRESUPUESTO_X;
			if("InformeDeAuditoria".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.INFORME_DE_AUDITORIA;
			if("ComprobanteDonacion".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.COMPROBANTE_DONACION;
			if("Generico".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.GENERICO;
			if("MensajeCF".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.MENSAJE_CF;
			if("EstadisticaDeVentaHorariaYPorRubro".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.ESTADISTICA_DE_VENTA_HORARIA_Y_POR_RUBRO;
			if("DetalleDeVentas".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.DETALLE_DE_VENTAS;
			if("CambioIVA".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.CAMBIO_IVA;
			if("CambioFechaHora".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.CAMBIO_FECHA_HORA;
			if("CambioCategorizacionIVA".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.CAMBIO_CATEGORIZACION_IVA;
			if("CambioInscripcionIngBrutos".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.CAMBIO_INSCRIPCION_ING_BRUTOS;
			if("PruebaPerifericos".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposComprobante.PRUEBA_PERIFERICOS;
			else return valordefecto;
		}

		/// <summary>
		/// Turns an enablement type into its token, for example COMPROBANTES_M into
		/// "ComprobantesM". Values outside the three listed members return null.
		/// </summary>
		private string fromTiposHabilitacionToString(TiposHabilitacion value)
		{
			switch(value)
			{
				case TiposHabilitacion.COMPROBANTES_A			: return "ComprobantesA";
				case TiposHabilitacion.COMPROBANTES_A_CON_LEYENDA: return "ComprobantesAConLeyenda";
				case TiposHabilitacion.COMPROBANTES_M			: return "ComprobantesM";
				default											: return null;
			}
		}

		/// <summary>
		/// Reverses fromTiposHabilitacionToString. "ComprobantesAConLeyenda" must match in full to
		/// give COMPROBANTES_A_CON_LEYENDA, because no prefix matching takes place.
		/// </summary>
		private DalralorImpresoraFiscalRG3561.TiposHabilitacion fromStringToTiposHabilitacion(string value)
		{
			// The fallback is COMPROBANTES_A, so any token that is not recognised is read as the
			// plain A enablement.
			DalralorImpresoraFiscalRG3561.TiposHabilitacion valordefecto = DalralorImpresoraFiscalRG3561.TiposHabilitacion.COMPROBANTES_A;
			if("ComprobantesA".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposHabilitacion.COMPROBANTES_A;
			if("ComprobantesAConLeyenda".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposHabilitacion.COMPROBANTES_A_CON_LEYENDA;
			if("ComprobantesM".Equals(value)) return DalralorImpresoraFiscalRG3561.TiposHabilitacion.COMPROBANTES_M;
			else return valordefecto;
		}

		#endregion
	}
}
