/*
 * Sends commands to a fiscal printer and reads its answers. The commands cover block-by-block
 * download of documents and logs, mail server setup and sending, the erasable Z number, and the
 * accumulated totals for a Z close or for working memory. Every method follows the same sequence
 * on the shared CommandData object: beginCommand, then addCommandField pairs, then endCommand and
 * sendCommand, and only after that getAnswerTagValue reads into a new response object. A
 * DalralorException from any step is replaced by a new one that carries only its message.
 * currentProtocolVersion decides whether the mail user and password fields are sent and read.
 */
using System;

namespace solrorix.argentina
{
	public partial class DalralorImpresoraFiscalRG3561
	{
		/// <summary>
		/// Asks for the first block of the documents numbered NumeroInicial to NumeroFinal of one
		/// comprobante type, with compression and single-XML options, and returns that block's
		/// identifier and content. The following blocks are fetched with
		/// ObtenerSiguienteBloqueDocumento.
		/// </summary>
		public RespuestaObtenerPrimerBloqueDocumento ObtenerPrimerBloqueDocumento(int NumeroInicial, int NumeroFinal, TiposComprobante CodigoComprobante, CompresionDeInformacion Zipea, XMLsPorBajada XMLUnico)
		{
			RespuestaObtenerPrimerBloqueDocumento rta = null;
			try
			{
				// The command name must be set before any field is added, and endCommand must
				// close it before sendCommand. The answer tags are only read after the send,
				// because getAnswerTagValue reads what the last sendCommand left in CommandData.
				CommandData.beginCommand("ObtenerPrimerBloqueDocumento");
				// Numbers go on the wire as decimal text, so 1 and 50 become "1" and "50".
				CommandData.addCommandField("NumeroInicial", Convert.ToString(NumeroInicial));
				CommandData.addCommandField("NumeroFinal", Convert.ToString(NumeroFinal));
				// The enum arguments are turned into the wire strings the command expects by the
				// from...ToString helpers of this class.
				CommandData.addCommandField("CodigoComprobante", fromTiposComprobanteToString(CodigoComprobante));
				CommandData.addCommandField("Zipea", fromCompresionDeInformacionToString(Zipea));
				CommandData.addCommandField("XMLUnico", fromXMLsPorBajadaToString(XMLUnico));
				CommandData.endCommand();
				sendCommand();
				rta = new RespuestaObtenerPrimerBloqueDocumento();
				// Registro is mapped to a block identifier, which the caller inspects to tell
				// which block arrived. Informacion is kept as the raw string from the answer, with
				// no decoding here.
				rta.setRegistro(fromStringToIdentificadorBloque(CommandData.getAnswerTagValue("Registro")));
				rta.setInformacion(CommandData.getAnswerTagValue("Informacion"));
			}
			catch (DalralorException e)
			{
				// Only the message survives into the new exception. Exceptions of other types,
				// such as a parse failure, are not caught and pass through unchanged.
				throw new DalralorException(e.getMessage());
			}
			// rta is assigned before any exception can skip this line, so a normal return never
			// gives null.
			return rta;
		}

		/// <summary>
		/// Fetches the next document block. The command carries no fields, so nothing in this call
		/// chooses the document or range. It continues from the request made by
		/// ObtenerPrimerBloqueDocumento, and the caller reads Registro to see which block came
		/// back.
		/// </summary>
		public RespuestaObtenerSiguienteBloqueDocumento ObtenerSiguienteBloqueDocumento()
		{
			RespuestaObtenerSiguienteBloqueDocumento rta = null;
			try
			{
				CommandData.beginCommand("ObtenerSiguienteBloqueDocumento");
				CommandData.endCommand();
				sendCommand();
				rta = new RespuestaObtenerSiguienteBloqueDocumento();
				rta.setRegistro(fromStringToIdentificadorBloque(CommandData.getAnswerTagValue("Registro")));
				rta.setInformacion(CommandData.getAnswerTagValue("Informacion"));
			}
			catch (DalralorException e)
			{
				throw new DalralorException(e.getMessage());
			}
			return rta;
		}

