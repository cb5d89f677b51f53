/*
 * Sends single commands to a fiscal printer and, for commands that answer with data, turns the
 * reply into a typed response object. Every method drives the shared CommandData builder in the
 * same order: beginCommand with the command name, addCommandField for each request field,
 * endCommand, sendCommand, and only then getAnswerTagValue or getBitField to read named tags from
 * the reply. Enum arguments leave through the matching from...ToString helper and enum answers
 * come back through a fromStringTo... helper. Numbers are formatted and parsed with the invariant
 * culture, and dates use the shared datePattern field. Many methods pin request fields the caller
 * cannot set to fixed values, and currentProtocolVersion decides which answer tags are read and,
 * in ImprimirPago, whether one request field is sent.
 */
using System;
using System.IO.Ports;
using solrorix.argentina.Dalralor_Funcs;
using System.Collections.Generic;
using System.Globalization;

namespace solrorix.argentina
{
    public partial class DalralorImpresoraFiscalRG3561
    {

        /// <summary>
        /// Sends a request with no fields and fills the response from three text tags, plus two
        /// integer counters from protocol version 2 on. respuesta is assigned before any tag is
        /// read and the handler always rethrows, so the method either returns a non-null object or
        /// throws; it never returns null.
        /// </summary>
        public RespuestaConsultarInformacionBloqueo ConsultarInformacionBloqueo ()
        {
            RespuestaConsultarInformacionBloqueo  respuesta = null;
            
            try
            {
                CommandData.beginCommand("ConsultarInformacionBloqueo");
                
                
                 // endCommand closes the request before it is sent. Every method here reads answer
                 // tags only after sendCommand has returned, never before.
                 CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaConsultarInformacionBloqueo();
                // These three tags are stored as the raw strings getAnswerTagValue returns, with
                // no parsing or conversion, so no format error can come from them.
                respuesta.setCodigoBloqueo(CommandData.getAnswerTagValue("CodigoBloqueo"));
                respuesta.setDescripcion(CommandData.getAnswerTagValue("Descripcion"));
                respuesta.setContexto(CommandData.getAnswerTagValue("Contexto"));
             
                // Both counters are read only when currentProtocolVersion is 2 or higher. On
                // version 0 or 1 the tags are never looked up, and those two fields keep whatever
                // the response constructor leaves in them.
                if (currentProtocolVersion >= 2)
                    respuesta.setBloqueosAnteriores(int.Parse(CommandData.getAnswerTagValue("BloqueosAnteriores")));
                if (currentProtocolVersion >= 2)
                    respuesta.setMaximaCantidadBloqueos(int.Parse(CommandData.getAnswerTagValue("MaximaCantidadBloqueos")));
            
            }
            catch (DalralorException e)
            {
                // The handler builds a new DalralorException from the message text alone. Callers
                // still get a DalralorException, but the stack trace and any inner exception of
                // the caught one are not passed on. Exceptions of any other type are not caught
                // here and reach the caller as they are.
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Sends a cashier number, a name and an operation, and reads nothing back. A normal return
        /// only means that sendCommand raised no DalralorException. ConsultarEstadoECR reads the
        /// same two tag names, NumeroCajero and NombreCajero, from its answer.
        /// </summary>
        public void OperacionCajero (int NumeroCajero, string NombreCajero, OperacionesCajero Operacion)
        {
            
            try
            {
                CommandData.beginCommand("OperacionCajero");
                
                
                
                    // The number is sent as its decimal string; for example 7 goes out as "7".
                    CommandData.addCommandField("NumeroCajero",System.Convert.ToString(NumeroCajero));
                
                
                // NombreCajero is passed on unchanged, with no length, empty or null check at this
                // level.
                CommandData.addCommandField("NombreCajero",NombreCajero);
                
 
                    // The operation goes out as whatever string fromOperacionesCajeroToString
                    // returns for the enum value.
                    CommandData.addCommandField("Operacion",fromOperacionesCajeroToString(Operacion));
                
             
                CommandData.endCommand();
                sendCommand();
            
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
            
        }
        /// <summary>
        /// Sends a request with no fields and reads back a cashier number and a cashier name. These
        /// are the same two tag names that OperacionCajero sends as request fields.
        /// </summary>
        public RespuestaConsultarEstadoECR ConsultarEstadoECR ()
        {
            RespuestaConsultarEstadoECR  respuesta = null;
            
            try
            {
                CommandData.beginCommand("ConsultarEstadoECR");
                
                
                 CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaConsultarEstadoECR();
                
                    // int.Parse throws FormatException on an empty or non-numeric tag value. That
                    // exception is not a DalralorException, so it escapes the catch below
                    // unchanged.
                    respuesta.setNumeroCajero(int.Parse(CommandData.getAnswerTagValue("NumeroCajero")));
                
                // The name is stored as the raw tag string, with no parsing.
                respuesta.setNombreCajero(CommandData.getAnswerTagValue("NombreCajero"));
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Sends two indexes and reads back fourteen answer fields: twelve amounts parsed as
        /// doubles with the invariant culture, CondicionIVA converted to its enum and
        /// ImpuestosInternosFijos converted to a yes/no value. IndiceAuditoria uses the same tag
        /// name as the value that ImprimirItem, AnularItem and CerrarDocumento read from their
        /// answers. No answer tag here depends on the protocol version.
        /// </summary>
        public RespuestaConsultarInformacionAritmetica ConsultarInformacionAritmetica (int IndiceAuditoria, int IndiceDiscriminacionIVA)
        {
            RespuestaConsultarInformacionAritmetica  respuesta = null;
            
            try
            {
                CommandData.beginCommand("ConsultarInformacionAritmetica");
                
                
                
                    // Both indexes are sent as plain decimal strings; for example 3 and 0 go out
                    // as "3" and "0".
                    CommandData.addCommandField("IndiceAuditoria",System.Convert.ToString(IndiceAuditoria));
                
                
                    CommandData.addCommandField("IndiceDiscriminacionIVA",System.Convert.ToString(IndiceDiscriminacionIVA));
                
                 CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaConsultarInformacionAritmetica();
                
                    // double.Parse uses the invariant culture, so a value sent with a dot
                    // separator parses the same under any thread culture.
                    respuesta.setCantidad(double.Parse(CommandData.getAnswerTagValue("Cantidad"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setPrecioUnitarioBase(double.Parse(CommandData.getAnswerTagValue("PrecioUnitarioBase"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setPrecioUnitarioTotal(double.Parse(CommandData.getAnswerTagValue("PrecioUnitarioTotal"), CultureInfo.InvariantCulture));
                
                
                    // The VAT condition comes back as a string and is mapped to CondicionesIVA by
                    // fromStringToCondicionesIVA.
                    respuesta.setCondicionIVA(fromStringToCondicionesIVA(CommandData.getAnswerTagValue("CondicionIVA")));
                
                
                    respuesta.setTasaIVA(double.Parse(CommandData.getAnswerTagValue("TasaIVA"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setMontoIVA(double.Parse(CommandData.getAnswerTagValue("MontoIVA"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setMontoImpuestosInternos(double.Parse(CommandData.getAnswerTagValue("MontoImpuestosInternos"), CultureInfo.InvariantCulture));
                
                
                    // This flag is mapped through fromStringToSiNo rather than parsed as a bool.
                    respuesta.setImpuestosInternosFijos(fromStringToSiNo(CommandData.getAnswerTagValue("ImpuestosInternosFijos")));
                
                
                    respuesta.setMontoBase(double.Parse(CommandData.getAnswerTagValue("MontoBase"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setMontoTotal(double.Parse(CommandData.getAnswerTagValue("MontoTotal"), CultureInfo.InvariantCulture));
                
                
                    // Each of the four ...Impreso amounts is read from its own tag, separately
                    // from the matching amount read above. The code does not compare the two
                    // values or derive one from the other.
                    respuesta.setMontoIVAImpreso(double.Parse(CommandData.getAnswerTagValue("MontoIVAImpreso"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setMontoImpuestosInternosImpreso(double.Parse(CommandData.getAnswerTagValue("MontoImpuestosInternosImpreso"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setMontoBaseImpreso(double.Parse(CommandData.getAnswerTagValue("MontoBaseImpreso"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setMontoTotalImpreso(double.Parse(CommandData.getAnswerTagValue("MontoTotalImpreso"), CultureInfo.InvariantCulture));
                
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Sends a request with no fields and returns a connection identifier, a date and a time.
        /// The date is parsed with datePattern and the time is cut by position from a six-character
        /// string.
        /// </summary>
        public RespuestaConsultarUltimaConexion ConsultarUltimaConexion ()
        {
            RespuestaConsultarUltimaConexion  respuesta = null;
            
            try
            {
                CommandData.beginCommand("ConsultarUltimaConexion");
                
                
                 CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaConsultarUltimaConexion();
                
                // CadenaAuxiliar holds each raw tag string before it is parsed, first the date and
                // then the time.
                string CadenaAuxiliar = null;
                

                

                respuesta.setIdentificadorConexion(CommandData.getAnswerTagValue("IdentificadorConexion"));
                CadenaAuxiliar = CommandData.getAnswerTagValue("Fecha");
                DateTime Fecha;

				// TryParseExact uses the current culture's format info because the provider is
				// null. If the tag does not match datePattern, Fecha is set to DateTime.MinValue,
				// which is January 1 of year 1. Nothing checks the return value, so a malformed or
				// empty date tag reaches setFecha as that value rather than raising an exception.
				DateTime.TryParseExact(CadenaAuxiliar, datePattern, null, DateTimeStyles.None, out Fecha);
				respuesta.setFecha(Fecha);
                
                CadenaAuxiliar = CommandData.getAnswerTagValue("Hora");
                int hours = 0;
                int minutes = 0;
                int seconds = 0;

                // The time is read as HHmmss at fixed positions. For example, "143005" gives hours
                // 14, minutes 30 and seconds 5, which makes the TimeSpan 14:30:05. A string
                // shorter than six characters makes Substring throw ArgumentOutOfRangeException,
                // which the DalralorException handler does not catch.
                hours = int.Parse(CadenaAuxiliar.Substring(0,2));
                minutes = int.Parse(CadenaAuxiliar.Substring(2,2));
                seconds = int.Parse(CadenaAuxiliar.Substring(4,2));

                // TimeSpan accepts values outside a clock day. For example, "250000" gives
                // 1.01:00:00 with no error, and no range check is made here.
                TimeSpan Time = new TimeSpan(hours, minutes, seconds);

               
                respuesta.setHora(Time);
			 
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Sends the index of the item to cancel. From protocol version 1 on, the index in the
        /// answer is copied into the response.
        /// </summary>
        public RespuestaAnularItem AnularItem (int IndiceAuditoria)
        {
            RespuestaAnularItem  respuesta = null;
            
            try
            {
                CommandData.beginCommand("AnularItem");
                
                
                
                    CommandData.addCommandField("IndiceAuditoria",System.Convert.ToString(IndiceAuditoria));
                
                 CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaAnularItem();
                
                    // On protocol version 0 no answer tag is read, so the returned object carries
                    // nothing from the device.
                    if(currentProtocolVersion >= 1)
                    respuesta.setIndiceAuditoria(int.Parse(CommandData.getAnswerTagValue("IndiceAuditoria")));
                
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Sends a request with no fields and reads two counts, the number of VAT rates and the
        /// number of other taxes. Both are parsed with int.Parse and neither depends on the
        /// protocol version.
        /// </summary>
        public RespuestaConsultarCantidadIvasOtrosTributos ConsultarCantidadIvasOtrosTributos ()
        {
            RespuestaConsultarCantidadIvasOtrosTributos  respuesta = null;
            
            try
            {
                CommandData.beginCommand("ConsultarCantidadIvasOtrosTributos");
                
                
                 CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaConsultarCantidadIvasOtrosTributos();
                
                    respuesta.setCantidadAlicuotasIVA(int.Parse(CommandData.getAnswerTagValue("CantidadAlicuotasIVA")));
                
                
                    respuesta.setCantidadOtrosTributos(int.Parse(CommandData.getAnswerTagValue("CantidadOtrosTributos")));
                
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Sends the chosen hardware parameter and reads units plus three integer values. All four
        /// reads are gated on protocol version 2. On an older version the command is still sent and
        /// the returned object holds nothing from the answer.
        /// </summary>
        public RespuestaConsultarParametroHardware ConsultarParametroHardware (ParametrosHardware Parametro)
        {
            RespuestaConsultarParametroHardware  respuesta = null;
            
            try
            {
                CommandData.beginCommand("ConsultarParametroHardware");
                
                
                
                    // The parameter goes out as the string fromParametrosHardwareToString returns
                    // for it.
                    CommandData.addCommandField("Parametro",fromParametrosHardwareToString(Parametro));
                
                 CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaConsultarParametroHardware();
                
                    // The units come back as a string and are mapped by fromStringToUnidades.
                    // Actual, Acumulado and Referencia below are plain integers parsed with
                    // int.Parse.
                    if(currentProtocolVersion >= 2)
                    respuesta.setUnidades(fromStringToUnidades(CommandData.getAnswerTagValue("Unidades")));
                
                
                    if(currentProtocolVersion >= 2)
                    respuesta.setActual(int.Parse(CommandData.getAnswerTagValue("Actual")));
                
                
                    if(currentProtocolVersion >= 2)
                    respuesta.setAcumulado(int.Parse(CommandData.getAnswerTagValue("Acumulado")));
                
                
                    if(currentProtocolVersion >= 2)
                    respuesta.setReferencia(int.Parse(CommandData.getAnswerTagValue("Referencia")));
                
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Sends a request with no fields and reads a name, a start date and time, an end date and
        /// time, and two yes/no flags. Every read is gated on protocol version 2, so on older
        /// versions the command is sent but the response is returned with nothing set from the
        /// answer.
        /// </summary>
        public RespuestaConsultarVigenciaCertificados ConsultarVigenciaCertificados ()
        {
            RespuestaConsultarVigenciaCertificados  respuesta = null;
            
            try
            {
                CommandData.beginCommand("ConsultarVigenciaCertificados");
                
                
                 CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaConsultarVigenciaCertificados();
                
                // A single CadenaAuxiliar is reused for all four date and time tags. Each block
                // assigns it before it is parsed, so no value carries over from one block to the
                // next.
                string CadenaAuxiliar = null;

                
                    
                        if(currentProtocolVersion >= 2)
                        respuesta.setNombre(CommandData.getAnswerTagValue("Nombre"));
                    
                

                
                    
                        if(currentProtocolVersion >= 2)
                        {
							// An unparseable FechaDesde becomes DateTime.MinValue, just as with
							// the date in ConsultarUltimaConexion.
							CadenaAuxiliar = CommandData.getAnswerTagValue("FechaDesde");
						    DateTime FechaDesde;

						    DateTime.TryParseExact(CadenaAuxiliar, datePattern, null, DateTimeStyles.None, out FechaDesde);
						    respuesta.setFechaDesde(FechaDesde);
                        }
                    
                
                    
                        if(currentProtocolVersion >= 2)
                        {
							// HoraDesde is cut by position as HHmmss. For example, "000000"
							// becomes TimeSpan.Zero, and a string under six characters throws
							// ArgumentOutOfRangeException.
							CadenaAuxiliar = CommandData.getAnswerTagValue("HoraDesde");
                			int hours = 0;
							int minutes = 0;
							int seconds = 0;

							hours = int.Parse(CadenaAuxiliar.Substring(0,2));
							minutes = int.Parse(CadenaAuxiliar.Substring(2,2));
							seconds = int.Parse(CadenaAuxiliar.Substring(4,2));
						    TimeSpan HoraDesde = new TimeSpan(hours, minutes, seconds);
							respuesta.setHoraDesde(HoraDesde);
                           
				        }
                    
                
                    
                        if(currentProtocolVersion >= 2)
                        {
							 // The end date follows the same rule as the start date, with
							 // DateTime.MinValue when parsing fails.
							 CadenaAuxiliar = CommandData.getAnswerTagValue("FechaHasta");
						    DateTime FechaHasta;

						    DateTime.TryParseExact(CadenaAuxiliar, datePattern, null, DateTimeStyles.None, out FechaHasta);
						    respuesta.setFechaHasta(FechaHasta);
                        }
                    
                
                    
                
                        if(currentProtocolVersion >= 2)
                        {
							// The end time uses its own hours, minutes and seconds locals. They
							// are scoped to this block, which is why the same names can be
							// declared again after the HoraDesde block.
							CadenaAuxiliar = CommandData.getAnswerTagValue("HoraHasta");
                			int hours = 0;
							int minutes = 0;
							int seconds = 0;

							hours = int.Parse(CadenaAuxiliar.Substring(0,2));
							minutes = int.Parse(CadenaAuxiliar.Substring(2,2));
							seconds = int.Parse(CadenaAuxiliar.Substring(4,2));
						    TimeSpan HoraHasta = new TimeSpan(hours, minutes, seconds);
							respuesta.setHoraHasta(HoraHasta);
                      
                        }
                    
                
                    
                        // CRTValido and CadenaAFIPValida are each mapped by fromStringToSiNo. Both
                        // are read only on protocol version 2 or higher.
                        if(currentProtocolVersion >= 2)
                        respuesta.setCRTValido(fromStringToSiNo(CommandData.getAnswerTagValue("CRTValido")));
						 
                    
                
                    
                        if(currentProtocolVersion >= 2)
                        respuesta.setCadenaAFIPValida(fromStringToSiNo(CommandData.getAnswerTagValue("CadenaAFIPValida")));
                    
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Sends a request with no fields and reads a set of authorization data: a code, a type, a
        /// point of sale, a validity date range, an authorized document number, three observation
        /// lines, three error lines and a URL. None of these reads depends on the protocol version.
        /// </summary>
        public RespuestaConsultarDatosFacturaElectronica ConsultarDatosFacturaElectronica ()
        {
            RespuestaConsultarDatosFacturaElectronica  respuesta = null;
            
            try
            {
                CommandData.beginCommand("ConsultarDatosFacturaElectronica");
                
                
                 CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaConsultarDatosFacturaElectronica();
                
                // CadenaAuxiliar is used only for the two validity dates, which need parsing
                // before they are stored.
                string CadenaAuxiliar = null;
                

                // The authorization code is stored as the raw string, so leading zeros or letters
                // are kept exactly as the device sent them.
                respuesta.setCodigoAutorizacion(CommandData.getAnswerTagValue("CodigoAutorizacion"));
                
                
                    respuesta.setTipoAutorizacion(fromStringToTiposAutorizacionFacturaElectronica(CommandData.getAnswerTagValue("TipoAutorizacion")));
                
                
                    // The point of sale is kept as a string, not parsed as a number, so its format
                    // is passed through unchanged.
                    respuesta.setPuntoVentaAutorizacion(CommandData.getAnswerTagValue("PuntoVentaAutorizacion"));
                

                CadenaAuxiliar = CommandData.getAnswerTagValue("VigenciaDesde");
                DateTime VigenciaDesde;

				// If VigenciaDesde does not match datePattern, it becomes DateTime.MinValue
				// instead of raising an exception, and the same holds for VigenciaHasta below.
				DateTime.TryParseExact(CadenaAuxiliar, datePattern, null, DateTimeStyles.None, out VigenciaDesde);
				respuesta.setVigenciaDesde(VigenciaDesde);
                

                CadenaAuxiliar = CommandData.getAnswerTagValue("VigenciaHasta");
                DateTime VigenciaHasta;

				DateTime.TryParseExact(CadenaAuxiliar, datePattern, null, DateTimeStyles.None, out VigenciaHasta);
				respuesta.setVigenciaHasta(VigenciaHasta);
                
                
                    // This is the only numeric tag in this answer. It is parsed with int.Parse, so
                    // a value above int.MaxValue throws OverflowException.
                    respuesta.setNumeroComprobanteAutorizado(int.Parse(CommandData.getAnswerTagValue("NumeroComprobanteAutorizado")));
                
                

                // The observations and the errors each come as three numbered tags. They are
                // stored one by one and never joined, so an empty line stays empty.
                respuesta.setObservaciones1(CommandData.getAnswerTagValue("Observaciones1"));
                

                respuesta.setObservaciones2(CommandData.getAnswerTagValue("Observaciones2"));
                

                respuesta.setObservaciones3(CommandData.getAnswerTagValue("Observaciones3"));
                

                respuesta.setErrores1(CommandData.getAnswerTagValue("Errores1"));
                

                respuesta.setErrores2(CommandData.getAnswerTagValue("Errores2"));
                

                respuesta.setErrores3(CommandData.getAnswerTagValue("Errores3"));
                

                respuesta.setURLComprobante(CommandData.getAnswerTagValue("URLComprobante"));
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Sends a request with no fields and reads an operating mode, three server status values
        /// and a free-text description. No read depends on the protocol version.
        /// </summary>
        public RespuestaConsultarEstadoFacturaElectronica ConsultarEstadoFacturaElectronica ()
        {
            RespuestaConsultarEstadoFacturaElectronica  respuesta = null;
            
            try
            {
                CommandData.beginCommand("ConsultarEstadoFacturaElectronica");
                
                
                 CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaConsultarEstadoFacturaElectronica();
                
                    // The mode string is mapped by fromStringToModosOperacionFacturaElectronica.
                    respuesta.setModo(fromStringToModosOperacionFacturaElectronica(CommandData.getAnswerTagValue("Modo")));
                
                
                    // ComunicacionServidorLocal, ComunicacionServidorAFIP and ServidorAFIPOperando
                    // all go through the same converter,
                    // fromStringToEstadoServidorFacturaElectronica, so they share one enum type.
                    respuesta.setComunicacionServidorLocal(fromStringToEstadoServidorFacturaElectronica(CommandData.getAnswerTagValue("ComunicacionServidorLocal")));
                
                
                    respuesta.setComunicacionServidorAFIP(fromStringToEstadoServidorFacturaElectronica(CommandData.getAnswerTagValue("ComunicacionServidorAFIP")));
                
                
                    respuesta.setServidorAFIPOperando(fromStringToEstadoServidorFacturaElectronica(CommandData.getAnswerTagValue("ServidorAFIPOperando")));
                

                respuesta.setDescripcionEstado(CommandData.getAnswerTagValue("DescripcionEstado"));
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Sends CodigoComprobante fixed to NO_DOCUMENTO, which the caller cannot change. It then
        /// reads seven status flags, the internal fiscal state, two document types and three
        /// counters.
        /// </summary>
        public RespuestaConsultarEstado ConsultarEstado ()
        {
            RespuestaConsultarEstado  respuesta = null;
            
            try
            {
                // The document type sent is pinned to NO_DOCUMENTO and is not a parameter.
                TiposComprobante CodigoComprobante = TiposComprobante.NO_DOCUMENTO; 
                CommandData.beginCommand("ConsultarEstado");
                
                
                
                    CommandData.addCommandField("CodigoComprobante",fromTiposComprobanteToString(CodigoComprobante));
                
                 CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaConsultarEstado();
                
                

                // getBitField reads one named flag inside the EstadoAuxiliar answer tag. Seven
                // flags are copied into respuesta.EstadoAuxiliar, so that member is written to
                // rather than replaced.
                respuesta.EstadoAuxiliar.setMemoriaAuditoriaLlena(CommandData.getBitField("EstadoAuxiliar", "MemoriaAuditoriaLlena"));
                

                respuesta.EstadoAuxiliar.setMemoriaAuditoriaCasiLlena(CommandData.getBitField("EstadoAuxiliar", "MemoriaAuditoriaCasiLlena"));
                

                respuesta.EstadoAuxiliar.setDatosClienteAlmacenados(CommandData.getBitField("EstadoAuxiliar", "DatosClienteAlmacenados"));
                

                respuesta.EstadoAuxiliar.setCodigoBarrasAlmacenado(CommandData.getBitField("EstadoAuxiliar", "CodigoBarrasAlmacenado"));
                

                respuesta.EstadoAuxiliar.setModoEntrenamiento(CommandData.getBitField("EstadoAuxiliar", "ModoEntrenamiento"));
                

                respuesta.EstadoAuxiliar.setUltimoComprobanteFueCancelado(CommandData.getBitField("EstadoAuxiliar", "UltimoComprobanteFueCancelado"));
                

                respuesta.EstadoAuxiliar.setCajeroActivo(CommandData.getBitField("EstadoAuxiliar", "CajeroActivo"));
                
                
                    // The internal state string is mapped by fromStringToEstadosFiscales.
                    respuesta.setEstadoInterno(fromStringToEstadosFiscales(CommandData.getAnswerTagValue("EstadoInterno")));
                
                
                    // ComprobanteEnCurso and CodigoComprobante both go through
                    // fromStringToTiposComprobante. CodigoComprobante is read back from the answer
                    // tag, not copied from the NO_DOCUMENTO value sent.
                    respuesta.setComprobanteEnCurso(fromStringToTiposComprobante(CommandData.getAnswerTagValue("ComprobanteEnCurso")));
                
                
                    respuesta.setCodigoComprobante(fromStringToTiposComprobante(CommandData.getAnswerTagValue("CodigoComprobante")));
                
                
                    // The counters are parsed as int. An empty tag throws FormatException, which
                    // escapes the DalralorException handler.
                    respuesta.setNumeroUltimoComprobante(int.Parse(CommandData.getAnswerTagValue("NumeroUltimoComprobante")));
                
                
                    // CantidadEmitidos and CantidadCancelados are two separate counters, and the
                    // code does not relate them to NumeroUltimoComprobante.
                    respuesta.setCantidadEmitidos(int.Parse(CommandData.getAnswerTagValue("CantidadEmitidos")));
                
                
                    respuesta.setCantidadCancelados(int.Parse(CommandData.getAnswerTagValue("CantidadCancelados")));
                
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Prints one line of fiscal text with a set of attributes. ModoDisplay is always
        /// DISPLAY_NO. No answer tags are read, so a normal return only means that no
        /// DalralorException was raised.
        /// </summary>
        public void ImprimirTextoFiscal (AtributosDeTexto Atributos, string Texto)
        {
            
            try
            {
                // The display mode is fixed to DISPLAY_NO, so the caller cannot make this text
                // appear on a display.
                ModosDeDisplay ModoDisplay = ModosDeDisplay.DISPLAY_NO;
                CommandData.beginCommand("ImprimirTextoFiscal");
                
                
                    // The attribute names are collected in a fixed order: BorradoTexto,
                    // DobleAncho, Centrado, Negrita. For example, with only DobleAncho and Negrita
                    // set, the list is ["DobleAncho", "Negrita"].
                    List<string> atributos = new List<string>();
                    
                        // Atributos must not be null. The first getter call would throw
                        // NullReferenceException outside the DalralorException handler.
                        if(Atributos.getBorradoTexto())
                        atributos.Add("BorradoTexto");
                    
                
                        if(Atributos.getDobleAncho())
                        atributos.Add("DobleAncho");
                    
                
                        if(Atributos.getCentrado())
                        atributos.Add("Centrado");
                    
                
                        if(Atributos.getNegrita())
                        atributos.Add("Negrita");
                    
                    // The whole list is sent as one field. When no attribute is set, the field is
                    // still added, with an empty list.
                    CommandData.addCommandField("Atributos",atributos);

                

                // Texto is passed on unchanged, with no length or null check at this level.
                CommandData.addCommandField("Texto",Texto);
                

                    CommandData.addCommandField("ModoDisplay",fromModosDeDisplayToString(ModoDisplay));
                
             
                CommandData.endCommand();
                sendCommand();
            
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
            
        }
        /// <summary>
        /// Prints a sale line from eleven caller values and adds three fixed ones: UnidadReferencia
        /// 1, an empty CodigoProducto and UnidadMedida UNIDAD. From protocol version 1 on, it
        /// returns the audit index the device assigns to the item.
        /// </summary>
        public RespuestaImprimirItem ImprimirItem (string Descripcion, double Cantidad, double PrecioUnitario, CondicionesIVA CondicionIVA, double AlicuotaIVA, ModosDeMonto OperacionMonto, ModosDeImpuestosInternos TipoImpuestoInterno, double MagnitudImpuestoInterno, ModosDeDisplay ModoDisplay, ModosDePrecio ModoBaseTotal, string CodigoInterno)
        {
            RespuestaImprimirItem  respuesta = null;
            
            try
            {
                // These three request fields are not parameters. Each call sends a reference unit
                // of 1, no product code and the UNIDAD unit of measure.
                int UnidadReferencia = 1; 
                string CodigoProducto = ""; 
                UnidadesMedida UnidadMedida = UnidadesMedida.UNIDAD; 
                CommandData.beginCommand("ImprimirItem");
                
                

                // The description is passed on unchanged. The numeric fields after it are
                // formatted with the invariant culture.
                CommandData.addCommandField("Descripcion",Descripcion);
                

                    // Convert.ToString(double) formats with the invariant culture, so 1.5 is
                    // sent as "1.5" under any thread culture.
                    CommandData.addCommandField("Cantidad",System.Convert.ToString(Cantidad, CultureInfo.InvariantCulture));
                
                
                    CommandData.addCommandField("PrecioUnitario",System.Convert.ToString(PrecioUnitario, CultureInfo.InvariantCulture));
                
                
                    // CondicionIVA, OperacionMonto, TipoImpuestoInterno, ModoDisplay,
                    // ModoBaseTotal and UnidadMedida each go out through their own from...ToString
                    // converter.
                    CommandData.addCommandField("CondicionIVA",fromCondicionesIVAToString(CondicionIVA));
                
                
                    CommandData.addCommandField("AlicuotaIVA",System.Convert.ToString(AlicuotaIVA, CultureInfo.InvariantCulture));
                
                
                    CommandData.addCommandField("OperacionMonto",fromModosDeMontoToString(OperacionMonto));
                
                
                    CommandData.addCommandField("TipoImpuestoInterno",fromModosDeImpuestosInternosToString(TipoImpuestoInterno));
                
                
                    CommandData.addCommandField("MagnitudImpuestoInterno",System.Convert.ToString(MagnitudImpuestoInterno, CultureInfo.InvariantCulture));
                
                
                    CommandData.addCommandField("ModoDisplay",fromModosDeDisplayToString(ModoDisplay));
                
                
                    CommandData.addCommandField("ModoBaseTotal",fromModosDePrecioToString(ModoBaseTotal));
                
                
                    // UnidadReferencia is an int, so it is sent as plain digits: "1".
                    CommandData.addCommandField("UnidadReferencia",System.Convert.ToString(UnidadReferencia));
                

                CommandData.addCommandField("CodigoProducto",CodigoProducto);
                 

                // CodigoInterno is the one string besides Descripcion that the caller supplies,
                // and it is passed on unchanged.
                CommandData.addCommandField("CodigoInterno",CodigoInterno);
                

                    CommandData.addCommandField("UnidadMedida",fromUnidadesMedidaToString(UnidadMedida));
                
             
                CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaImprimirItem();
                
                    // The returned IndiceAuditoria has the same tag name as the argument that
                    // AnularItem and ConsultarInformacionAritmetica send. On protocol version 0 it
                    // is not read.
                    if(currentProtocolVersion >= 1)
                    respuesta.setIndiceAuditoria(int.Parse(CommandData.getAnswerTagValue("IndiceAuditoria")));
                
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Asks for the current subtotal with printing and display both turned off. It reads seven
        /// amounts, plus a rounding adjustment from protocol version 1 on. All values are parsed as
        /// doubles with the invariant culture.
        /// </summary>
        public RespuestaConsultarSubtotal ConsultarSubtotal ()
        {
            RespuestaConsultarSubtotal  respuesta = null;
            
            try
            {
                // Impresion and ModoDisplay are fixed, so this query never prints a subtotal line
                // and never writes to a display.
                ImpresionSubtotal Impresion = ImpresionSubtotal.NO_IMPRIME_SUBTOTAL; 
                ModosDeDisplay ModoDisplay = ModosDeDisplay.DISPLAY_NO; 
                CommandData.beginCommand("ConsultarSubtotal");
                
                
                
                    CommandData.addCommandField("Impresion",fromImpresionSubtotalToString(Impresion));
                
                
                    CommandData.addCommandField("ModoDisplay",fromModosDeDisplayToString(ModoDisplay));
                
                 CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaConsultarSubtotal();
                
                    // CantidadItems is parsed as a double like the amounts, not as an int.
                    respuesta.setCantidadItems(double.Parse(CommandData.getAnswerTagValue("CantidadItems"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setSubtotal(double.Parse(CommandData.getAnswerTagValue("Subtotal"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setMontoIVA(double.Parse(CommandData.getAnswerTagValue("MontoIVA"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setMontoPagado(double.Parse(CommandData.getAnswerTagValue("MontoPagado"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setMontoOtrosTributos(double.Parse(CommandData.getAnswerTagValue("MontoOtrosTributos"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setMontoImpInternos(double.Parse(CommandData.getAnswerTagValue("MontoImpInternos"), CultureInfo.InvariantCulture));
                
                
                    respuesta.setMontoBase(double.Parse(CommandData.getAnswerTagValue("MontoBase"), CultureInfo.InvariantCulture));
                
                
                    // AjusteRedondeo is read only from protocol version 1 on. On version 0 that
                    // field is left as the response constructor sets it.
                    if(currentProtocolVersion >= 1)
                    respuesta.setAjusteRedondeo(double.Parse(CommandData.getAnswerTagValue("AjusteRedondeo"), CultureInfo.InvariantCulture));
                
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Records a payment from a caller-given description, amount and operation. Six other
        /// fields are fixed: no display, an empty extra description, cash as the payment form, zero
        /// instalments, and empty coupons and reference. The remaining balance is returned.
        /// </summary>
        public RespuestaImprimirPago ImprimirPago (string Descripcion, double Monto, ModosDePago Operacion)
        {
            RespuestaImprimirPago  respuesta = null;
            
            try
            {
                // These six values are pinned here. CodigoFormaPago is always EFECTIVO, whatever
                // the description says.
                ModosDeDisplay ModoDisplay = ModosDeDisplay.DISPLAY_NO; 
                string DescripcionAdicional = ""; 
                TiposPago CodigoFormaPago = TiposPago.EFECTIVO; 
                int Cuotas = 0; 
                string Cupones = ""; 
                string Referencia = ""; 
                CommandData.beginCommand("ImprimirPago");
                
                

                CommandData.addCommandField("Descripcion",Descripcion);
                

                    // For example, a Monto of 1234.5 is sent as "1234.5".
                    CommandData.addCommandField("Monto",System.Convert.ToString(Monto, CultureInfo.InvariantCulture));
                
                
                    CommandData.addCommandField("Operacion",fromModosDePagoToString(Operacion));
                
                
                    CommandData.addCommandField("ModoDisplay",fromModosDeDisplayToString(ModoDisplay));
                

                CommandData.addCommandField("DescripcionAdicional",DescripcionAdicional);
                 

                    CommandData.addCommandField("CodigoFormaPago",fromTiposPagoToString(CodigoFormaPago));
                
                
                    // Cuotas is 0 and is sent as "0".
                    CommandData.addCommandField("Cuotas",System.Convert.ToString(Cuotas));
                

                CommandData.addCommandField("Cupones",Cupones);
                 

                
                      // Referencia is added only from protocol version 1 on, so on version 0 the
                      // request carries one field fewer.
                      if(currentProtocolVersion >= 1)
                      CommandData.addCommandField("Referencia",Referencia);
                
             
                CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaImprimirPago();
                
                    // Saldo is the one answer tag read. It is parsed as a double with the
                    // invariant culture, with no protocol version check.
                    respuesta.setSaldo(double.Parse(CommandData.getAnswerTagValue("Saldo"), CultureInfo.InvariantCulture));
                
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Closes the open document with zero extra copies and an empty e-mail address. It returns
        /// the document number and page count, plus the audit index from protocol version 1 on.
        /// </summary>
        public RespuestaCerrarDocumento CerrarDocumento ()
        {
            RespuestaCerrarDocumento  respuesta = null;
            
            try
            {
                // Copias is 0 and DireccionEMail is empty. Neither is a parameter, so the caller
                // cannot request copies or an e-mail address here.
                int Copias = 0; 
                string DireccionEMail = ""; 
                CommandData.beginCommand("CerrarDocumento");
                
                
                
                    CommandData.addCommandField("Copias",System.Convert.ToString(Copias));
                

                CommandData.addCommandField("DireccionEMail",DireccionEMail);
                 CommandData.endCommand();
                sendCommand();
            
                respuesta = new RespuestaCerrarDocumento();
                
                    // NumeroComprobante and CantidadDePaginas are parsed with int.Parse on every
                    // protocol version.
                    respuesta.setNumeroComprobante(int.Parse(CommandData.getAnswerTagValue("NumeroComprobante")));
                
                
                    respuesta.setCantidadDePaginas(int.Parse(CommandData.getAnswerTagValue("CantidadDePaginas")));
                
                
                    // IndiceAuditoria is read only from protocol version 1 on, as in ImprimirItem
                    // and AnularItem.
                    if(currentProtocolVersion >= 1)
                    respuesta.setIndiceAuditoria(int.Parse(CommandData.getAnswerTagValue("IndiceAuditoria")));
                
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
           
           return respuesta;
        }
        /// <summary>
        /// Builds the same attribute list, text and fixed DISPLAY_NO fields as ImprimirTextoFiscal;
        /// only the command name differs. It has the same requirement that Atributos not be null.
        /// </summary>
        public void ImprimirTextoGenerico (AtributosDeTexto Atributos, string Texto)
        {
            
            try
            {
                ModosDeDisplay ModoDisplay = ModosDeDisplay.DISPLAY_NO;
                CommandData.beginCommand("ImprimirTextoGenerico");
                
                
                    List<string> atributos = new List<string>();
                    
                        // The attribute order and the empty-list case are the same as in
                        // ImprimirTextoFiscal. For example, only Centrado set gives ["Centrado"].
                        if(Atributos.getBorradoTexto())
                        atributos.Add("BorradoTexto");
                    
                
                        if(Atributos.getDobleAncho())
                        atributos.Add("DobleAncho");
                    
                
                        if(Atributos.getCentrado())
                        atributos.Add("Centrado");
                    
                
                        if(Atributos.getNegrita())
                        atributos.Add("Negrita");
                    
                    CommandData.addCommandField("Atributos",atributos);

                

                CommandData.addCommandField("Texto",Texto);
                

                    CommandData.addCommandField("ModoDisplay",fromModosDeDisplayToString(ModoDisplay));
                
             
                CommandData.endCommand();
                sendCommand();
            
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
            
        }
        /// <summary>
        /// Sends a logo operation and a logo number. Informacion is always an empty string and
        /// nothing is read back.
        /// </summary>
        public void CargarLogoAdicional (OperacionesCargaLogoUsuario Operacion, int NumeroLogo)
        {
            
            try
            {
                // Informacion is not a parameter. It is sent empty on every call.
                string Informacion = ""; 
                CommandData.beginCommand("CargarLogoAdicional");
                
                
                
                    CommandData.addCommandField("Operacion",fromOperacionesCargaLogoUsuarioToString(Operacion));
                

                
                      // The logo number is sent as plain digits. It is not checked against any
                      // range here.
                      CommandData.addCommandField("NumeroLogo",System.Convert.ToString(NumeroLogo));
                

                CommandData.addCommandField("Informacion",Informacion);
                
                 CommandData.endCommand();
                sendCommand();
            
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
            
        }
        /// <summary>
        /// Works like CargarLogoAdicional without a logo number. It sends the operation and an
        /// empty Informacion field.
        /// </summary>
        public void CargarLogoEmisor (OperacionesCargaLogoUsuario Operacion)
        {
            
            try
            {
                string Informacion = ""; 
                CommandData.beginCommand("CargarLogoEmisor");
                
                
                
                    CommandData.addCommandField("Operacion",fromOperacionesCargaLogoUsuarioToString(Operacion));
                

                CommandData.addCommandField("Informacion",Informacion);
                 CommandData.endCommand();
                sendCommand();
            
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
            
        }
        /// <summary>
        /// Loads customer data from a name, a document number and a VAT responsibility. Five
        /// further fields are fixed: document type TIPO_NINGUNO and empty address and
        /// additional-data lines.
        /// </summary>
        public void CargarDatosCliente (string RazonSocial, string NumeroDocumento, TiposDeResponsabilidadesCliente ResponsabilidadIVA)
        {
            
            try
            {
                // TipoDocumento is always TIPO_NINGUNO, even though a document number is sent next
                // to it.
                TiposDeDocumentoCliente TipoDocumento = TiposDeDocumentoCliente.TIPO_NINGUNO; 
                string Domicilio = ""; 
                string DatosAdicionales1 = ""; 
                string DatosAdicionales2 = ""; 
                string DatosAdicionales3 = ""; 
                CommandData.beginCommand("CargarDatosCliente");
                
                

                // RazonSocial and NumeroDocumento are passed on as given, with no trimming, length
                // or format check at this level.
                CommandData.addCommandField("RazonSocial",RazonSocial);
                

                CommandData.addCommandField("NumeroDocumento",NumeroDocumento);
                

                    CommandData.addCommandField("ResponsabilidadIVA",fromTiposDeResponsabilidadesClienteToString(ResponsabilidadIVA));
                
                
                    CommandData.addCommandField("TipoDocumento",fromTiposDeDocumentoClienteToString(TipoDocumento));
                

                CommandData.addCommandField("Domicilio",Domicilio);
                 

                CommandData.addCommandField("DatosAdicionales1",DatosAdicionales1);
                 

                CommandData.addCommandField("DatosAdicionales2",DatosAdicionales2);
                 

                CommandData.addCommandField("DatosAdicionales3",DatosAdicionales3);
                 CommandData.endCommand();
                sendCommand();
            
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
            
        }
        /// <summary>
        /// Sends an associated-document line in which only NumeroLinea comes from the caller. The
        /// document type, point of sale, number and date are all fixed.
        /// </summary>
        public void CargarDocumentoAsociado (int NumeroLinea)
        {
            
            try
            {
                // The fixed values are NO_DOCUMENTO, point of sale 0, number 0 and new DateTime(),
                // which is DateTime.MinValue, January 1 of year 1.
                TiposComprobante CodigoComprobante = TiposComprobante.NO_DOCUMENTO; 
                int NumeroPos = 0; 
                int NumeroComprobante = 0; 
                DateTime FechaComprobante = new DateTime(); 
                CommandData.beginCommand("CargarDocumentoAsociado");
                
                
                
                    CommandData.addCommandField("NumeroLinea",System.Convert.ToString(NumeroLinea));
                
                
                    CommandData.addCommandField("CodigoComprobante",fromTiposComprobanteToString(CodigoComprobante));
                
                
                      CommandData.addCommandField("NumeroPos",System.Convert.ToString(NumeroPos));
                

                
                      CommandData.addCommandField("NumeroComprobante",System.Convert.ToString(NumeroComprobante));
                

                // The fixed date is formatted with datePattern through DateTime.ToString(string),
                // which uses the current thread culture's date format info. Only the number fields
                // in this method are culture-neutral.
                CommandData.addCommandField("FechaComprobante",FechaComprobante.ToString(datePattern));
                 CommandData.endCommand();
                sendCommand();
            
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
            
        }
    }
}
