/*
 * Drives a fiscal printer over the network, with one method per printer command, and every method
 * uses one shared CommandData container. Each command method names the command, adds its arguments
 * as text fields, ends the command and calls sendCommand. It then reads the answer tags from the
 * same container into a response object before it returns. conectar has to run first: it sets the
 * target, queries status and version, and stores the protocol version that decides whether
 * version-1 fields are sent or read. Doubles cross the wire in the invariant culture in both
 * directions, and any DalralorException is replaced by a new one carrying only its message.
 */
using System;


namespace solrorix.argentina
{
	public partial class DalralorImpresoraFiscalRG3561
	{
		/// <summary>
		/// Date layout used both to format request dates in ReportarZetasPorFecha and to parse
		/// answer dates in CerrarJornadaFiscal: two-digit year, then month, then day, six digits in
		/// all.
		/// </summary>
		string datePattern = "yyMMdd";
		string hourPattern = "HHmmss";

		/// <summary>
		/// Single container shared by every method. Commands are built in it and sent from it, and
		/// their answer tags are read back out of it, so each method reads its answer before
		/// another command is built.
		/// </summary>
		DalralorDataContainer CommandData = new DalralorDataContainer();
		Estados_Fiscales_RG3561.EstadoFiscal UltimoEstadoFiscal = new Estados_Fiscales_RG3561.EstadoFiscal();
		Estados_Fiscales_RG3561.EstadoImpresora UltimoEstadoImpresora = new Estados_Fiscales_RG3561.EstadoImpresora();

		string ipAddress = "127.0.0.1";
		

		bool aborted = false;

		/// <summary>
		/// Protocol version reported by the printer, set only when conectar succeeds. Until then it
		/// is 0, and at 0 none of the version-1 fields (IndiceAuditoria, CantidadIVAs,
		/// AjusteRedondeo, Referencia) is sent or read.
		/// </summary>
		int currentProtocolVersion = 0;

		public event setComandoEnProceso eventoComandoEnProceso;
		public event setComandoProcesado eventoComandoProcesado;
		public event setStatusPinter eventoImpresora;

		public DalralorImpresoraFiscalRG3561()
		{
		}

		public void conectar(string ipAddress)
		{
			// Targets the address alone and then checks the printer. A protocol version above the
			// one ObtenerVersionProtocolo returns is refused with "Modelo no soportado". The
			// target is set before the check, so after a refusal CommandData still points at this
			// address while currentProtocolVersion keeps its earlier value.
			this.ipAddress = ipAddress; 

			CommandData.setTarget(ipAddress);
			
			try
			{
				// Status is queried before the version, and an exception from either call ends
				// conectar before currentProtocolVersion changes.
				ConsultarEstado();
				RespuestaConsultarVersion v = ConsultarVersion();
				if (v.getVersionProtocolo() > ObtenerVersionProtocolo())
					throw new DalralorException("Modelo no soportado");
				currentProtocolVersion = v.getVersionProtocolo();
			}
			catch (DalralorException e) { 
                // The caller gets a new DalralorException built from the message alone, so the
                // original exception object and its stack trace are not passed on. Every method
                // below uses the same pattern.
                throw new DalralorException(e.getMessage()); 
            }
 
		}

		public void conectar(string ipAddress, int port)
		{
			this.ipAddress = ipAddress + ":" + Convert.ToString(port);

			CommandData.setTarget(ipAddress, port);

			// Same check as the address-only overload. A refusal leaves the new target in place
			// and keeps the previous protocol version.
			try
			{
				ConsultarEstado();
				RespuestaConsultarVersion v = ConsultarVersion();
				if (v.getVersionProtocolo() > ObtenerVersionProtocolo())
					throw new DalralorException("Modelo no soportado");
				currentProtocolVersion = v.getVersionProtocolo();
			}
			catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }

            
		}

		public void archivoRegistro(string nombreArchivo)
		{
			CommandData.setLogName(nombreArchivo); 
		}

		public void establecerTiempoDeEspera(int timeout) 
		{
			CommandData.setTimeout(timeout); 
		}

		public void establecerTiempoDeEsperaLecturaEscritura(int rwTimeout) 
		{
			CommandData.setReadWriteTimeout(rwTimeout); 
		}