		/// <summary>
		/// Starts reading the log block by block. It sends no parameters and returns the first
		/// block's identifier and raw content in the same shape as the document download.
		/// </summary>
		public RespuestaObtenerPrimerBloqueLog ObtenerPrimerBloqueLog()
		{
			RespuestaObtenerPrimerBloqueLog rta = null;
			try
			{
				CommandData.beginCommand("ObtenerPrimerBloqueLog");
				CommandData.endCommand();
				sendCommand();
				rta = new RespuestaObtenerPrimerBloqueLog();
				rta.setRegistro(fromStringToIdentificadorBloque(CommandData.getAnswerTagValue("Registro")));
				rta.setInformacion(CommandData.getAnswerTagValue("Informacion"));
			}
			catch (DalralorException e)
			{
				throw new DalralorException(e.getMessage());
			}
			return rta;
		}

		/// <summary>
		/// Fetches the next log block after ObtenerPrimerBloqueLog. Like the document variant, it
		/// sends no fields and relies on the read already started.
		/// </summary>
		public RespuestaObtenerSiguienteBloqueLog ObtenerSiguienteBloqueLog()
		{
			RespuestaObtenerSiguienteBloqueLog rta = null;
			try
			{
				CommandData.beginCommand("ObtenerSiguienteBloqueLog");
				CommandData.endCommand();
				sendCommand();
				rta = new RespuestaObtenerSiguienteBloqueLog();
				rta.setRegistro(fromStringToIdentificadorBloque(CommandData.getAnswerTagValue("Registro")));
				rta.setInformacion(CommandData.getAnswerTagValue("Informacion"));
			}
			catch (DalralorException e)
			{
				throw new DalralorException(e.getMessage());
			}
			return rta;
		}

		/// <summary>
		/// Stores the mail server address, port and sender address in the device. It sends a user
		/// and password only when the protocol version allows them.
		/// </summary>
		public void ConfigurarServidorCorreo(string DireccionIP, int Puerto, string DireccionRemitente, string Usuario, string Clave)
		{
			try
			{
				CommandData.beginCommand("ConfigurarServidorCorreo");
				CommandData.addCommandField("DireccionIP", DireccionIP);
				// The port is sent as decimal text, for example 587 becomes "587".
				CommandData.addCommandField("Puerto", Convert.ToString(Puerto));
				CommandData.addCommandField("DireccionRemitente", DireccionRemitente);
				// With currentProtocolVersion 1, only DireccionIP, Puerto and DireccionRemitente
				// are sent, and the Usuario and Clave arguments are ignored without error. From
				// version 2 on, all five fields are sent.
				if (currentProtocolVersion >= 2)
				{
					CommandData.addCommandField("Usuario", Usuario);
				}
				if (currentProtocolVersion >= 2)
				{
					CommandData.addCommandField("Clave", Clave);
				}
				CommandData.endCommand();
				sendCommand();
			}
			catch (DalralorException e)
			{
				throw new DalralorException(e.getMessage());
			}
		}

		/// <summary>
		/// Reads the mail server settings back from the device. Usuario and Clave are read only
		/// from protocol version 2 on, mirroring ConfigurarServidorCorreo.
		/// </summary>
		public RespuestaConsultarConfiguracionServidorCorreo ConsultarConfiguracionServidorCorreo()
		{
			RespuestaConsultarConfiguracionServidorCorreo rta = null;
			try
			{
				CommandData.beginCommand("ConsultarConfiguracionServidorCorreo");
				CommandData.endCommand();
				sendCommand();
				rta = new RespuestaConsultarConfiguracionServidorCorreo();
				rta.setDireccionIP(CommandData.getAnswerTagValue("DireccionIP"));
				// Puerto is parsed with int.Parse, so an answer such as "587" gives 587, and an
				// empty or non-numeric value throws a FormatException that the handler below does
				// not catch.
				rta.setPuerto(int.Parse(CommandData.getAnswerTagValue("Puerto")));
				rta.setDireccionRemitente(CommandData.getAnswerTagValue("DireccionRemitente"));
				// Below version 2, setUsuario and setClave are never called, so those properties
				// keep whatever value the new response object starts with.
				if (currentProtocolVersion >= 2)
				{
					rta.setUsuario(CommandData.getAnswerTagValue("Usuario"));
				}
				if (currentProtocolVersion >= 2)
				{
					rta.setClave(CommandData.getAnswerTagValue("Clave"));
				}
			}
			catch (DalralorException e)
			{
				throw new DalralorException(e.getMessage());
			}
			return rta;
		}

