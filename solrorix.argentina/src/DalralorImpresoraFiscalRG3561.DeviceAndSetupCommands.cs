/*
 * Wraps each fiscal-printer command of this group in a method that builds a request in the shared
 * CommandData object and sends it. beginCommand names the command, addCommandField appends its
 * fields in call order, endCommand closes the request and sendCommand transmits it. Query methods
 * then read the answer from the same CommandData through getAnswerTagValue or getBitField, and
 * turn the text into int, DateTime or enum values with the class's from/to helpers. Some fields
 * are sent or read only when currentProtocolVersion reaches 1 or 2. Every method catches
 * DalralorException and throws a new one carrying only the message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace solrorix.argentina
{
    /// <summary>
    /// Clase para manejar la interfase con el Impresor Fiscal de la Resolución General 3561/13
    /// </summary>
    public partial class DalralorImpresoraFiscalRG3561
    {
        #region Córdigos de RG 3561

        /// <summary>
        /// Comando ConsultarCapacidadZetas
        /// </summary>
        public RespuestaConsultarCapacidadZetas ConsultarCapacidadZetas()
        {
            // Assigned only after sendCommand returns. The catch below always throws, so a caller
            // never receives this initial null.
            RespuestaConsultarCapacidadZetas Respuesta = null;
            try
            {
                // The request has no fields, so nothing is added between beginCommand and
                // endCommand.
                this.CommandData.beginCommand("ConsultarCapacidadZetas");
                this.CommandData.endCommand();
                // Every answer tag below is read from CommandData after this call, so the reads
                // have to stay after it.
                this.sendCommand();
                // The response object is created only once the command has been sent, so it is
                // never built if sending throws.
                Respuesta = new RespuestaConsultarCapacidadZetas();
                // Holds the raw text of each of the three date tags in turn. Each assignment
                // replaces the previous text before it is parsed.
                string stringDate = null;
                // int.Parse throws FormatException or OverflowException on an empty, non-numeric
                // or out-of-range tag. Those are not DalralorException, so they pass through the
                // catch below unchanged.
                Respuesta.setCantidadDeZetasRemanentes(int.Parse(this.CommandData.getAnswerTagValue("CantidadDeZetasRemanentes")));
                // UltimaZeta, like CantidadDeZetasRemanentes, is read at every protocol version.
                // The two blocks that follow need version 1, and all the rest need version 2. For
                // example, at version 1 exactly four setters run, and the version-2 fields are not
                // set by this method.
                Respuesta.setUltimaZeta(int.Parse(this.CommandData.getAnswerTagValue("UltimaZeta")));
                // The version-1 and version-2 tags are read only when the printer's protocol level
                // includes them. At a lower level the lookup is skipped entirely, so the tag is
                // never requested.
                if (this.currentProtocolVersion >= 1)
                {
                    Respuesta.setUltimaZetaBajada(int.Parse(this.CommandData.getAnswerTagValue("UltimaZetaBajada")));
                }
                if (this.currentProtocolVersion >= 1)
                {
                    Respuesta.setUltimaZetaBorrable(int.Parse(this.CommandData.getAnswerTagValue("UltimaZetaBorrable")));
                }
                // One out variable shared by all three TryParseExact calls. Each call overwrites
                // it, including on failure.
                DateTime Fecha;
                if (this.currentProtocolVersion >= 2)
                {
                    stringDate = this.CommandData.getAnswerTagValue("FechaUltimaBajada");
                    // When the text does not match datePattern, TryParseExact returns false and
                    // sets Fecha to DateTime.MinValue, and that value is stored as the date. The
                    // null provider makes the current culture supply any culture-dependent parts
                    // of the pattern.
                    DateTime.TryParseExact(stringDate, this.datePattern, null, DateTimeStyles.None, out Fecha);
                    Respuesta.setFechaUltimaBajada(Fecha);
                }
                if (this.currentProtocolVersion >= 2)
                {
                    stringDate = this.CommandData.getAnswerTagValue("FechaUltimaZetaBajada");
                    // Reuses stringDate and Fecha from the previous date field. Both are fully
                    // replaced here, so no value from FechaUltimaBajada carries over.
                    DateTime.TryParseExact(stringDate, this.datePattern, null, DateTimeStyles.None, out Fecha);
                    Respuesta.setFechaUltimaZetaBajada(Fecha);
                }
                if (this.currentProtocolVersion >= 2)
                {
                    // int.Parse with its default style accepts surrounding whitespace and a
                    // leading sign, so " 12" and "-1" both parse. Digit grouping such as "1,000"
                    // does not parse.
                    Respuesta.setDigestosGrabados(int.Parse(this.CommandData.getAnswerTagValue("DigestosGrabados")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setDigestosDisponibles(int.Parse(this.CommandData.getAnswerTagValue("DigestosDisponibles")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    // A third date read the same way as the two before it. An unmatched text again
                    // leaves DateTime.MinValue in the response.
                    stringDate = this.CommandData.getAnswerTagValue("FechaJornadaActual");
                    DateTime.TryParseExact(stringDate, this.datePattern, null, DateTimeStyles.None, out Fecha);
                    Respuesta.setFechaJornadaActual(Fecha);
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setUmbralMemoriaFiscalLlena(int.Parse(this.CommandData.getAnswerTagValue("UmbralMemoriaFiscalLlena")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setUmbralMemoriaFiscalCasiLlena(int.Parse(this.CommandData.getAnswerTagValue("UmbralMemoriaFiscalCasiLlena")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setPrimeraZetaEnMemoriaAuditoria(int.Parse(this.CommandData.getAnswerTagValue("PrimeraZetaEnMemoriaAuditoria")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setUltimaZetaEnMemoriaAuditoria(int.Parse(this.CommandData.getAnswerTagValue("UltimaZetaEnMemoriaAuditoria")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    // The capacity and free-space tags in this part are plain counts parsed one by
                    // one. Each tag is independent, so a missing or bad one stops the method at
                    // that point, and no later field is read.
                    Respuesta.setAlmacenamientoTotalMemoriaAuditoria(int.Parse(this.CommandData.getAnswerTagValue("AlmacenamientoTotalMemoriaAuditoria")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setAlmacenamientoLibreMemoriaAuditoria(int.Parse(this.CommandData.getAnswerTagValue("AlmacenamientoLibreMemoriaAuditoria")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setUmbralMemoriaAuditoriaLlena(int.Parse(this.CommandData.getAnswerTagValue("UmbralMemoriaAuditoriaLlena")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setUmbralMemoriaAuditoriaCasiLlena(int.Parse(this.CommandData.getAnswerTagValue("UmbralMemoriaAuditoriaCasiLlena")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    // This is the one version-2 field mapped through an enum helper rather than
                    // int.Parse or TryParseExact. The tag text is converted by
                    // fromStringToEstadosAlmacenamientoSecundario.
                    Respuesta.setAlmacenamientoSecundario(this.fromStringToEstadosAlmacenamientoSecundario(this.CommandData.getAnswerTagValue("AlmacenamientoSecundario")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setBajasAnteriores(int.Parse(this.CommandData.getAnswerTagValue("BajasAnteriores")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    // The byte counters from here on are parsed into int. Each stays bound to the
                    // same parsing rules described above.
                    Respuesta.setBytesMemoriaDinamicaUsada(int.Parse(this.CommandData.getAnswerTagValue("BytesMemoriaDinamicaUsada")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setBytesMemoriaDinamicaLibre(int.Parse(this.CommandData.getAnswerTagValue("BytesMemoriaDinamicaLibre")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setBytesAlmacenamientoPrincipal(int.Parse(this.CommandData.getAnswerTagValue("BytesAlmacenamientoPrincipal")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setBytesAlmacenamientoPrincipalLibre(int.Parse(this.CommandData.getAnswerTagValue("BytesAlmacenamientoPrincipalLibre")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setBytesAlmacenamientoSecundario(int.Parse(this.CommandData.getAnswerTagValue("BytesAlmacenamientoSecundario")));
                }
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setBytesAlmacenamientoSecundarioLibre(int.Parse(this.CommandData.getAnswerTagValue("BytesAlmacenamientoSecundarioLibre")));
                }
            }
            catch (DalralorException Ex)
            {
                // Only DalralorException is handled. The replacement exception carries just the
                // message text, so the caller sees neither the original exception object nor its
                // stack trace.
                throw new DalralorException(Ex.getMessage());
            }
            // Reached only when every read and parse above has succeeded, so the returned object
            // is never null.
            return Respuesta;
        }

        /// <summary>
        /// Comando ImprimirTextoGenerico
        /// </summary>
        public void ImprimirTextoGenerico(Dalralor_Funcs.AtributosDeTexto Atributos, string Texto, ModosDeDisplay ModoDisplay)
        {
            try
            {
                this.CommandData.beginCommand("ImprimirTextoGenerico");
                // Built fresh on each call. Each set flag adds its name, in the fixed order
                // BorradoTexto, DobleAncho, Centrado, Negrita. For example, with DobleAncho and
                // Negrita set the list is ["DobleAncho", "Negrita"]. With no flag set, an empty
                // list is still sent as the Atributos field.
                List<string> ListaAtributos = new List<string>();
                if (Atributos.getBorradoTexto())
                {
                    ListaAtributos.Add("BorradoTexto");
                }
                if (Atributos.getDobleAncho())
                {
                    ListaAtributos.Add("DobleAncho");
                }
                if (Atributos.getCentrado())
                {
                    ListaAtributos.Add("Centrado");
                }
                if (Atributos.getNegrita())
                {
                    ListaAtributos.Add("Negrita");
                }
                // Uses the list form of addCommandField, so all chosen attribute names travel in a
                // single Atributos field.
                this.CommandData.addCommandField("Atributos", ListaAtributos);
                this.CommandData.addCommandField("Texto", Texto);
                // Fields go out in the order Atributos, Texto, ModoDisplay. The display mode enum
                // becomes text through fromModosDeDisplayToString.
                this.CommandData.addCommandField("ModoDisplay", this.fromModosDeDisplayToString(ModoDisplay));
                // endCommand closes the field list, so every addCommandField call comes before it
                // and sendCommand comes after it.
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando ImprimirTextoPruebaPerifericos
        /// </summary>
        public void ImprimirTextoPruebaPerifericos(Dalralor_Funcs.AtributosDeTexto Atributos, string Texto)
        {
            try
            {
                // Uses the same attribute-to-name mapping as ImprimirTextoGenerico. No ModoDisplay
                // field is sent, so only Atributos and Texto follow the command name.
                this.CommandData.beginCommand("ImprimirTextoPruebaPerifericos");
                List<string> ListaAtributos = new List<string>();
                if (Atributos.getBorradoTexto())
                {
                    ListaAtributos.Add("BorradoTexto");
                }
                if (Atributos.getDobleAncho())
                {
                    ListaAtributos.Add("DobleAncho");
                }
                if (Atributos.getCentrado())
                {
                    ListaAtributos.Add("Centrado");
                }
                if (Atributos.getNegrita())
                {
                    ListaAtributos.Add("Negrita");
                }
                this.CommandData.addCommandField("Atributos", ListaAtributos);
                this.CommandData.addCommandField("Texto", Texto);
                // Same close-then-send order as the other commands. Nothing is read back from the
                // answer.
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando ConsultarDatosInicializacion
        /// </summary>
        public RespuestaConsultarDatosInicializacion ConsultarDatosInicializacion()
        {
            RespuestaConsultarDatosInicializacion Respuesta = null;
            try
            {
                this.CommandData.beginCommand("ConsultarDatosInicializacion");
                this.CommandData.endCommand();
                this.sendCommand();
                Respuesta = new RespuestaConsultarDatosInicializacion();
                string stringDate = null;
                // CUIT, RazonSocial and Registro are stored as the raw tag text, with no parsing
                // or trimming.
                Respuesta.setCUIT(this.CommandData.getAnswerTagValue("CUIT"));
                Respuesta.setRazonSocial(this.CommandData.getAnswerTagValue("RazonSocial"));
                Respuesta.setRegistro(this.CommandData.getAnswerTagValue("Registro"));
                // NumeroPos is the only integer in this answer. A non-numeric tag makes int.Parse
                // throw, and that exception is not a DalralorException, so it is not rewrapped.
                Respuesta.setNumeroPos(int.Parse(this.CommandData.getAnswerTagValue("NumeroPos")));
                stringDate = this.CommandData.getAnswerTagValue("FechaInicioActividades");
                DateTime Fecha;
                // An unmatched text leaves Fecha at DateTime.MinValue, and that value is stored as
                // the start date.
                DateTime.TryParseExact(stringDate, this.datePattern, null, DateTimeStyles.None, out Fecha);
                Respuesta.setFechaInicioActividades(Fecha);
                Respuesta.setIngBrutos(this.CommandData.getAnswerTagValue("IngBrutos"));
                // The answer text is mapped back to an enum by
                // fromStringToTiposDeResponsabilidadesImpresor. This is the reverse of the
                // converter CambiarCategoriaIVA uses when sending.
                Respuesta.setResponsabilidadIVA(this.fromStringToTiposDeResponsabilidadesImpresor(this.CommandData.getAnswerTagValue("ResponsabilidadIVA")));
                // The second start-date tag is read only from protocol version 1. Fecha is reused
                // and overwritten by this parse.
                if (this.currentProtocolVersion >= 1)
                {
                    stringDate = this.CommandData.getAnswerTagValue("FechaInicioActividadesCompleta");
                    DateTime.TryParseExact(stringDate, this.datePattern, null, DateTimeStyles.None, out Fecha);
                    Respuesta.setFechaInicioActividadesCompleta(Fecha);
                }
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
            return Respuesta;
        }

        /// <summary>
        /// Comando CargarLogoAdicional
        /// </summary>
        public void CargarLogoAdicional(OperacionesCargaLogoUsuario Operacion, int NumeroLogo, string Informacion)
        {
            try
            {
                this.CommandData.beginCommand("CargarLogoAdicional");
                // Fields are sent in the order Operacion, NumeroLogo, Informacion. Only Operacion
                // is converted, through fromOperacionesCargaLogoUsuarioToString. Informacion goes
                // out exactly as passed.
                this.CommandData.addCommandField("Operacion", this.fromOperacionesCargaLogoUsuarioToString(Operacion));
                // Convert.ToString on an int gives its decimal text in the current culture. For
                // example, 3 becomes "3".
                this.CommandData.addCommandField("NumeroLogo", Convert.ToString(NumeroLogo));
                this.CommandData.addCommandField("Informacion", Informacion);
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando EliminarLogoAdicional
        /// </summary>
        public void EliminarLogoAdicional(int NumeroLogo)
        {
            try
            {
                this.CommandData.beginCommand("EliminarLogoAdicional");
                // Only the logo number is sent, and it is not range-checked before sending.
                this.CommandData.addCommandField("NumeroLogo", Convert.ToString(NumeroLogo));
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando CambiarLogoUsuario
        /// </summary>
        public void CambiarLogoUsuario(int NumeroLogo)
        {
            try
            {
                this.CommandData.beginCommand("CambiarLogoUsuario");
                // Sends the same single NumeroLogo field as EliminarLogoAdicional. The two
                // requests differ only in the command name.
                this.CommandData.addCommandField("NumeroLogo", Convert.ToString(NumeroLogo));
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando CrearCodigoQR
        /// </summary>
        public void CrearCodigoQR(string Informacion)
        {
            try
            {
                this.CommandData.beginCommand("CrearCodigoQR");
                // Informacion is forwarded unchanged, with no length or content check before
                // sending.
                this.CommandData.addCommandField("Informacion", Informacion);
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando EliminarCodigoQR
        /// </summary>
        public void EliminarCodigoQR()
        {
            try
            {
                // A bare request, consisting only of the command name.
                this.CommandData.beginCommand("EliminarCodigoQR");
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando CargarLogoEmisor
        /// </summary>
        public void CargarLogoEmisor(OperacionesCargaLogoUsuario Operacion, string Informacion)
        {
            try
            {
                this.CommandData.beginCommand("CargarLogoEmisor");
                // Converts Operacion the same way as CargarLogoAdicional, but sends no NumeroLogo
                // field.
                this.CommandData.addCommandField("Operacion", this.fromOperacionesCargaLogoUsuarioToString(Operacion));
                this.CommandData.addCommandField("Informacion", Informacion);
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando EliminarLogoEmisor
        /// </summary>
        public void EliminarLogoEmisor()
        {
            try
            {
                // Another bare request with no fields and no answer read.
                this.CommandData.beginCommand("EliminarLogoEmisor");
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando CargarDatosCliente
        /// </summary>
        public void CargarDatosCliente(string RazonSocial, string NumeroDocumento, TiposDeResponsabilidadesCliente ResponsabilidadIVA, TiposDeDocumentoCliente TipoDocumento, string Domicilio, string DatosAdicionales1, string DatosAdicionales2, string DatosAdicionales3)
        {
            try
            {
                // Sends eight fields in parameter order. ResponsabilidadIVA and TipoDocumento are
                // turned into text by their converters. The string arguments, including the three
                // DatosAdicionales lines, go out as given.
                this.CommandData.beginCommand("CargarDatosCliente");
                this.CommandData.addCommandField("RazonSocial", RazonSocial);
                this.CommandData.addCommandField("NumeroDocumento", NumeroDocumento);
                this.CommandData.addCommandField("ResponsabilidadIVA", this.fromTiposDeResponsabilidadesClienteToString(ResponsabilidadIVA));
                this.CommandData.addCommandField("TipoDocumento", this.fromTiposDeDocumentoClienteToString(TipoDocumento));
                this.CommandData.addCommandField("Domicilio", Domicilio);
                this.CommandData.addCommandField("DatosAdicionales1", DatosAdicionales1);
                this.CommandData.addCommandField("DatosAdicionales2", DatosAdicionales2);
                this.CommandData.addCommandField("DatosAdicionales3", DatosAdicionales3);
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando CargarDocumentoAsociado
        /// </summary>
        public void CargarDocumentoAsociado(int NumeroLinea, TiposComprobante CodigoComprobante, int NumeroPos, int NumeroComprobante, DateTime FechaComprobante)
        {
            try
            {
                this.CommandData.beginCommand("CargarDocumentoAsociado");
                // ConsultarDocumentoAsociado sends the same NumeroLinea field and reads back the
                // same four values written here: CodigoComprobante, NumeroPos, NumeroComprobante
                // and FechaComprobante.
                this.CommandData.addCommandField("NumeroLinea", Convert.ToString(NumeroLinea));
                this.CommandData.addCommandField("CodigoComprobante", this.fromTiposComprobanteToString(CodigoComprobante));
                this.CommandData.addCommandField("NumeroPos", Convert.ToString(NumeroPos));
                this.CommandData.addCommandField("NumeroComprobante", Convert.ToString(NumeroComprobante));
                // Formatted with datePattern, the same pattern ConsultarDocumentoAsociado uses to
                // parse FechaComprobante. A date sent here and read there therefore passes through
                // one format.
                this.CommandData.addCommandField("FechaComprobante", FechaComprobante.ToString(this.datePattern));
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando ConsultarDocumentoAsociado
        /// </summary>
        public RespuestaConsultarDocumentoAsociado ConsultarDocumentoAsociado(int NumeroLinea)
        {
            RespuestaConsultarDocumentoAsociado Respuesta = null;
            try
            {
                this.CommandData.beginCommand("ConsultarDocumentoAsociado");
                // NumeroLinea is the only request field. The answer is read after sendCommand, in
                // the order shown.
                this.CommandData.addCommandField("NumeroLinea", Convert.ToString(NumeroLinea));
                this.CommandData.endCommand();
                this.sendCommand();
                Respuesta = new RespuestaConsultarDocumentoAsociado();
                string stringDate = null;
                // The comprobante code comes back as text and is mapped to TiposComprobante by
                // fromStringToTiposComprobante. This mirrors the converter used when loading the
                // document.
                Respuesta.setCodigoComprobante(this.fromStringToTiposComprobante(this.CommandData.getAnswerTagValue("CodigoComprobante")));
                Respuesta.setNumeroPos(int.Parse(this.CommandData.getAnswerTagValue("NumeroPos")));
                Respuesta.setNumeroComprobante(int.Parse(this.CommandData.getAnswerTagValue("NumeroComprobante")));
                stringDate = this.CommandData.getAnswerTagValue("FechaComprobante");
                DateTime Fecha;
                // An unmatched date text results in DateTime.MinValue being stored.
                DateTime.TryParseExact(stringDate, this.datePattern, null, DateTimeStyles.None, out Fecha);
                Respuesta.setFechaComprobante(Fecha);
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
            return Respuesta;
        }

        /// <summary>
        /// Comando ConfigurarZona
        /// </summary>
        public void ConfigurarZona(int NumeroLinea, Dalralor_Funcs.AtributosDeTexto Atributos, string Descripcion, TiposDeEstacion Estacion, ZonasDeLineasDeUsuario IdentificadorZona)
        {
            try
            {
                this.CommandData.beginCommand("ConfigurarZona");
                // NumeroLinea is added first, ahead of the attribute list, and the field order
                // follows these calls.
                this.CommandData.addCommandField("NumeroLinea", Convert.ToString(NumeroLinea));
                // Uses the same four-flag mapping and fixed order as ImprimirTextoGenerico.
                List<string> ListaAtributos = new List<string>();
                if (Atributos.getBorradoTexto())
                {
                    ListaAtributos.Add("BorradoTexto");
                }
                if (Atributos.getDobleAncho())
                {
                    ListaAtributos.Add("DobleAncho");
                }
                if (Atributos.getCentrado())
                {
                    ListaAtributos.Add("Centrado");
                }
                if (Atributos.getNegrita())
                {
                    ListaAtributos.Add("Negrita");
                }
                this.CommandData.addCommandField("Atributos", ListaAtributos);
                this.CommandData.addCommandField("Descripcion", Descripcion);
                // Estacion and IdentificadorZona use the same converters as ConsultarZona, so both
                // commands address a zone with identical field values.
                this.CommandData.addCommandField("Estacion", this.fromTiposDeEstacionToString(Estacion));
                this.CommandData.addCommandField("IdentificadorZona", this.fromZonasDeLineasDeUsuarioToString(IdentificadorZona));
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando ConsultarZona
        /// </summary>
        public RespuestaConsultarZona ConsultarZona(int NumeroLinea, TiposDeEstacion Estacion, ZonasDeLineasDeUsuario IdentificadorZona)
        {
            RespuestaConsultarZona Respuesta = null;
            try
            {
                this.CommandData.beginCommand("ConsultarZona");
                // Sends the same three addressing fields as ConfigurarZona, in the same order.
                this.CommandData.addCommandField("NumeroLinea", Convert.ToString(NumeroLinea));
                this.CommandData.addCommandField("Estacion", this.fromTiposDeEstacionToString(Estacion));
                this.CommandData.addCommandField("IdentificadorZona", this.fromZonasDeLineasDeUsuarioToString(IdentificadorZona));
                this.CommandData.endCommand();
                this.sendCommand();
                Respuesta = new RespuestaConsultarZona();
                // Attributes come back as named bits inside the Atributos tag and are read one
                // name at a time with getBitField. They match the names ConfigurarZona sends.
                // Respuesta.Atributos is used directly, so the response object must already hold
                // it when constructed.
                Respuesta.Atributos.setBorradoTexto(this.CommandData.getBitField("Atributos", "BorradoTexto"));
                Respuesta.Atributos.setDobleAncho(this.CommandData.getBitField("Atributos", "DobleAncho"));
                Respuesta.Atributos.setCentrado(this.CommandData.getBitField("Atributos", "Centrado"));
                Respuesta.Atributos.setNegrita(this.CommandData.getBitField("Atributos", "Negrita"));
                // Descripcion is stored as raw text.
                Respuesta.setDescripcion(this.CommandData.getAnswerTagValue("Descripcion"));
                // MaximaCantidadLineas is read only from protocol version 2.
                if (this.currentProtocolVersion >= 2)
                {
                    Respuesta.setMaximaCantidadLineas(int.Parse(this.CommandData.getAnswerTagValue("MaximaCantidadLineas")));
                }
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
            return Respuesta;
        }

        /// <summary>
        /// Comando CargarCodigoBarras
        /// </summary>
        public void CargarCodigoBarras(TiposDeCodigoDeBarras TipoCodigo, string Numero, ImpresionNumeroCodigoDeBarras ImprimeNumero, ImpresionCodigoDeBarras Almacena)
        {
            try
            {
                this.CommandData.beginCommand("CargarCodigoBarras");
                // Every field except Numero goes through an enum-to-text converter. Numero is sent
                // as the caller's string, so leading zeros survive.
                this.CommandData.addCommandField("TipoCodigo", this.fromTiposDeCodigoDeBarrasToString(TipoCodigo));
                this.CommandData.addCommandField("Numero", Numero);
                this.CommandData.addCommandField("ImprimeNumero", this.fromImpresionNumeroCodigoDeBarrasToString(ImprimeNumero));
                this.CommandData.addCommandField("Almacena", this.fromImpresionCodigoDeBarrasToString(Almacena));
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando ConfigurarFechaHora
        /// </summary>
        public void ConfigurarFechaHora(DateTime Fecha, TimeSpan Hora)
        {
            try
            {
                this.CommandData.beginCommand("ConfigurarFechaHora");
                // The date goes out in datePattern. The time travels in a separate field.
                this.CommandData.addCommandField("Fecha", Fecha.ToString(this.datePattern));
                // TimeSpan.ToString gives [-][d.]hh:mm:ss[.fffffff]. Removing the colons turns 9 h
                // 30 min 15 s into "093015", the six-digit shape ConsultarFechaHora splits back. A
                // span with days, a negative sign or fractional seconds yields a longer string.
                this.CommandData.addCommandField("Hora", Hora.ToString().Replace(":", ""));
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando ConsultarFechaHora
        /// </summary>
        public RespuestaConsultarFechaHora ConsultarFechaHora()
        {
            RespuestaConsultarFechaHora Respuesta = null;
            try
            {
                this.CommandData.beginCommand("ConsultarFechaHora");
                this.CommandData.endCommand();
                this.sendCommand();
                Respuesta = new RespuestaConsultarFechaHora();
                string stringDate = null;
                stringDate = this.CommandData.getAnswerTagValue("Fecha");
                DateTime Fecha;
                // An unmatched date text leaves DateTime.MinValue in the response.
                DateTime.TryParseExact(stringDate, this.datePattern, null, DateTimeStyles.None, out Fecha);
                Respuesta.setFecha(Fecha);
                stringDate = this.CommandData.getAnswerTagValue("Hora");
                // These start at zero, but all three are overwritten by the parses below.
                int Horas = 0;
                int Minutos = 0;
                int Segundos = 0;
                // Hora is expected to be exactly HHMMSS. For example, "093015" splits into 9, 30
                // and 15. A shorter or null string makes Substring throw, and that exception is
                // not caught by the DalralorException handler.
                Horas = int.Parse(stringDate.Substring(0, 2));
                Minutos = int.Parse(stringDate.Substring(2, 2));
                Segundos = int.Parse(stringDate.Substring(4, 2));
                // The three parts become a TimeSpan used as a time of day, mirroring the Hora
                // argument of ConfigurarFechaHora.
                TimeSpan Hora = new TimeSpan(Horas, Minutos, Segundos);
                Respuesta.setHora(Hora);
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
            return Respuesta;
        }

        /// <summary>
        /// Comando CambiarCategoriaIVA
        /// </summary>
        public void CambiarCategoriaIVA(TiposDeResponsabilidadesImpresor ResponsabilidadIVA)
        {
            try
            {
                this.CommandData.beginCommand("CambiarCategoriaIVA");
                // Uses fromTiposDeResponsabilidadesImpresorToString, the reverse of the converter
                // ConsultarDatosInicializacion applies to its ResponsabilidadIVA answer.
                this.CommandData.addCommandField("ResponsabilidadIVA", this.fromTiposDeResponsabilidadesImpresorToString(ResponsabilidadIVA));
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando CambiarInscripIIBB
        /// </summary>
        public void CambiarInscripIIBB(string IngBrutos)
        {
            try
            {
                this.CommandData.beginCommand("CambiarInscripIIBB");
                // IngBrutos is sent as text, the same form in which ConsultarDatosInicializacion
                // returns the tag of that name.
                this.CommandData.addCommandField("IngBrutos", IngBrutos);
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando CambiarFechaInicioActividades
        /// </summary>
        public void CambiarFechaInicioActividades(DateTime Fecha)
        {
            try
            {
                this.CommandData.beginCommand("CambiarFechaInicioActividades");
                // Formatted with the same datePattern used to parse FechaInicioActividades in
                // ConsultarDatosInicializacion.
                this.CommandData.addCommandField("Fecha", Fecha.ToString(this.datePattern));
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando ConsultarVersion
        /// </summary>
        public RespuestaConsultarVersion ConsultarVersion()
        {
            RespuestaConsultarVersion Respuesta = null;
            try
            {
                this.CommandData.beginCommand("ConsultarVersion");
                this.CommandData.endCommand();
                this.sendCommand();
                Respuesta = new RespuestaConsultarVersion();
                // Version, Marca, NombreProducto, VersionMotor and FechaFirmware are stored as raw
                // text. FechaFirmware in particular is not parsed with datePattern.
                Respuesta.setVersion(this.CommandData.getAnswerTagValue("Version"));
                Respuesta.setMarca(this.CommandData.getAnswerTagValue("Marca"));
                Respuesta.setNombreProducto(this.CommandData.getAnswerTagValue("NombreProducto"));
                Respuesta.setVersionMotor(this.CommandData.getAnswerTagValue("VersionMotor"));
                Respuesta.setFechaFirmware(this.CommandData.getAnswerTagValue("FechaFirmware"));
                // VersionProtocolo is the only parsed field. This method stores it in the response
                // and does not assign currentProtocolVersion itself.
                Respuesta.setVersionProtocolo(int.Parse(this.CommandData.getAnswerTagValue("VersionProtocolo")));
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
            return Respuesta;
        }

        /// <summary>
        /// Comando ConsultarUltimoError
        /// </summary>
        public RespuestaConsultarUltimoError ConsultarUltimoError()
        {
            RespuestaConsultarUltimoError Respuesta = null;
            try
            {
                this.CommandData.beginCommand("ConsultarUltimoError");
                this.CommandData.endCommand();
                this.sendCommand();
                Respuesta = new RespuestaConsultarUltimoError();
                // All five tags are stored as text, except NumeroParametro, which is parsed. A
                // non-numeric value there throws outside the DalralorException handler.
                Respuesta.setUltimoError(this.CommandData.getAnswerTagValue("UltimoError"));
                Respuesta.setNumeroParametro(int.Parse(this.CommandData.getAnswerTagValue("NumeroParametro")));
                Respuesta.setDescripcion(this.CommandData.getAnswerTagValue("Descripcion"));
                Respuesta.setContexto(this.CommandData.getAnswerTagValue("Contexto"));
                Respuesta.setNombreParametro(this.CommandData.getAnswerTagValue("NombreParametro"));
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
            return Respuesta;
        }

        /// <summary>
        /// Comando Cancelar
        /// </summary>
        public void Cancelar()
        {
            try
            {
                // A bare request with the same shape as EliminarCodigoQR. No answer is read.
                this.CommandData.beginCommand("Cancelar");
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando PedirReimpresion
        /// </summary>
        public RespuestaPedirReimpresion PedirReimpresion()
        {
            RespuestaPedirReimpresion Respuesta = null;
            try
            {
                this.CommandData.beginCommand("PedirReimpresion");
                this.CommandData.endCommand();
                this.sendCommand();
                // The answer has a single tag, read right after sending.
                Respuesta = new RespuestaPedirReimpresion();
                // NumeroDeCopia must be numeric; otherwise int.Parse throws outside the
                // DalralorException handler.
                Respuesta.setNumeroDeCopia(int.Parse(this.CommandData.getAnswerTagValue("NumeroDeCopia")));
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
            return Respuesta;
        }

        /// <summary>
        /// Comando AbrirCajonDinero
        /// </summary>
        public void AbrirCajonDinero()
        {
            try
            {
                // A bare request that only names the command.
                this.CommandData.beginCommand("AbrirCajonDinero");
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando AvanzarPapelEstacionTique
        /// </summary>
        public void AvanzarPapelEstacionTique(int CantidadDeLineas)
        {
            try
            {
                this.CommandData.beginCommand("AvanzarPapelEstacionTique");
                // CantidadDeLineas is sent as decimal text; for example, 5 becomes "5". A zero or
                // negative count is not filtered here. The three paper-feed methods differ only in
                // command name.
                this.CommandData.addCommandField("CantidadDeLineas", Convert.ToString(CantidadDeLineas));
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando AvanzarPapelEstacionAuditoria
        /// </summary>
        public void AvanzarPapelEstacionAuditoria(int CantidadDeLineas)
        {
            try
            {
                this.CommandData.beginCommand("AvanzarPapelEstacionAuditoria");
                // Same single-field request as the other paper-feed commands, using the other
                // command name.
                this.CommandData.addCommandField("CantidadDeLineas", Convert.ToString(CantidadDeLineas));
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando AvanzarPapelAmbasEstaciones
        /// </summary>
        public void AvanzarPapelAmbasEstaciones(int CantidadDeLineas)
        {
            try
            {
                this.CommandData.beginCommand("AvanzarPapelAmbasEstaciones");
                // Same count field again, sent under the third paper-feed command name.
                this.CommandData.addCommandField("CantidadDeLineas", Convert.ToString(CantidadDeLineas));
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando CambiarVelocidadPuerto
        /// </summary>
        public void CambiarVelocidadPuerto(Baudios Baudios)
        {
            try
            {
                this.CommandData.beginCommand("CambiarVelocidadPuerto");
                // Baudios is converted by fromBaudiosToString. The method only sends the request
                // and changes no connection setting on this side.
                this.CommandData.addCommandField("Baudios", this.fromBaudiosToString(Baudios));
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando ConsultarEstadoEspera
        /// </summary>
        public void ConsultarEstadoEspera()
        {
            try
            {
                // Returns nothing and reads no answer tags. The caller learns only whether sending
                // threw.
                this.CommandData.beginCommand("ConsultarEstadoEspera");
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando ConfigurarRed
        /// </summary>
        public void ConfigurarRed(string DireccionIP, string Mascara, string Gateway, SiNo DHCP)
        {
            try
            {
                this.CommandData.beginCommand("ConfigurarRed");
                this.CommandData.addCommandField("DireccionIP", DireccionIP);
                this.CommandData.addCommandField("Mascara", Mascara);
                this.CommandData.addCommandField("Gateway", Gateway);
                // Below protocol version 1 the DHCP argument is ignored, and the request holds
                // only DireccionIP, Mascara and Gateway.
                if (this.currentProtocolVersion >= 1)
                {
                    this.CommandData.addCommandField("DHCP", this.fromSiNoToString(DHCP));
                }
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
        }

        /// <summary>
        /// Comando ConsultarConfiguracionRed
        /// </summary>
        public RespuestaConsultarConfiguracionRed ConsultarConfiguracionRed()
        {
            RespuestaConsultarConfiguracionRed Respuesta = null;
            try
            {
                this.CommandData.beginCommand("ConsultarConfiguracionRed");
                this.CommandData.endCommand();
                this.sendCommand();
                Respuesta = new RespuestaConsultarConfiguracionRed();
                // The address, mask and gateway are stored as raw strings, with no IP parsing.
                Respuesta.setDireccionIP(this.CommandData.getAnswerTagValue("DireccionIP"));
                Respuesta.setMascara(this.CommandData.getAnswerTagValue("Mascara"));
                Respuesta.setGateway(this.CommandData.getAnswerTagValue("Gateway"));
                // Same version gate as ConfigurarRed, so DHCP is read back only when it could have
                // been sent.
                if (this.currentProtocolVersion >= 1)
                {
                    Respuesta.setDHCP(this.fromStringToSiNo(this.CommandData.getAnswerTagValue("DHCP")));
                }
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
            return Respuesta;
        }

        /// <summary>
        /// Comando ObtenerPrimerBloqueAuditoria
        /// </summary>
        public RespuestaObtenerPrimerBloqueAuditoria ObtenerPrimerBloqueAuditoria(string ZetaFechaInicial, string ZetaFechaFinal, TipoReporteZ TipoReporte, CompresionDeInformacion Zipea, XMLsPorBajada XMLUnico)
        {
            RespuestaObtenerPrimerBloqueAuditoria Respuesta = null;
            try
            {
                this.CommandData.beginCommand("ObtenerPrimerBloqueAuditoria");
                // ZetaFechaInicial and ZetaFechaFinal are strings sent unchanged, so the caller's
                // format is neither checked nor converted with datePattern.
                this.CommandData.addCommandField("ZetaFechaInicial", ZetaFechaInicial);
                this.CommandData.addCommandField("ZetaFechaFinal", ZetaFechaFinal);
                // The three options are converted to text by their own helpers. The fields go out
                // in the order shown after the range.
                this.CommandData.addCommandField("TipoReporte", this.fromTipoReporteZToString(TipoReporte));
                this.CommandData.addCommandField("Zipea", this.fromCompresionDeInformacionToString(Zipea));
                this.CommandData.addCommandField("XMLUnico", this.fromXMLsPorBajadaToString(XMLUnico));
                this.CommandData.endCommand();
                this.sendCommand();
                Respuesta = new RespuestaObtenerPrimerBloqueAuditoria();
                // The Registro answer is mapped by fromStringToIdentificadorBloque. Informacion is
                // kept as the raw block text.
                Respuesta.setRegistro(this.fromStringToIdentificadorBloque(this.CommandData.getAnswerTagValue("Registro")));
                Respuesta.setInformacion(this.CommandData.getAnswerTagValue("Informacion"));
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
            return Respuesta;
        }

        /// <summary>
        /// Comando ObtenerSiguienteBloqueAuditoria
        /// </summary>
        public RespuestaObtenerSiguienteBloqueAuditoria ObtenerSiguienteBloqueAuditoria()
        {
            RespuestaObtenerSiguienteBloqueAuditoria Respuesta = null;
            try
            {
                // Unlike ObtenerPrimerBloqueAuditoria, this sends no range or options. Its answer
                // carries the same Registro and Informacion pair, decoded the same way.
                this.CommandData.beginCommand("ObtenerSiguienteBloqueAuditoria");
                this.CommandData.endCommand();
                this.sendCommand();
                Respuesta = new RespuestaObtenerSiguienteBloqueAuditoria();
                // Uses the same conversion as the first-block method, so both results expose the
                // block identifier in one form.
                Respuesta.setRegistro(this.fromStringToIdentificadorBloque(this.CommandData.getAnswerTagValue("Registro")));
                Respuesta.setInformacion(this.CommandData.getAnswerTagValue("Informacion"));
            }
            catch (DalralorException Ex)
            {
                throw new DalralorException(Ex.getMessage());
            }
            return Respuesta;
        }

        #endregion Códigos de RG 3561
    }
}