		/* Estado de la impresora */
		public RespuestaConsultarEstado ConsultarEstado(TiposComprobante CodigoComprobante)
		{
			// Queries status for one document type and copies each auxiliary flag, the three coded
			// states and the three counters into the response.
			RespuestaConsultarEstado ret = null;

			try
			{
				CommandData.beginCommand("ConsultarEstado");
				CommandData.addCommandField("CodigoComprobante", fromTiposComprobanteToString(CodigoComprobante));
				CommandData.endCommand();

				sendCommand();

				ret = new RespuestaConsultarEstado();
				// Each flag is one named bit inside the EstadoAuxiliar answer field, read through
				// getBitField.
				ret.EstadoAuxiliar.setMemoriaAuditoriaLlena(CommandData.getBitField("EstadoAuxiliar", "MemoriaAuditoriaLlena"));
				ret.EstadoAuxiliar.setMemoriaAuditoriaCasiLlena(CommandData.getBitField("EstadoAuxiliar", "MemoriaAuditoriaCasiLlena"));
				ret.EstadoAuxiliar.setDatosClienteAlmacenados(CommandData.getBitField("EstadoAuxiliar", "DatosClienteAlmacenados"));
				ret.EstadoAuxiliar.setCodigoBarrasAlmacenado(CommandData.getBitField("EstadoAuxiliar", "CodigoBarrasAlmacenado"));
				ret.EstadoAuxiliar.setModoEntrenamiento(CommandData.getBitField("EstadoAuxiliar", "ModoEntrenamiento"));
				ret.EstadoAuxiliar.setUltimoComprobanteFueCancelado(CommandData.getBitField("EstadoAuxiliar", "UltimoComprobanteFueCancelado"));
				ret.EstadoAuxiliar.setCajeroActivo(CommandData.getBitField("EstadoAuxiliar", "CajeroActivo"));

				// The coded answers go through the fromString helpers, and both ComprobanteEnCurso
				// and CodigoComprobante map to TiposComprobante.
				ret.setEstadoInterno(fromStringToEstadosFiscales(CommandData.getAnswerTagValue("EstadoInterno")));
				ret.setComprobanteEnCurso(fromStringToTiposComprobante(CommandData.getAnswerTagValue("ComprobanteEnCurso")));
				ret.setCodigoComprobante(fromStringToTiposComprobante(CommandData.getAnswerTagValue("CodigoComprobante")));
				// An empty or non-numeric counter makes Int32.Parse throw. That exception is not a
				// DalralorException, so it passes the catch unchanged and no response is returned.
				ret.setNumeroUltimoComprobante(Int32.Parse(CommandData.getAnswerTagValue("NumeroUltimoComprobante")));
				ret.setCantidadEmitidos(Int32.Parse(CommandData.getAnswerTagValue("CantidadEmitidos")));
				ret.setCantidadCancelados(Int32.Parse(CommandData.getAnswerTagValue("CantidadCancelados")));
			} catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }
            