		/// <summary>
		/// Asks the device to mail one stored document, identified by its comprobante type and
		/// number, to DireccionEMail. It returns nothing, so a failure is seen only as an exception
		/// from sendCommand.
		/// </summary>
		public void EnviarDocumentoCorreo(TiposComprobante CodigoComprobante, int NumeroComprobante, string DireccionEMail)
		{
			try
			{
				CommandData.beginCommand("EnviarDocumentoCorreo");
				CommandData.addCommandField("CodigoComprobante", fromTiposComprobanteToString(CodigoComprobante));
				// NumeroComprobante is sent as decimal text; the address string is sent exactly as
				// given.
				CommandData.addCommandField("NumeroComprobante", Convert.ToString(NumeroComprobante));
				CommandData.addCommandField("DireccionEMail", DireccionEMail);
				CommandData.endCommand();
				sendCommand();
			}
			catch (DalralorException e)
			{
				throw new DalralorException(e.getMessage());
			}
		}

		/// <summary>
		/// Sets the Z number to be marked as erasable. The value is sent as decimal text, so 42
		/// becomes "42".
		/// </summary>
		public void ConfigurarZetaBorrable(int NumeroZeta)
		{
			try
			{
				CommandData.beginCommand("ConfigurarZetaBorrable");
				CommandData.addCommandField("NumeroZeta", Convert.ToString(NumeroZeta));
				CommandData.endCommand();
				sendCommand();
			}
			catch (DalralorException e)
			{
				throw new DalralorException(e.getMessage());
			}
		}

		/// <summary>
		/// Reads back the erasable Z number from the device as an int.
		/// </summary>
		public RespuestaConsultarZetaBorrable ConsultarZetaBorrable()
		{
			RespuestaConsultarZetaBorrable rta = null;
			try
			{
				CommandData.beginCommand("ConsultarZetaBorrable");
				CommandData.endCommand();
				sendCommand();
				rta = new RespuestaConsultarZetaBorrable();
				// Parsed with int.Parse, so an empty or non-numeric answer throws outside the
				// DalralorException handler.
				rta.setNumeroZeta(int.Parse(CommandData.getAnswerTagValue("NumeroZeta")));
			}
			catch (DalralorException e)
			{
				throw new DalralorException(e.getMessage());
			}
			return rta;
		}