			// ret cannot be null here, because any exception inside the try leaves the method
			// before this line.
			return ret;
		}

		/* Funcoines para los documentos fiscales */
		public RespuestaAbrirDocumento AbrirDocumento(TiposComprobante CodigoComprobante)
		{
			// Opens a document of the given type. NumeroComprobante is always read.
			// IndiceAuditoria is read only from protocol version 1, so at version 0 it stays at
			// the response object's own default.
			RespuestaAbrirDocumento ret = null;

			try
			{
				CommandData.beginCommand("AbrirDocumento");
				CommandData.addCommandField("CodigoComprobante", fromTiposComprobanteToString(CodigoComprobante));
				CommandData.endCommand();

				sendCommand();

				ret = new RespuestaAbrirDocumento ();
				ret.setNumeroComprobante(Int32.Parse(CommandData.getAnswerTagValue("NumeroComprobante")));

				if (currentProtocolVersion >= 1)
					ret.setIndiceAuditoria(Int32.Parse(CommandData.getAnswerTagValue("IndiceAuditoria")));
			} catch (DalralorException e) 
            { 
                throw new DalralorException(e.getMessage()); 
            }
                        
                        return ret;

		}

		/// <summary>
		/// Prints one line of fiscal text. Each true attribute adds its name to a list in the fixed
		/// order BorradoTexto, DobleAncho, Centrado, Negrita, and that list becomes the Atributos
		/// field. For example, DobleAncho and Negrita give ["DobleAncho", "Negrita"], and with no
		/// attribute set the field is added with an empty list. Nothing is read from the answer.
		/// </summary>
		public void ImprimirTextoFiscal(Dalralor_Funcs.AtributosDeTexto Atributos, string Texto, ModosDeDisplay ModoDisplay)
		{
			try {
				CommandData.beginCommand("ImprimirTextoFiscal");
				System.Collections.Generic.List<string> a = new System.Collections.Generic.List<string>();
				if (Atributos.getBorradoTexto())
					a.Add("BorradoTexto");
				if (Atributos.getDobleAncho())
					a.Add("DobleAncho");
				if (Atributos.getCentrado())
					a.Add("Centrado");
				if (Atributos.getNegrita())
					a.Add("Negrita");
				CommandData.addCommandField("Atributos", a);
				CommandData.addCommandField("Texto", Texto);
				CommandData.addCommandField("ModoDisplay", fromModosDeDisplayToString(ModoDisplay));
				CommandData.endCommand();

				sendCommand();
			} catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }
		}

		/// <summary>
		/// Prints one item line. Quantity, price and tax values are formatted with the invariant
		/// culture, so their decimal separator does not depend on the machine's settings.
		/// </summary>
		public RespuestaImprimirItem ImprimirItem(
				string Descripcion, 
				double Cantidad, 
				double PrecioUnitario, 
				CondicionesIVA CondicionIVA, 
				double AlicuotaIVA, 
				ModosDeMonto OperacionMonto, 
				ModosDeImpuestosInternos TipoImpuestoInterno, 
				double MagnitudImpuestoInterno, 
				ModosDeDisplay ModoDisplay, 
				ModosDePrecio ModoBaseTotal, 
				int UnidadReferencia,
				string CodigoProducto,
				string CodigoInterno,
				UnidadesMedida UnidadMedida
			)
		{
			RespuestaImprimirItem ret = null;

			try {
				// Fields are added in parameter order. Descripcion, CodigoProducto and
				// CodigoInterno go out exactly as given, because this method does no length or
				// null handling of its own.
				CommandData.beginCommand("ImprimirItem");
				CommandData.addCommandField("Descripcion", Descripcion);
				CommandData.addCommandField("Cantidad", Convert.ToString(Cantidad, System.Globalization.CultureInfo.InvariantCulture));
				CommandData.addCommandField("PrecioUnitario", Convert.ToString(PrecioUnitario, System.Globalization.CultureInfo.InvariantCulture));
				CommandData.addCommandField("CondicionIVA", fromCondicionesIVAToString(CondicionIVA));
				CommandData.addCommandField("AlicuotaIVA", Convert.ToString(AlicuotaIVA, System.Globalization.CultureInfo.InvariantCulture));
				CommandData.addCommandField("OperacionMonto", fromModosDeMontoToString(OperacionMonto));
				CommandData.addCommandField("TipoImpuestoInterno", fromModosDeImpuestosInternosToString(TipoImpuestoInterno));
				CommandData.addCommandField("MagnitudImpuestoInterno", Convert.ToString(MagnitudImpuestoInterno, System.Globalization.CultureInfo.InvariantCulture));
				CommandData.addCommandField("ModoDisplay", fromModosDeDisplayToString(ModoDisplay));
				CommandData.addCommandField("ModoBaseTotal", fromModosDePrecioToString(ModoBaseTotal));
				// UnidadReferencia is an int, so it is written as plain digits, for example 1000
				// as "1000".
				CommandData.addCommandField("UnidadReferencia", Convert.ToString(UnidadReferencia));
				CommandData.addCommandField("CodigoProducto", CodigoProducto);
				CommandData.addCommandField("CodigoInterno", CodigoInterno);
				CommandData.addCommandField("UnidadMedida", fromUnidadesMedidaToString(UnidadMedida));
				CommandData.endCommand();

				sendCommand();

				ret = new RespuestaImprimirItem();
				// Only IndiceAuditoria is read back, and only from protocol version 1. At version
				// 0 the returned object holds nothing taken from the answer.
				if (currentProtocolVersion >= 1)
					ret.setIndiceAuditoria(Int32.Parse(CommandData.getAnswerTagValue("IndiceAuditoria")));
			} catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }

			return ret;
		}

		public RespuestaImprimirDescuentoItem ImprimirDescuentoItem(
				string Descripcion,
				double Monto,
				ModosDeDisplay ModoDisplay, 
				ModosDePrecio ModoBaseTotal
			)
		{
			RespuestaImprimirDescuentoItem ret = null;

			try
			{
				// Sends a discount line made of a description and an amount in the invariant
				// culture, for example 2.5 as "2.5". As with items, IndiceAuditoria is read only
				// from protocol version 1.
				CommandData.beginCommand ("ImprimirDescuentoItem"); 
				CommandData.addCommandField("Descripcion", Descripcion);
				CommandData.addCommandField("Monto", Convert.ToString(Monto, System.Globalization.CultureInfo.InvariantCulture));
				CommandData.addCommandField("ModoDisplay", fromModosDeDisplayToString(ModoDisplay));
				CommandData.addCommandField("ModoBaseTotal", fromModosDePrecioToString(ModoBaseTotal));
				CommandData.endCommand();

				sendCommand();

				ret = new RespuestaImprimirDescuentoItem();
				if (currentProtocolVersion >= 1)
					ret.setIndiceAuditoria(Int32.Parse(CommandData.getAnswerTagValue("IndiceAuditoria")));
			} catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }

			return ret;
		}

		public RespuestaImprimirAnticipoBonificacionEnvases ImprimirAnticipoBonificacionEnvases(
				string Descripcion,
				double Monto,
				CondicionesIVA CondicionIVA,
				double AlicuotaIVA,
				ModosDeImpuestosInternos TipoImpuestoInterno,
				double MagnitudImpuestoInterno,
				ModosDeDisplay ModoDisplay,
				ModosDePrecio ModoBaseTotal,
				string CodigoProducto,
				TiposDeOperacionesGlobalesIVA Operacion
			)
		{
			RespuestaImprimirAnticipoBonificacionEnvases ret = null;

			try {
				// Built like an item line but with a single Monto in place of quantity and unit
				// price. It adds an Operacion code converted from TiposDeOperacionesGlobalesIVA.
				CommandData.beginCommand("ImprimirAnticipoBonificacionEnvases");
				CommandData.addCommandField("Descripcion", Descripcion);
				CommandData.addCommandField("Monto", Convert.ToString(Monto, System.Globalization.CultureInfo.InvariantCulture));
				CommandData.addCommandField("CondicionIVA", fromCondicionesIVAToString(CondicionIVA));
				CommandData.addCommandField("AlicuotaIVA", Convert.ToString(AlicuotaIVA, System.Globalization.CultureInfo.InvariantCulture));
				CommandData.addCommandField("TipoImpuestoInterno", fromModosDeImpuestosInternosToString(TipoImpuestoInterno));
				CommandData.addCommandField("MagnitudImpuestoInterno", Convert.ToString(MagnitudImpuestoInterno, System.Globalization.CultureInfo.InvariantCulture));
				CommandData.addCommandField("ModoDisplay", fromModosDeDisplayToString(ModoDisplay));
				CommandData.addCommandField("ModoBaseTotal", fromModosDePrecioToString(ModoBaseTotal));
				CommandData.addCommandField("CodigoProducto", CodigoProducto);
				CommandData.addCommandField("Operacion", fromTiposDeOperacionesGlobalesIVAToString(Operacion));
				CommandData.endCommand();

				sendCommand();

				ret = new RespuestaImprimirAnticipoBonificacionEnvases();
				if (currentProtocolVersion >= 1)
					ret.setIndiceAuditoria(Int32.Parse(CommandData.getAnswerTagValue("IndiceAuditoria")));	
			} catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }

			return ret;
		}

		public RespuestaImprimirAjuste ImprimirAjuste(
				string Descripcion,
				double Monto,
				ModosDeDisplay ModoDisplay,
				ModosDePrecio ModoBaseTotal,
				string CodigoProducto,
				TiposDeAjustes Operacion
			)
		{
			RespuestaImprimirAjuste ret = null;

			try {
				// Sends an adjustment line whose Operacion comes from TiposDeAjustes.
				CommandData.beginCommand("ImprimirAjuste");
				CommandData.addCommandField("Descripcion", Descripcion);
				CommandData.addCommandField("Monto", Convert.ToString(Monto, System.Globalization.CultureInfo.InvariantCulture));
				CommandData.addCommandField("ModoDisplay", fromModosDeDisplayToString(ModoDisplay));
				CommandData.addCommandField("ModoBaseTotal", fromModosDePrecioToString(ModoBaseTotal));
				CommandData.addCommandField("CodigoProducto", CodigoProducto);
				CommandData.addCommandField("Operacion", fromTiposDeAjustesToString(Operacion));
				CommandData.endCommand();

				sendCommand();

				ret = new RespuestaImprimirAjuste();
				// From protocol version 1 two tags are read, IndiceAuditoria and CantidadIVAs,
				// each under its own version check. At version 0 neither is read.
				if (currentProtocolVersion >= 1)
					ret.setIndiceAuditoria(Int32.Parse(CommandData.getAnswerTagValue("IndiceAuditoria")));
				if (currentProtocolVersion >= 1)
					ret.setCantidadIVAs(Int32.Parse(CommandData.getAnswerTagValue("CantidadIVAs")));
			} catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }

			return ret;
		}

		public void ImprimirOtrosTributos(TiposTributos Codigo, string Descripcion, double BaseImponible, double Importe)
		{
			try {
				// Sends a line for another tribute with code, description, taxable base and
				// amount. Both amounts use the invariant culture, so 1234.5 goes out as "1234.5".
				// No answer tag is read.
				CommandData.beginCommand("ImprimirOtrosTributos");
				CommandData.addCommandField("Codigo", fromTiposTributosToString(Codigo));
				CommandData.addCommandField("Descripcion", Descripcion);
				CommandData.addCommandField("BaseImponible", Convert.ToString(BaseImponible, System.Globalization.CultureInfo.InvariantCulture));
				CommandData.addCommandField("Importe", Convert.ToString(Importe, System.Globalization.CultureInfo.InvariantCulture));
				CommandData.endCommand();

				sendCommand();
			} catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }
		}

		public void ImprimirConceptoRecibo(string Descripcion)
		{
			try
			{
				// Sends one description line and reads nothing back.
				CommandData.beginCommand("ImprimirConceptoRecibo");
				CommandData.addCommandField("Descripcion", Descripcion);
				CommandData.endCommand();

				sendCommand();
			} catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }
		}


		/// <summary>
		/// Returns the running totals of the open document. double.Parse also uses the invariant
		/// culture, so the answer's decimal separator does not depend on the machine's settings.
		/// </summary>
		public RespuestaConsultarSubtotal ConsultarSubtotal(ImpresionSubtotal Impresion, ModosDeDisplay ModoDisplay)
		{
			RespuestaConsultarSubtotal ret = null;
			try
			{
				CommandData.beginCommand("ConsultarSubtotal");
				CommandData.addCommandField("Impresion", fromImpresionSubtotalToString(Impresion));
				CommandData.addCommandField("ModoDisplay", fromModosDeDisplayToString(ModoDisplay));
				CommandData.endCommand();

				sendCommand();

				ret = new RespuestaConsultarSubtotal();
				// Seven totals are always parsed, and CantidadItems is parsed as a double, so a
				// fractional count is kept. A missing or non-numeric tag makes double.Parse throw
				// an exception that passes the DalralorException catch unchanged.
				ret.setCantidadItems(double.Parse(CommandData.getAnswerTagValue("CantidadItems"), System.Globalization.CultureInfo.InvariantCulture));
				ret.setSubtotal(double.Parse(CommandData.getAnswerTagValue("Subtotal"), System.Globalization.CultureInfo.InvariantCulture));
				ret.setMontoIVA(double.Parse(CommandData.getAnswerTagValue("MontoIVA"), System.Globalization.CultureInfo.InvariantCulture));
				ret.setMontoPagado(double.Parse(CommandData.getAnswerTagValue("MontoPagado"), System.Globalization.CultureInfo.InvariantCulture));
				ret.setMontoOtrosTributos(double.Parse(CommandData.getAnswerTagValue("MontoOtrosTributos"), System.Globalization.CultureInfo.InvariantCulture));
				ret.setMontoImpInternos(double.Parse(CommandData.getAnswerTagValue("MontoImpInternos"), System.Globalization.CultureInfo.InvariantCulture));
				ret.setMontoBase(double.Parse(CommandData.getAnswerTagValue("MontoBase"), System.Globalization.CultureInfo.InvariantCulture));
				// AjusteRedondeo exists in the answer only from protocol version 1, so at version
				// 0 it is not read.
				if (currentProtocolVersion >= 1)
					ret.setAjusteRedondeo(double.Parse(CommandData.getAnswerTagValue("AjusteRedondeo"), System.Globalization.CultureInfo.InvariantCulture));
			} catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }

			return ret;
		}


		public RespuestaImprimirPago ImprimirPago(
				string Descripcion,
				double Monto,
				ModosDePago Operacion,
				ModosDeDisplay ModoDisplay,
				string DescripcionAdicional,
				TiposPago CodigoFormaPago,
				int Cuotas,
				string Cupones,
				string Referencia)
		{
			RespuestaImprimirPago ret = null;

			try {
				// Sends a payment. Cuotas is written as plain digits, for example 3 as "3".
				CommandData.beginCommand("ImprimirPago");
				CommandData.addCommandField("Descripcion", Descripcion);
				CommandData.addCommandField("Monto", Convert.ToString(Monto, System.Globalization.CultureInfo.InvariantCulture));
				CommandData.addCommandField("Operacion", fromModosDePagoToString(Operacion));
				CommandData.addCommandField("ModoDisplay", fromModosDeDisplayToString(ModoDisplay));
				CommandData.addCommandField("DescripcionAdicional", DescripcionAdicional);
				CommandData.addCommandField("CodigoFormaPago", fromTiposPagoToString(CodigoFormaPago));
				CommandData.addCommandField("Cuotas", Convert.ToString(Cuotas));
				CommandData.addCommandField("Cupones", Cupones);

				// Referencia is added only from protocol version 1. At version 0 the argument is
				// dropped and the command carries one field fewer.
				if (currentProtocolVersion >= 1)
					CommandData.addCommandField("Referencia", Referencia);

				CommandData.endCommand();

				sendCommand();

				ret = new RespuestaImprimirPago();
				// Saldo is the only answer tag read, and it is parsed in the invariant culture, so
				// "12.50" becomes 12.5.
				ret.setSaldo(double.Parse(CommandData.getAnswerTagValue("Saldo"), System.Globalization.CultureInfo.InvariantCulture));
			} catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }

			return ret;
		}


		public RespuestaCerrarDocumento CerrarDocumento(int Copias, string DireccionEMail)
		{
			RespuestaCerrarDocumento ret = null;

			try
			{
				// Closes the open document and asks for Copias copies. DireccionEMail is passed
				// exactly as given.
				CommandData.beginCommand("CerrarDocumento");
				CommandData.addCommandField("Copias", Convert.ToString(Copias));
				CommandData.addCommandField("DireccionEMail", DireccionEMail);
				CommandData.endCommand();

				sendCommand();

				ret = new RespuestaCerrarDocumento();
				// NumeroComprobante and CantidadDePaginas are always read, and IndiceAuditoria
				// only from protocol version 1.
				ret.setNumeroComprobante(Int32.Parse(CommandData.getAnswerTagValue("NumeroComprobante")));
				ret.setCantidadDePaginas(Int32.Parse(CommandData.getAnswerTagValue("CantidadDePaginas")));
				if (currentProtocolVersion >= 1)
					ret.setIndiceAuditoria(Int32.Parse(CommandData.getAnswerTagValue("IndiceAuditoria")));
			} catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }

			return ret;
		}

		public RespuestaCerrarJornadaFiscal CerrarJornadaFiscal(TipoReporte Reporte)
		{
			RespuestaCerrarJornadaFiscal ret = null;

			try {
				// Closes the fiscal day with the requested report. The answer may carry an X
				// report or a Z report, and the fields parsed depend on which one it is.
				CommandData.beginCommand("CerrarJornadaFiscal");
				CommandData.addCommandField("Reporte", fromTipoReporteToString(Reporte));
				CommandData.endCommand();

                sendCommand();

                ret = new RespuestaCerrarJornadaFiscal();

                string Data = null;

                // The branches below test this answer value, not the Reporte argument. REPORTE_X
                // fills ret.X and REPORTE_Z fills ret.Z. Any other value returns ret with only the
                // report type set.
                ret.setReporte(fromStringToTipoReporte(CommandData.getAnswerTagValue("Reporte")));

                DateTime date;
                if (ret.getReporte() == TipoReporte.REPORTE_X)
                {
                    // The X report carries its start time as a six-digit HHmmss string;
                    // Int32.Parse and Substring throw on a shorter or non-numeric value, and these
                    // exceptions are not DalralorException, so they pass the catch below unchanged
                    // to the caller.
                    ret.X.setNumero(Int32.Parse(CommandData.getAnswerTagValue("Numero")));
                    // Fecha y hora inicio
                    Data = CommandData.getAnswerTagValue("FechaInicio");
                    // When FechaInicio does not match yyMMdd, TryParseExact sets date to
                    // DateTime.MinValue, and setFechaInicio receives that value.
                    DateTime.TryParseExact(Data, datePattern, null, System.Globalization.DateTimeStyles.None, out date);
                    ret.X.setFechaInicio(date);
                    Data = CommandData.getAnswerTagValue("HoraInicio");
                    int h = 0, m = 0, s = 0;
                    // Intentar obtenemos el formato HHmmss
                    h = Int32.Parse(Data.Substring(0, 2));
                    m = Int32.Parse(Data.Substring(2, 2));
                    s = Int32.Parse(Data.Substring(4, 2));
                    TimeSpan time = new TimeSpan(h, m, s);
                    ret.X.setHoraInicio(time);
                    // Fecha y hora cierre
                    Data = CommandData.getAnswerTagValue("FechaCierre");
                    // The closing date follows the same rule and is stored as DateTime.MinValue
                    // when it does not match yyMMdd.
                    DateTime.TryParseExact(Data, datePattern, null, System.Globalization.DateTimeStyles.None, out date);
                    ret.X.setFechaCierre(date);
                    Data = CommandData.getAnswerTagValue("HoraCierre");
                    // The closing time uses the same two-digit split as the start time.
                    h = Int32.Parse(Data.Substring(0, 2));
                    m = Int32.Parse(Data.Substring(2, 2));
                    s = Int32.Parse(Data.Substring(4, 2));
                    time = new TimeSpan(h, m, s);
                    ret.X.setHoraCierre(time);
                    // Amounts are parsed in the invariant culture and counts with Int32.Parse.
                    // Tags are parsed in the order read, so the first bad value stops the method
                    // with its own exception and no response is returned.
                    ret.X.setDF_Total(Double.Parse(CommandData.getAnswerTagValue("DF_Total"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.X.setDF_TotalIVA(Double.Parse(CommandData.getAnswerTagValue("DF_TotalIVA"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.X.setDF_TotalTributos(Double.Parse(CommandData.getAnswerTagValue("DF_TotalTributos"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.X.setDF_CantidadEmitidos(Int32.Parse(CommandData.getAnswerTagValue("DF_CantidadEmitidos")));
                    ret.X.setNC_Total(Double.Parse(CommandData.getAnswerTagValue("NC_Total"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.X.setNC_TotalIVA(Double.Parse(CommandData.getAnswerTagValue("NC_TotalIVA"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.X.setNC_TotalTributos(Double.Parse(CommandData.getAnswerTagValue("NC_TotalTributos"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.X.setNC_CantidadEmitidos(Int32.Parse(CommandData.getAnswerTagValue("NC_CantidadEmitidos")));
                    ret.X.setDNFH_CantidadEmitidos(Int32.Parse(CommandData.getAnswerTagValue("DNFH_CantidadEmitidos")));
                }

                if (ret.getReporte() == TipoReporte.REPORTE_Z)
                {
                    ret.Z.setNumero(Int32.Parse(CommandData.getAnswerTagValue("Numero")));
                    // The Z report carries only a date, with no time. A value that does not match
                    // yyMMdd is stored as DateTime.MinValue, as in the X branch.
                    Data = CommandData.getAnswerTagValue("Fecha");
                    DateTime.TryParseExact(Data, datePattern, null, System.Globalization.DateTimeStyles.None, out date);

                    ret.Z.setFecha(date);
                    // Besides the totals the X branch reads, this branch reads the gravado, no
                    // gravado and exento parts and the cancelled counts.
                    ret.Z.setDF_Total(Double.Parse(CommandData.getAnswerTagValue("DF_Total"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.Z.setDF_TotalGravado(Double.Parse(CommandData.getAnswerTagValue("DF_TotalGravado"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.Z.setDF_TotalNoGravado(Double.Parse(CommandData.getAnswerTagValue("DF_TotalNoGravado"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.Z.setDF_TotalExento(Double.Parse(CommandData.getAnswerTagValue("DF_TotalExento"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.Z.setDF_TotalIVA(Double.Parse(CommandData.getAnswerTagValue("DF_TotalIVA"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.Z.setDF_TotalTributos(Double.Parse(CommandData.getAnswerTagValue("DF_TotalTributos"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.Z.setDF_CantidadEmitidos(Int32.Parse(CommandData.getAnswerTagValue("DF_CantidadEmitidos")));
                    ret.Z.setDF_CantidadCancelados(Int32.Parse(CommandData.getAnswerTagValue("DF_CantidadCancelados")));
                    ret.Z.setNC_Total(Double.Parse(CommandData.getAnswerTagValue("NC_Total"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.Z.setNC_TotalGravado(Double.Parse(CommandData.getAnswerTagValue("NC_TotalGravado"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.Z.setNC_TotalNoGravado(Double.Parse(CommandData.getAnswerTagValue("NC_TotalNoGravado"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.Z.setNC_TotalExento(Double.Parse(CommandData.getAnswerTagValue("NC_TotalExento"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.Z.setNC_TotalIVA(Double.Parse(CommandData.getAnswerTagValue("NC_TotalIVA"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.Z.setNC_TotalTributos(Double.Parse(CommandData.getAnswerTagValue("NC_TotalTributos"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.Z.setNC_CantidadEmitidos(Int32.Parse(CommandData.getAnswerTagValue("NC_CantidadEmitidos")));
                    ret.Z.setNC_CantidadCancelados(Int32.Parse(CommandData.getAnswerTagValue("NC_CantidadCancelados")));
                    ret.Z.setDNFH_Total(Double.Parse(CommandData.getAnswerTagValue("DNFH_Total"), System.Globalization.CultureInfo.InvariantCulture));
                    ret.Z.setDNFH_CantidadEmitidos(Int32.Parse(CommandData.getAnswerTagValue("DNFH_CantidadEmitidos")));
                }

            }
            catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }

            return ret;
		}


        /*  AUDITORIA  */

        public void ReportarZetasPorFecha(DateTime FechaInicial, DateTime FechaFinal, TipoReporteAuditoria Reporte)
        {
            try
            {
                // Requests an audit report of Z closings between two dates, each written with
                // datePattern as six digits. The range and the report kind are sent as given, and
                // no answer tag is read.
                CommandData.beginCommand("ReportarZetasPorFecha");
                CommandData.addCommandField("FechaInicial", FechaInicial.ToString(datePattern));
                CommandData.addCommandField("FechaFinal", FechaFinal.ToString(datePattern));
                CommandData.addCommandField("Reporte", fromTipoReporteAuditoriaToString(Reporte));
                CommandData.endCommand();

                sendCommand();
            }
            catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }
        }

        public void ReportarZetasPorNumeroZeta(int ZetaInicial, int ZetaFinal, TipoReporteAuditoria Reporte)
        {
            try
            {
                // Requests the same audit report, selected by Z numbers. Both bounds are written
                // as plain decimal integers, for example 10 and 25 as "10" and "25", and nothing
                // is read back.
                CommandData.beginCommand("ReportarZetasPorNumeroZeta");
                CommandData.addCommandField("ZetaInicial", Convert.ToString(ZetaInicial));
                CommandData.addCommandField("ZetaFinal", Convert.ToString(ZetaFinal));
                CommandData.addCommandField("Reporte", fromTipoReporteAuditoriaToString(Reporte));
                CommandData.endCommand();

                sendCommand();
            }
            catch (DalralorException e) { 
                throw new DalralorException(e.getMessage()); 
            }
        }


    }
}