		/// <summary>
		/// Queries accumulated totals of a Z close. TipoReporte and NumeroZetaFecha select the
		/// close and CodigoComprobante the document type. The answer's Registro tag decides which
		/// of four sub-records is filled.
		/// </summary>
		public RespuestaConsultarAcumuladosCierreZeta ConsultarAcumuladosCierreZeta(TipoReporteZ TipoReporte, string NumeroZetaFecha, TiposComprobante CodigoComprobante)
		{
			RespuestaConsultarAcumuladosCierreZeta rta = null;
			try
			{
				CommandData.beginCommand("ConsultarAcumuladosCierreZeta");
				CommandData.addCommandField("TipoReporte", fromTipoReporteZToString(TipoReporte));
				// NumeroZetaFecha is a string sent as given, with no formatting or checking here,
				// so the caller must supply it in the form the device accepts for the chosen
				// TipoReporte.
				CommandData.addCommandField("NumeroZetaFecha", NumeroZetaFecha);
				CommandData.addCommandField("CodigoComprobante", fromTiposComprobanteToString(CodigoComprobante));
				CommandData.endCommand();
				sendCommand();
				rta = new RespuestaConsultarAcumuladosCierreZeta();
				// Registro must be read first, since the tags present in the answer depend on it.
				// The four checks below compare it with different constants, so for a given value
				// at most one sub-record is filled, and any other value leaves only Registro set.
				rta.setRegistro(fromStringToTiposDeRegistroInforme(CommandData.getAnswerTagValue("Registro")));
				// Detailed fiscal-document record. It reads the number range, cancellations and
				// totals, then ten VAT rate and amount pairs (AlicuotaIVA_n and MontoIVA_n, n = 1
				// to 10) and eleven tribute code and amount pairs. RegDF is used without being
				// created here, so the response object must already hold it.
				if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_DETALLADO_DF)
				{
					rta.RegDF.setCodigoComprobante(fromStringToTiposComprobante(CommandData.getAnswerTagValue("CodigoComprobante")));
					rta.RegDF.setNumeroInicial(int.Parse(CommandData.getAnswerTagValue("NumeroInicial")));
					rta.RegDF.setNumeroFinal(int.Parse(CommandData.getAnswerTagValue("NumeroFinal")));
					// Counts use int.Parse and amounts use Double.Parse; a missing or malformed
					// tag throws before the rest of the record is read.
					rta.RegDF.setCantidadCancelados(int.Parse(CommandData.getAnswerTagValue("CantidadCancelados")));
					// Double.Parse is given the invariant culture, so the printer's dot-decimal
					// answer parses the same under any thread culture.
					rta.RegDF.setTotal(Double.Parse(CommandData.getAnswerTagValue("Total"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setTotalExento(Double.Parse(CommandData.getAnswerTagValue("TotalExento"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setTotalNoGravado(Double.Parse(CommandData.getAnswerTagValue("TotalNoGravado"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setTotalGravado(Double.Parse(CommandData.getAnswerTagValue("TotalGravado"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setTotalIVA(Double.Parse(CommandData.getAnswerTagValue("TotalIVA"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setTotalTributos(Double.Parse(CommandData.getAnswerTagValue("TotalTributos"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_1(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_1"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_1(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_1"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_2(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_2"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_2(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_2"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_3(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_3"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_3(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_3"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_4(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_4"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_4(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_4"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_5(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_5"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_5(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_5"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_6(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_6"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_6(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_6"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_7(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_7"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_7(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_7"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_8(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_8"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_8(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_8"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_9(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_9"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_9(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_9"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_10(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_10"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_10(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_10"), System.Globalization.CultureInfo.InvariantCulture));
					// Tribute codes go through fromStringToTiposTributos into the enum, while
					// their amounts are parsed as invariant-culture doubles like the VAT fields.
					rta.RegDF.setCodigoTributo1(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo1")));
					rta.RegDF.setImporteTributo1(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo1"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo2(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo2")));
					rta.RegDF.setImporteTributo2(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo2"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo3(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo3")));
					rta.RegDF.setImporteTributo3(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo3"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo4(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo4")));
					rta.RegDF.setImporteTributo4(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo4"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo5(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo5")));
					rta.RegDF.setImporteTributo5(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo5"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo6(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo6")));
					rta.RegDF.setImporteTributo6(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo6"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo7(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo7")));
					rta.RegDF.setImporteTributo7(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo7"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo8(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo8")));
					rta.RegDF.setImporteTributo8(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo8"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo9(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo9")));
					rta.RegDF.setImporteTributo9(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo9"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo10(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo10")));
					rta.RegDF.setImporteTributo10(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo10"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo11(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo11")));
					rta.RegDF.setImporteTributo11(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo11"), System.Globalization.CultureInfo.InvariantCulture));
				}
				// Non-fiscal document record. It reads only the type, the number range and one
				// Total.
				if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH)
				{
					rta.RegDNFH.setCodigoComprobante(fromStringToTiposComprobante(CommandData.getAnswerTagValue("CodigoComprobante")));
					rta.RegDNFH.setNumeroInicial(int.Parse(CommandData.getAnswerTagValue("NumeroInicial")));
					rta.RegDNFH.setNumeroFinal(int.Parse(CommandData.getAnswerTagValue("NumeroFinal")));
					rta.RegDNFH.setTotal(Double.Parse(CommandData.getAnswerTagValue("Total"), System.Globalization.CultureInfo.InvariantCulture));
				}
				// This record variant reads type and range only. No Total is read, so nothing of
				// that kind is set on RegDNFH_NoAcum.
				if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH_NO_ACUM)
				{
					rta.RegDNFH_NoAcum.setCodigoComprobante(fromStringToTiposComprobante(CommandData.getAnswerTagValue("CodigoComprobante")));
					rta.RegDNFH_NoAcum.setNumeroInicial(int.Parse(CommandData.getAnswerTagValue("NumeroInicial")));
					rta.RegDNFH_NoAcum.setNumeroFinal(int.Parse(CommandData.getAnswerTagValue("NumeroFinal")));
				}
				// Global record. It reads issued and cancelled fiscal-document counts, the six
				// fiscal-document totals and one non-fiscal total, all as prefixed tag names (DF_,
				// DNFH_) rather than per-document fields.
				if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_GLOBAL)
				{
					rta.RegGlobal.setDF_CantidadCancelados(int.Parse(CommandData.getAnswerTagValue("DF_CantidadCancelados")));
					rta.RegGlobal.setDF_CantidadEmitidos(int.Parse(CommandData.getAnswerTagValue("DF_CantidadEmitidos")));
					rta.RegGlobal.setDF_Total(Double.Parse(CommandData.getAnswerTagValue("DF_Total"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegGlobal.setDF_TotalExento(Double.Parse(CommandData.getAnswerTagValue("DF_TotalExento"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegGlobal.setDF_TotalNoGravado(Double.Parse(CommandData.getAnswerTagValue("DF_TotalNoGravado"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegGlobal.setDF_TotalGravado(Double.Parse(CommandData.getAnswerTagValue("DF_TotalGravado"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegGlobal.setDF_TotalIVA(Double.Parse(CommandData.getAnswerTagValue("DF_TotalIVA"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegGlobal.setDF_TotalTributos(Double.Parse(CommandData.getAnswerTagValue("DF_TotalTributos"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegGlobal.setDNFH_Total(Double.Parse(CommandData.getAnswerTagValue("DNFH_Total"), System.Globalization.CultureInfo.InvariantCulture));
				}
			}
			catch (DalralorException e)
			{
				// As elsewhere in this class, the replacement exception keeps only the message
				// text.
				throw new DalralorException(e.getMessage());
			}
			// Returns the response with Registro and at most one filled sub-record. The
			// sub-records that do not match Registro are left as the response created them.
			return rta;
		}

		/// <summary>
		/// Queries accumulated totals held in working memory for one comprobante type. Unlike
		/// ConsultarAcumuladosCierreZeta, it sends no report type or Z selector. The answer is
		/// parsed with the same Registro-driven branches and the same tag names.
		/// </summary>
		public RespuestaConsultarAcumuladosMemoriaDeTrabajo ConsultarAcumuladosMemoriaDeTrabajo(TiposComprobante CodigoComprobante)
		{
			RespuestaConsultarAcumuladosMemoriaDeTrabajo rta = null;
			try
			{
				CommandData.beginCommand("ConsultarAcumuladosMemoriaDeTrabajo");
				// CodigoComprobante is the only field sent; it is converted with the same helper
				// used by the other commands.
				CommandData.addCommandField("CodigoComprobante", fromTiposComprobanteToString(CodigoComprobante));
				CommandData.endCommand();
				sendCommand();
				rta = new RespuestaConsultarAcumuladosMemoriaDeTrabajo();
				// The branch taken below depends on this value, so it has to be set before any
				// sub-record is read.
				rta.setRegistro(fromStringToTiposDeRegistroInforme(CommandData.getAnswerTagValue("Registro")));
				// Same detailed fiscal-document layout as in the Z close query: range,
				// cancellations, six totals, ten VAT rate and amount pairs and eleven tribute
				// pairs, each number parsed as soon as it is read.
				if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_DETALLADO_DF)
				{
					rta.RegDF.setCodigoComprobante(fromStringToTiposComprobante(CommandData.getAnswerTagValue("CodigoComprobante")));
					rta.RegDF.setNumeroInicial(int.Parse(CommandData.getAnswerTagValue("NumeroInicial")));
					rta.RegDF.setNumeroFinal(int.Parse(CommandData.getAnswerTagValue("NumeroFinal")));
					rta.RegDF.setCantidadCancelados(int.Parse(CommandData.getAnswerTagValue("CantidadCancelados")));
					// Double.Parse here also uses the invariant culture.
					rta.RegDF.setTotal(Double.Parse(CommandData.getAnswerTagValue("Total"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setTotalExento(Double.Parse(CommandData.getAnswerTagValue("TotalExento"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setTotalNoGravado(Double.Parse(CommandData.getAnswerTagValue("TotalNoGravado"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setTotalGravado(Double.Parse(CommandData.getAnswerTagValue("TotalGravado"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setTotalIVA(Double.Parse(CommandData.getAnswerTagValue("TotalIVA"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setTotalTributos(Double.Parse(CommandData.getAnswerTagValue("TotalTributos"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_1(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_1"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_1(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_1"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_2(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_2"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_2(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_2"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_3(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_3"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_3(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_3"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_4(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_4"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_4(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_4"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_5(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_5"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_5(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_5"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_6(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_6"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_6(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_6"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_7(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_7"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_7(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_7"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_8(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_8"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_8(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_8"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_9(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_9"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_9(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_9"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setAlicuotaIVA_10(Double.Parse(CommandData.getAnswerTagValue("AlicuotaIVA_10"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setMontoIVA_10(Double.Parse(CommandData.getAnswerTagValue("MontoIVA_10"), System.Globalization.CultureInfo.InvariantCulture));
					// Each tribute slot pairs an enum code with an invariant-culture amount, for
					// slots 1 through 11.
					rta.RegDF.setCodigoTributo1(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo1")));
					rta.RegDF.setImporteTributo1(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo1"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo2(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo2")));
					rta.RegDF.setImporteTributo2(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo2"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo3(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo3")));
					rta.RegDF.setImporteTributo3(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo3"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo4(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo4")));
					rta.RegDF.setImporteTributo4(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo4"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo5(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo5")));
					rta.RegDF.setImporteTributo5(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo5"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo6(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo6")));
					rta.RegDF.setImporteTributo6(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo6"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo7(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo7")));
					rta.RegDF.setImporteTributo7(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo7"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo8(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo8")));
					rta.RegDF.setImporteTributo8(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo8"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo9(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo9")));
					rta.RegDF.setImporteTributo9(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo9"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo10(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo10")));
					rta.RegDF.setImporteTributo10(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo10"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegDF.setCodigoTributo11(fromStringToTiposTributos(CommandData.getAnswerTagValue("CodigoTributo11")));
					rta.RegDF.setImporteTributo11(Double.Parse(CommandData.getAnswerTagValue("ImporteTributo11"), System.Globalization.CultureInfo.InvariantCulture));
				}
				// Non-fiscal record with type, range and a single invariant-culture Total.
				if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH)
				{
					rta.RegDNFH.setCodigoComprobante(fromStringToTiposComprobante(CommandData.getAnswerTagValue("CodigoComprobante")));
					rta.RegDNFH.setNumeroInicial(int.Parse(CommandData.getAnswerTagValue("NumeroInicial")));
					rta.RegDNFH.setNumeroFinal(int.Parse(CommandData.getAnswerTagValue("NumeroFinal")));
					rta.RegDNFH.setTotal(Double.Parse(CommandData.getAnswerTagValue("Total"), System.Globalization.CultureInfo.InvariantCulture));
				}
				// Range-only record with no total tag.
				if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH_NO_ACUM)
				{
					rta.RegDNFH_NoAcum.setCodigoComprobante(fromStringToTiposComprobante(CommandData.getAnswerTagValue("CodigoComprobante")));
					rta.RegDNFH_NoAcum.setNumeroInicial(int.Parse(CommandData.getAnswerTagValue("NumeroInicial")));
					rta.RegDNFH_NoAcum.setNumeroFinal(int.Parse(CommandData.getAnswerTagValue("NumeroFinal")));
				}
				// Global totals: two int counts followed by seven invariant-culture amounts.
				if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_GLOBAL)
				{
					rta.RegGlobal.setDF_CantidadCancelados(int.Parse(CommandData.getAnswerTagValue("DF_CantidadCancelados")));
					rta.RegGlobal.setDF_CantidadEmitidos(int.Parse(CommandData.getAnswerTagValue("DF_CantidadEmitidos")));
					rta.RegGlobal.setDF_Total(Double.Parse(CommandData.getAnswerTagValue("DF_Total"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegGlobal.setDF_TotalExento(Double.Parse(CommandData.getAnswerTagValue("DF_TotalExento"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegGlobal.setDF_TotalNoGravado(Double.Parse(CommandData.getAnswerTagValue("DF_TotalNoGravado"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegGlobal.setDF_TotalGravado(Double.Parse(CommandData.getAnswerTagValue("DF_TotalGravado"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegGlobal.setDF_TotalIVA(Double.Parse(CommandData.getAnswerTagValue("DF_TotalIVA"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegGlobal.setDF_TotalTributos(Double.Parse(CommandData.getAnswerTagValue("DF_TotalTributos"), System.Globalization.CultureInfo.InvariantCulture));
					rta.RegGlobal.setDNFH_Total(Double.Parse(CommandData.getAnswerTagValue("DNFH_Total"), System.Globalization.CultureInfo.InvariantCulture));
				}
			}
			catch (DalralorException e)
			{
				// Only DalralorException is wrapped; parse errors from the branches above leave
				// the method as they are.
				throw new DalralorException(e.getMessage());
			}
			// Reached only when every read for the chosen branch succeeded, so the result is never
			// a partly parsed record.
			return rta;
		}
	}
}
