/*
 * Sends commands to a fiscal printer through the shared CommandData buffer and, for the query
 * methods, turns the answer tags into typed response objects. A method names its command, appends
 * fields in a fixed order, closes it and calls sendCommand. Several field values are set inside
 * the method rather than taken from the caller. The currentProtocolVersion field decides whether
 * some fields are sent and whether some answer tags are read, so one method can produce different
 * command shapes on different devices. Enum values cross the wire through the from...ToString and
 * fromStringTo... helpers, while numeric answers go through int.Parse and double.Parse.
 * DalralorException is rethrown as a new instance with the same message.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;

namespace solrorix.argentina
{
    public partial class DalralorImpresoraFiscalRG3561
    {
        /// <summary>
        /// Loads a barcode that is always sent with its digits printed and stored for later use.
        /// Only the code type and the number come from the caller.
        /// </summary>
        public void CargarCodigoBarras (TiposDeCodigoDeBarras TipoCodigo,
                                        String Numero)
        {
            // Every public command here follows the same order: beginCommand, then addCommandField
            // calls, then endCommand, then sendCommand. Answer tags are read only after
            // sendCommand returns, because they belong to that exchange.
            try
            {
                // These two values are locals, not parameters, so every call sends the same
                // print-number and store choices. They pass through the conversion helpers exactly
                // as a caller's value would.
                ImpresionNumeroCodigoDeBarras ImprimeNumero = ImpresionNumeroCodigoDeBarras.IMPRIME_NUMEROS_CODIGO;
                ImpresionCodigoDeBarras Almacena = ImpresionCodigoDeBarras.PROGRAMA_CODIGO;
                // beginCommand sits inside the try, so any DalralorException it raises is rebuilt
                // by the catch below, the same as one from sendCommand.
                CommandData.beginCommand ("CargarCodigoBarras");
                // Fields are added in the order the command carries them. Keep the order as it is
                // when adding or gating fields.
                CommandData.addCommandField ("TipoCodigo", fromTiposDeCodigoDeBarrasToString (TipoCodigo));
                // Numero is added exactly as the caller gave it. This method does no check of its
                // length, its digits or null before adding it.
                CommandData.addCommandField ("Numero", Numero);
                // The converted ImprimeNumero value comes third, after the caller's two values,
                // and the stored Almacena value comes last.
                CommandData.addCommandField ("ImprimeNumero", fromImpresionNumeroCodigoDeBarrasToString (ImprimeNumero));
                CommandData.addCommandField ("Almacena", fromImpresionCodigoDeBarrasToString (Almacena));
                // endCommand follows the last addCommandField and comes before sendCommand, which
                // is the order every method here uses. A field added after endCommand would fall
                // outside that pattern.
                CommandData.endCommand ();
                // No answer tag is read afterwards, so the method simply returns once sendCommand
                // comes back without throwing.
                sendCommand ();
            }
            catch (DalralorException e)
            {
                // Only DalralorException is caught and rebuilt, so callers get a new exception
                // carrying just the original message. Other exceptions pass through unchanged.
                throw new DalralorException (e.getMessage ());
            }
        }

        /// <summary>
        /// Sends the network settings command with the address, mask and gateway fields left empty
        /// and DHCP set to NO. Callers have no way to pass their own values.
        /// </summary>
        public void ConfigurarRed ()
        {
            // The try also covers the local setup and the conversion helper calls, so a
            // DalralorException from any of them is rebuilt by the catch.
            try
            {
                // These locals only feed addCommandField, and they hold the same values on every
                // call. Every call therefore sends identical address contents.
                String DireccionIP = "";
                String Mascara = "";
                String Gateway = "";
                SiNo DHCP = SiNo.NO;
                CommandData.beginCommand ("ConfigurarRed");
                // The three address fields are sent at every protocol version, in this order:
                // DireccionIP, Mascara, Gateway.
                CommandData.addCommandField ("DireccionIP", DireccionIP);
                CommandData.addCommandField ("Mascara", Mascara);
                CommandData.addCommandField ("Gateway", Gateway);
                // The DHCP field is only added for protocol version 1 and later, so older devices
                // get the three-field form of the command.
                if (currentProtocolVersion >= 1)
                {
                    // fromSiNoToString turns the SiNo value into the text the command carries. The
                    // exact text is set by that helper, not here.
                    CommandData.addCommandField ("DHCP", fromSiNoToString (DHCP));
                }
                // endCommand is reached on both paths. At version 0 the command has three fields,
                // and at version 1 or higher it has four, with DHCP last.
                CommandData.endCommand ();
                sendCommand ();
            }
            catch (DalralorException e)
            {
                // The new exception carries only the message, so the catch keeps the
                // DalralorException type for callers.
                throw new DalralorException (e.getMessage ());
            }
        }

        /// <summary>
        /// Sends the mail server settings with port 25 and empty address, sender, user and password
        /// fields.
        /// </summary>
        public void ConfigurarServidorCorreo ()
        {
            // The try covers every step up to sendCommand, so the command is never sent half-built
            // through this path. An exception leaves before sendCommand is called.
            try
            {
                String DireccionIP = "";
                // Puerto is the only field here with a non-empty fixed value, and it is sent at
                // every protocol version.
                int Puerto = 25;
                String DireccionRemitente = "";
                String Usuario = "";
                String Clave = "";
                CommandData.beginCommand ("ConfigurarServidorCorreo");
                // DireccionIP is the first field, so the printer receives the address before the
                // port.
                CommandData.addCommandField ("DireccionIP", DireccionIP);
                // The port goes out as text, so 25 becomes "25".
                CommandData.addCommandField ("Puerto", Convert.ToString (Puerto));
                // These three fields are always sent. At version 1 the command has three fields:
                // DireccionIP, Puerto and DireccionRemitente.
                CommandData.addCommandField ("DireccionRemitente", DireccionRemitente);
                // User and password are only added from protocol version 2. On version 1 and
                // below, the command ends after DireccionRemitente.
                if (currentProtocolVersion >= 2)
                {
                    // The two checks test the same condition, and Usuario is added before Clave.
                    // At version 2 or higher the command has five fields, with Usuario and Clave
                    // in the last two places.
                    CommandData.addCommandField ("Usuario", Usuario);
                }
                if (currentProtocolVersion >= 2)
                {
                    // Clave is added only when Usuario was also added, because both checks compare
                    // against 2.
                    CommandData.addCommandField ("Clave", Clave);
                }
                // endCommand closes either the three-field or the five-field form, depending on
                // the version checks above.
                CommandData.endCommand ();
                sendCommand ();
            }
            catch (DalralorException e)
            {
                // The catch covers the version checks too, but those only read a field and raise
                // nothing themselves.
                throw new DalralorException (e.getMessage ());
            }
        }

        /// <summary>
        /// Queries the totals of a Z closure. TipoReporte decides how the device reads
        /// NumeroZetaFecha, which is passed through unchanged. CodigoComprobante is always sent as
        /// NO_DOCUMENTO.
        /// </summary>
        public RespuestaConsultarAcumuladosCierreZeta ConsultarAcumuladosCierreZeta (TipoReporteZ TipoReporte,
                                                                                     String NumeroZetaFecha)
        {
            // resp is declared outside the try so that the return after the try/catch can use it.
            RespuestaConsultarAcumuladosCierreZeta resp = null;
            try
            {
                // This value is only the request field. The CodigoComprobante stored in a detailed
                // response is read back from the answer, so it comes from the device and not from
                // this local.
                TiposComprobante CodigoComprobante = TiposComprobante.NO_DOCUMENTO;
                CommandData.beginCommand ("ConsultarAcumuladosCierreZeta");
                // The report type goes first, so the printer gets it before NumeroZetaFecha, the
                // value it governs.
                CommandData.addCommandField ("TipoReporte", fromTipoReporteZToString (TipoReporte));
                // No format check is done here. A null or oddly shaped string reaches
                // addCommandField unchanged.
                CommandData.addCommandField ("NumeroZetaFecha", NumeroZetaFecha);
                CommandData.addCommandField ("CodigoComprobante", fromTiposComprobanteToString (CodigoComprobante));
                CommandData.endCommand ();
                // The Registro tag is read first because it decides which of the four sub-records
                // gets filled. The other three sub-records are left as the response object built
                // them.
                sendCommand ();
                // A new response object is built on each call, only after sendCommand returns. The
                // branches below call setters on RegDF, RegDNFH, RegDNFH_NoAcum and RegGlobal
                // directly, so they rely on the response object having those sub-records in place.
                resp = new RespuestaConsultarAcumuladosCierreZeta ();
                // If Registro matches none of the four known kinds, only Registro is set and the
                // response is returned without totals.
                resp.setRegistro (fromStringToTiposDeRegistroInforme (CommandData.getAnswerTagValue ("Registro")));
                // A detailed DF record carries ten rate/amount pairs and eleven tax code/amount
                // pairs. Every one of these tags is parsed, so each must be present and numeric in
                // the answer.
                if (resp.getRegistro () == TiposDeRegistroInforme.REGISTRO_DETALLADO_DF)
                {
                    // The answer's CodigoComprobante text is mapped back to TiposComprobante by
                    // fromStringToTiposComprobante. What an unknown text maps to is decided by
                    // that helper.
                    resp.RegDF.setCodigoComprobante (fromStringToTiposComprobante (CommandData.getAnswerTagValue ("CodigoComprobante")));
                    // int.Parse and double.Parse raise FormatException or OverflowException, not
                    // DalralorException. That means a malformed or missing answer value is not
                    // rewrapped by the catch below.
                    resp.RegDF.setNumeroInicial (int.Parse (CommandData.getAnswerTagValue ("NumeroInicial")));
                    // int.Parse is called without a culture, so it uses the current culture's
                    // number format, unlike the amount parses below. Leading zeros are accepted,
                    // so "0000123" becomes 123. If getAnswerTagValue returns null, int.Parse
                    // throws ArgumentNullException.
                    resp.RegDF.setNumeroFinal (int.Parse (CommandData.getAnswerTagValue ("NumeroFinal")));
                    // CantidadCancelados is read only for the detailed DF record. The DNFH records
                    // read just the start and end numbers.
                    resp.RegDF.setCantidadCancelados (int.Parse (CommandData.getAnswerTagValue ("CantidadCancelados")));
                    // The printer answers amounts with a dot, so they are read with the invariant
                    // culture: "121.50" is 121.5 whatever the thread culture.
                    resp.RegDF.setTotal (double.Parse (CommandData.getAnswerTagValue ("Total"), System.Globalization.CultureInfo.InvariantCulture));
                    // The five totals after Total follow the same pattern: one tag per setter,
                    // each parsed with the invariant culture.
                    resp.RegDF.setTotalExento (double.Parse (CommandData.getAnswerTagValue ("TotalExento"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setTotalNoGravado (double.Parse (CommandData.getAnswerTagValue ("TotalNoGravado"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setTotalGravado (double.Parse (CommandData.getAnswerTagValue ("TotalGravado"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setTotalIVA (double.Parse (CommandData.getAnswerTagValue ("TotalIVA"), System.Globalization.CultureInfo.InvariantCulture));
                    // TotalTributos is the last summary amount. After it come the per-rate and
                    // per-tax breakdowns.
                    resp.RegDF.setTotalTributos (double.Parse (CommandData.getAnswerTagValue ("TotalTributos"), System.Globalization.CultureInfo.InvariantCulture));
                    // Rates and amounts are read as pairs, 1 through 10. For example, answer text
                    // "10.50" for AlicuotaIVA_1 sets 10.5, and MontoIVA_1 is parsed the same way
                    // right after it.
                    resp.RegDF.setAlicuotaIVA_1 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_1"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_1 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_1"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_2 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_2"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_2 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_2"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_3 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_3"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_3 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_3"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_4 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_4"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_4 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_4"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_5 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_5"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_5 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_5"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_6 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_6"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_6 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_6"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_7 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_7"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_7 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_7"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_8 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_8"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_8 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_8"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_9 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_9"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_9 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_9"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_10 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_10"), System.Globalization.CultureInfo.InvariantCulture));
                    // This is the tenth and last rate/amount pair. The tax code/amount pairs start
                    // on the next line.
                    resp.RegDF.setMontoIVA_10 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_10"), System.Globalization.CultureInfo.InvariantCulture));
                    // Each tax slot pairs an enum code, mapped by fromStringToTiposTributos, with
                    // an amount parsed by double.Parse. The amount is parsed even when the code
                    // text is something the helper does not recognise.
                    resp.RegDF.setCodigoTributo1 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo1")));
                    resp.RegDF.setImporteTributo1 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo1"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo2 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo2")));
                    resp.RegDF.setImporteTributo2 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo2"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo3 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo3")));
                    resp.RegDF.setImporteTributo3 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo3"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo4 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo4")));
                    resp.RegDF.setImporteTributo4 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo4"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo5 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo5")));
                    resp.RegDF.setImporteTributo5 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo5"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo6 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo6")));
                    resp.RegDF.setImporteTributo6 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo6"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo7 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo7")));
                    resp.RegDF.setImporteTributo7 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo7"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo8 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo8")));
                    resp.RegDF.setImporteTributo8 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo8"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo9 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo9")));
                    resp.RegDF.setImporteTributo9 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo9"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo10 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo10")));
                    resp.RegDF.setImporteTributo10 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo10"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo11 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo11")));
                    // This is the eleventh tax slot. If any parse in this block throws, the
                    // exception leaves the method before return, so the caller never sees a partly
                    // filled RegDF.
                    resp.RegDF.setImporteTributo11 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo11"), System.Globalization.CultureInfo.InvariantCulture));
                }
                else if (resp.getRegistro () == TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH)
                {
                    // The detailed DNFH record reads four values: a code, the start and end
                    // numbers, and Total. It reads no cancelled count and no tax breakdown.
                    resp.RegDNFH.setCodigoComprobante (fromStringToTiposComprobante (CommandData.getAnswerTagValue ("CodigoComprobante")));
                    resp.RegDNFH.setNumeroInicial (int.Parse (CommandData.getAnswerTagValue ("NumeroInicial")));
                    resp.RegDNFH.setNumeroFinal (int.Parse (CommandData.getAnswerTagValue ("NumeroFinal")));
                    // Total here uses the same invariant-culture parse as the DF totals, so a dot
                    // is the decimal separator.
                    resp.RegDNFH.setTotal (double.Parse (CommandData.getAnswerTagValue ("Total"), System.Globalization.CultureInfo.InvariantCulture));
                }
                else if (resp.getRegistro () == TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH_NO_ACUM)
                {
                    // The non-accumulated DNFH record reads the code and the two numbers, but no
                    // Total. RegDNFH_NoAcum holds no amount from the answer.
                    resp.RegDNFH_NoAcum.setCodigoComprobante (fromStringToTiposComprobante (CommandData.getAnswerTagValue ("CodigoComprobante")));
                    resp.RegDNFH_NoAcum.setNumeroInicial (int.Parse (CommandData.getAnswerTagValue ("NumeroInicial")));
                    // This is the last tag of the non-accumulated record. Because these are
                    // else-if branches, only one sub-record is filled per answer.
                    resp.RegDNFH_NoAcum.setNumeroFinal (int.Parse (CommandData.getAnswerTagValue ("NumeroFinal")));
                }
                else if (resp.getRegistro () == TiposDeRegistroInforme.REGISTRO_GLOBAL)
                {
                    // The global record uses different tag names from the detailed ones, all with
                    // a DF_ or DNFH_ prefix. It reads two int counts, six DF amounts and one DNFH
                    // amount.
                    resp.RegGlobal.setDF_CantidadCancelados (int.Parse (CommandData.getAnswerTagValue ("DF_CantidadCancelados")));
                    // DF_CantidadEmitidos is read only in the global record. The detailed DF
                    // record gives the numbers as a range instead.
                    resp.RegGlobal.setDF_CantidadEmitidos (int.Parse (CommandData.getAnswerTagValue ("DF_CantidadEmitidos")));
                    resp.RegGlobal.setDF_Total (double.Parse (CommandData.getAnswerTagValue ("DF_Total"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegGlobal.setDF_TotalExento (double.Parse (CommandData.getAnswerTagValue ("DF_TotalExento"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegGlobal.setDF_TotalNoGravado (double.Parse (CommandData.getAnswerTagValue ("DF_TotalNoGravado"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegGlobal.setDF_TotalGravado (double.Parse (CommandData.getAnswerTagValue ("DF_TotalGravado"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegGlobal.setDF_TotalIVA (double.Parse (CommandData.getAnswerTagValue ("DF_TotalIVA"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegGlobal.setDF_TotalTributos (double.Parse (CommandData.getAnswerTagValue ("DF_TotalTributos"), System.Globalization.CultureInfo.InvariantCulture));
                    // DNFH_Total is the only DNFH value in the global record. No DNFH counts are
                    // read here.
                    resp.RegGlobal.setDNFH_Total (double.Parse (CommandData.getAnswerTagValue ("DNFH_Total"), System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            catch (DalralorException e)
            {
                // This catch does not cover FormatException, OverflowException or
                // ArgumentNullException from the parses above, so those reach the caller with
                // their own type.
                throw new DalralorException (e.getMessage ());
            }
            // When this line is reached, resp has been assigned, because any failure before it
            // leaves the method by an exception.
            return resp;
        }

        /// <summary>
        /// Reads the same record layouts as ConsultarAcumuladosCierreZeta, but from working memory,
        /// so no report type or Z number is sent. Any change to the parsing should be made in both
        /// methods together.
        /// </summary>
        public RespuestaConsultarAcumuladosMemoriaDeTrabajo ConsultarAcumuladosMemoriaDeTrabajo ()
        {
            // resp stays null until sendCommand has returned, for the same reason as in
            // ConsultarAcumuladosCierreZeta.
            RespuestaConsultarAcumuladosMemoriaDeTrabajo resp = null;
            try
            {
                // CodigoComprobante is the only field this command sends, and it is fixed, so
                // every call produces the same request.
                TiposComprobante CodigoComprobante = TiposComprobante.NO_DOCUMENTO;
                CommandData.beginCommand ("ConsultarAcumuladosMemoriaDeTrabajo");
                // The request field and the answer tag share the name CodigoComprobante. The
                // answer value is read separately in the detailed branches.
                CommandData.addCommandField ("CodigoComprobante", fromTiposComprobanteToString (CodigoComprobante));
                CommandData.endCommand ();
                // Nothing is read from CommandData before this call returns, so every answer tag
                // below belongs to this exchange.
                sendCommand ();
                // The response type differs from ConsultarAcumuladosCierreZeta, but its
                // sub-records are filled by the same tag names and setters.
                resp = new RespuestaConsultarAcumuladosMemoriaDeTrabajo ();
                // As above, Registro selects the sub-record, and an unknown value leaves every
                // sub-record untouched.
                resp.setRegistro (fromStringToTiposDeRegistroInforme (CommandData.getAnswerTagValue ("Registro")));
                // The four branches test the same TiposDeRegistroInforme values, in the same
                // order, as ConsultarAcumuladosCierreZeta.
                if (resp.getRegistro () == TiposDeRegistroInforme.REGISTRO_DETALLADO_DF)
                {
                    resp.RegDF.setCodigoComprobante (fromStringToTiposComprobante (CommandData.getAnswerTagValue ("CodigoComprobante")));
                    // Parsing failures here also escape as FormatException or OverflowException
                    // rather than DalralorException.
                    resp.RegDF.setNumeroInicial (int.Parse (CommandData.getAnswerTagValue ("NumeroInicial")));
                    // int.Parse uses the current culture here, while every amount uses the
                    // invariant culture.
                    resp.RegDF.setNumeroFinal (int.Parse (CommandData.getAnswerTagValue ("NumeroFinal")));
                    resp.RegDF.setCantidadCancelados (int.Parse (CommandData.getAnswerTagValue ("CantidadCancelados")));
                    // Amounts use the invariant culture, so "1500.75" becomes 1500.75.
                    resp.RegDF.setTotal (double.Parse (CommandData.getAnswerTagValue ("Total"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setTotalExento (double.Parse (CommandData.getAnswerTagValue ("TotalExento"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setTotalNoGravado (double.Parse (CommandData.getAnswerTagValue ("TotalNoGravado"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setTotalGravado (double.Parse (CommandData.getAnswerTagValue ("TotalGravado"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setTotalIVA (double.Parse (CommandData.getAnswerTagValue ("TotalIVA"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setTotalTributos (double.Parse (CommandData.getAnswerTagValue ("TotalTributos"), System.Globalization.CultureInfo.InvariantCulture));
                    // The ten rate/amount pairs are read in the same fixed order, 1 through 10.
                    resp.RegDF.setAlicuotaIVA_1 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_1"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_1 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_1"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_2 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_2"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_2 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_2"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_3 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_3"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_3 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_3"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_4 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_4"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_4 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_4"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_5 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_5"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_5 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_5"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_6 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_6"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_6 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_6"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_7 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_7"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_7 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_7"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_8 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_8"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_8 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_8"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_9 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_9"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_9 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_9"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setAlicuotaIVA_10 (double.Parse (CommandData.getAnswerTagValue ("AlicuotaIVA_10"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setMontoIVA_10 (double.Parse (CommandData.getAnswerTagValue ("MontoIVA_10"), System.Globalization.CultureInfo.InvariantCulture));
                    // The eleven tax code/amount pairs follow, each code mapped by
                    // fromStringToTiposTributos.
                    resp.RegDF.setCodigoTributo1 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo1")));
                    resp.RegDF.setImporteTributo1 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo1"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo2 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo2")));
                    resp.RegDF.setImporteTributo2 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo2"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo3 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo3")));
                    resp.RegDF.setImporteTributo3 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo3"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo4 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo4")));
                    resp.RegDF.setImporteTributo4 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo4"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo5 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo5")));
                    resp.RegDF.setImporteTributo5 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo5"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo6 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo6")));
                    resp.RegDF.setImporteTributo6 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo6"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo7 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo7")));
                    resp.RegDF.setImporteTributo7 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo7"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo8 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo8")));
                    resp.RegDF.setImporteTributo8 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo8"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo9 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo9")));
                    resp.RegDF.setImporteTributo9 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo9"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo10 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo10")));
                    resp.RegDF.setImporteTributo10 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo10"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegDF.setCodigoTributo11 (fromStringToTiposTributos (CommandData.getAnswerTagValue ("CodigoTributo11")));
                    // This is the last tax slot. A failure anywhere above ends the method with an
                    // exception, so no partly filled response is returned.
                    resp.RegDF.setImporteTributo11 (double.Parse (CommandData.getAnswerTagValue ("ImporteTributo11"), System.Globalization.CultureInfo.InvariantCulture));
                }
                else if (resp.getRegistro () == TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH)
                {
                    // The detailed DNFH record reads the code, the two numbers and Total, the same
                    // as the Z-closure variant.
                    resp.RegDNFH.setCodigoComprobante (fromStringToTiposComprobante (CommandData.getAnswerTagValue ("CodigoComprobante")));
                    resp.RegDNFH.setNumeroInicial (int.Parse (CommandData.getAnswerTagValue ("NumeroInicial")));
                    resp.RegDNFH.setNumeroFinal (int.Parse (CommandData.getAnswerTagValue ("NumeroFinal")));
                    resp.RegDNFH.setTotal (double.Parse (CommandData.getAnswerTagValue ("Total"), System.Globalization.CultureInfo.InvariantCulture));
                }
                else if (resp.getRegistro () == TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH_NO_ACUM)
                {
                    // The non-accumulated record reads no Total, so RegDNFH_NoAcum gets no amount.
                    resp.RegDNFH_NoAcum.setCodigoComprobante (fromStringToTiposComprobante (CommandData.getAnswerTagValue ("CodigoComprobante")));
                    resp.RegDNFH_NoAcum.setNumeroInicial (int.Parse (CommandData.getAnswerTagValue ("NumeroInicial")));
                    resp.RegDNFH_NoAcum.setNumeroFinal (int.Parse (CommandData.getAnswerTagValue ("NumeroFinal")));
                }
                else if (resp.getRegistro () == TiposDeRegistroInforme.REGISTRO_GLOBAL)
                {
                    // The global record's two counts are parsed as int. The following seven tags
                    // are amounts parsed with the invariant culture.
                    resp.RegGlobal.setDF_CantidadCancelados (int.Parse (CommandData.getAnswerTagValue ("DF_CantidadCancelados")));
                    resp.RegGlobal.setDF_CantidadEmitidos (int.Parse (CommandData.getAnswerTagValue ("DF_CantidadEmitidos")));
                    resp.RegGlobal.setDF_Total (double.Parse (CommandData.getAnswerTagValue ("DF_Total"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegGlobal.setDF_TotalExento (double.Parse (CommandData.getAnswerTagValue ("DF_TotalExento"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegGlobal.setDF_TotalNoGravado (double.Parse (CommandData.getAnswerTagValue ("DF_TotalNoGravado"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegGlobal.setDF_TotalGravado (double.Parse (CommandData.getAnswerTagValue ("DF_TotalGravado"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegGlobal.setDF_TotalIVA (double.Parse (CommandData.getAnswerTagValue ("DF_TotalIVA"), System.Globalization.CultureInfo.InvariantCulture));
                    resp.RegGlobal.setDF_TotalTributos (double.Parse (CommandData.getAnswerTagValue ("DF_TotalTributos"), System.Globalization.CultureInfo.InvariantCulture));
                    // DNFH_Total closes the global record. It is the only DNFH figure in it.
                    resp.RegGlobal.setDNFH_Total (double.Parse (CommandData.getAnswerTagValue ("DNFH_Total"), System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            catch (DalralorException e)
            {
                // Only DalralorException is rebuilt here. Parse exceptions from the branches above
                // pass through with their own type.
                throw new DalralorException (e.getMessage ());
            }
            // When Registro is unknown, the returned resp has only Registro set.
            return resp;
        }

        /// <summary>
        /// Loads beneficiary data. The address is always sent as an empty field, so only name,
        /// document number and document type come from the caller.
        /// </summary>
        public void CargarBeneficiario (String RazonSocial,
                                        String NumeroDocumento,
                                        TiposDeDocumentoCliente TipoDocumento)
        {
            // The try covers the setup and the send. The method returns nothing once sendCommand
            // completes.
            try
            {
                // Domicilio is a fixed local, not a parameter, so every call sends the same empty
                // address as the last field.
                String Domicilio = "";
                CommandData.beginCommand ("CargarBeneficiario");
                // RazonSocial and NumeroDocumento are passed through unchanged. No length, format
                // or null check is done before they are added.
                CommandData.addCommandField ("RazonSocial", RazonSocial);
                CommandData.addCommandField ("NumeroDocumento", NumeroDocumento);
                // TipoDocumento is converted with the same helper that CargarTransportista uses,
                // so both commands encode document types the same way.
                CommandData.addCommandField ("TipoDocumento", fromTiposDeDocumentoClienteToString (TipoDocumento));
                CommandData.addCommandField ("Domicilio", Domicilio);
                // The field order is RazonSocial, NumeroDocumento, TipoDocumento, Domicilio. This
                // is the opposite of CargarTransportista, where TipoDocumento comes before
                // NumeroDocumento.
                CommandData.endCommand ();
                sendCommand ();
            }
            catch (DalralorException e)
            {
                // Same rebuild as the other methods: only the message of the DalralorException is
                // kept.
                throw new DalralorException (e.getMessage ());
            }
        }

        /// <summary>
        /// Loads carrier data with a single vehicle domain from the caller. The second domain is
        /// always sent empty.
        /// </summary>
        public void CargarTransportista (String RazonSocial,
                                         String Cuit,
                                         String Domicilio,
                                         String NombreChofer,
                                         TiposDeDocumentoCliente TipoDocumento,
                                         String NumeroDocumento,
                                         String Dominio1)
        {
            // Every caller value goes through unchanged except TipoDocumento, which is converted
            // to text.
            try
            {
                // Dominio2 is fixed, so the command always carries two domain fields, with the
                // second one empty.
                String Dominio2 = "";
                CommandData.beginCommand ("CargarTransportista");
                // Cuit and Domicilio follow RazonSocial and are added as given, with no format
                // check in this method.
                CommandData.addCommandField ("RazonSocial", RazonSocial);
                CommandData.addCommandField ("Cuit", Cuit);
                CommandData.addCommandField ("Domicilio", Domicilio);
                CommandData.addCommandField ("NombreChofer", NombreChofer);
                // In this command TipoDocumento comes before NumeroDocumento, the opposite of the
                // order in CargarBeneficiario.
                CommandData.addCommandField ("TipoDocumento", fromTiposDeDocumentoClienteToString (TipoDocumento));
                CommandData.addCommandField ("NumeroDocumento", NumeroDocumento);
                // Dominio1 is the caller's only vehicle value, and it is added just before the
                // fixed Dominio2.
                CommandData.addCommandField ("Dominio1", Dominio1);
                CommandData.addCommandField ("Dominio2", Dominio2);
                CommandData.endCommand ();
                // No answer is read, so the method returns once the send completes.
                sendCommand ();
            }
            catch (DalralorException e)
            {
                // The new exception keeps only the message of the one caught.
                throw new DalralorException (e.getMessage ());
            }
        }

        /// <summary>
        /// Requests a copy of an existing receipt by type and number. The number is sent as its
        /// decimal text, for example 42 becomes "42".
        /// </summary>
        public RespuestaCopiarComprobante CopiarComprobante (TiposComprobante CodigoComprobante,
                                                             int NumeroComprobante)
        {
            // resp is returned even when no answer tag is read, as happens on protocol version 0.
            RespuestaCopiarComprobante resp = null;
            try
            {
                // Imprimir is fixed to SI. Callers cannot ask for a copy without printing through
                // this method.
                SiNo Imprimir = SiNo.SI;
                CommandData.beginCommand ("CopiarComprobante");
                CommandData.addCommandField ("CodigoComprobante", fromTiposComprobanteToString (CodigoComprobante));
                // The two fields before Imprimir are sent at every version, so version 0 gets a
                // two-field command.
                CommandData.addCommandField ("NumeroComprobante", Convert.ToString (NumeroComprobante));
                // Imprimir is sent as SI only from protocol version 1. Older devices get the
                // command without this field.
                if (currentProtocolVersion >= 1)
                {
                    // At version 1 or higher the command has three fields, with Imprimir last.
                    CommandData.addCommandField ("Imprimir", fromSiNoToString (Imprimir));
                }
                CommandData.endCommand ();
                sendCommand ();
                // A new response object is built after the send. Which answer tags are read
                // depends only on currentProtocolVersion.
                resp = new RespuestaCopiarComprobante ();
                // Zeta and Indice are only present in answers from version 1 onward. On older
                // devices the response comes back with both left at whatever the response object
                // holds by default.
                if (currentProtocolVersion >= 1)
                {
                    // Zeta is parsed with int.Parse in the current culture. For example, "15"
                    // becomes 15, and a non-numeric answer throws FormatException, which the catch
                    // below does not rebuild.
                    resp.setZeta (int.Parse (CommandData.getAnswerTagValue ("Zeta")));
                }
                if (currentProtocolVersion >= 1)
                {
                    // Indice is read under the same version check as Zeta, so both are read
                    // together or neither is.
                    resp.setIndice (int.Parse (CommandData.getAnswerTagValue ("Indice")));
                }
            }
            catch (DalralorException e)
            {
                throw new DalralorException (e.getMessage ());
            }
            // On version 0 no setter has run, so the returned resp holds only what its constructor
            // set.
            return resp;
        }

        /// <summary>
        /// Fetches only the first block of the electronic audit report for the date range. The
        /// report type is always the complete report.
        /// </summary>
        public RespuestaObtenerPrimerBloqueReporteElectronico ObtenerPrimerBloqueReporteElectronico (DateTime FechaInicial,
                                                                                                    DateTime FechaFinal)
        {
            // resp stays null until after sendCommand returns.
            RespuestaObtenerPrimerBloqueReporteElectronico resp = null;
            try
            {
                // TipoReporte is a fixed local, so callers can only choose the date range.
                TiposReporteAFIP TipoReporte = TiposReporteAFIP.REPORTE_AFIP_COMPLETO;
                CommandData.beginCommand ("ObtenerPrimerBloqueReporteElectronico");
                // Both dates are formatted with datePattern, so the device receives them in that
                // fixed layout regardless of culture-specific date settings.
                CommandData.addCommandField ("FechaInicial", FechaInicial.ToString (datePattern));
                // Only the parts of the DateTime that datePattern names are sent. Any other
                // component of FechaInicial or FechaFinal is not carried in the command.
                CommandData.addCommandField ("FechaFinal", FechaFinal.ToString (datePattern));
                // The report type is added after both dates and converted by
                // fromTiposReporteAFIPToString.
                CommandData.addCommandField ("TipoReporte", fromTiposReporteAFIPToString (TipoReporte));
                CommandData.endCommand ();
                sendCommand ();
                // The answer gives two tags: one for the block kind and one for the data.
                resp = new RespuestaObtenerPrimerBloqueReporteElectronico ();
                // Registro identifies the kind of block returned. The caller uses it to decide
                // whether more blocks follow.
                resp.setRegistro (fromStringToIdentificadorBloque (CommandData.getAnswerTagValue ("Registro")));
                // Informacion is stored as the raw text from the answer, without decoding.
                resp.setInformacion (CommandData.getAnswerTagValue ("Informacion"));
            }
            catch (DalralorException e)
            {
                // A DalralorException from the send or the tag reads is rebuilt with its message
                // only.
                throw new DalralorException (e.getMessage ());
            }
            // No tag is parsed as a number here, so a DalralorException is the only exception the
            // shown steps can raise on their own account.
            return resp;
        }

        /// <summary>
        /// Asks for one capability at a time, always for the default station and with no document
        /// type. Valor is returned as raw text because its meaning depends on the capability asked
        /// for.
        /// </summary>
        public RespuestaConsultarCapacidadesImpresoraFiscal ConsultarCapacidadesImpresoraFiscal (Capacidades Capacidad)
        {
            // resp is built only once the send has returned.
            RespuestaConsultarCapacidadesImpresoraFiscal resp = null;
            try
            {
                // Estacion and CodigoComprobante are fixed locals, so the request varies only by
                // Capacidad.
                TiposDeEstacion Estacion = TiposDeEstacion.ESTACION_POR_DEFECTO;
                TiposComprobante CodigoComprobante = TiposComprobante.NO_DOCUMENTO;
                CommandData.beginCommand ("ConsultarCapacidadesImpresoraFiscal");
                // Capacidad goes first, then Estacion, then CodigoComprobante.
                CommandData.addCommandField ("Capacidad", fromCapacidadesToString (Capacidad));
                CommandData.addCommandField ("Estacion", fromTiposDeEstacionToString (Estacion));
                CommandData.addCommandField ("CodigoComprobante", fromTiposComprobanteToString (CodigoComprobante));
                CommandData.endCommand ();
                sendCommand ();
                resp = new RespuestaConsultarCapacidadesImpresoraFiscal ();
                // Valor is stored without parsing, so this method has no FormatException path. Any
                // conversion of the text is left to the caller.
                resp.setValor (CommandData.getAnswerTagValue ("Valor"));
            }
            catch (DalralorException e)
            {
                // The catch rebuilds only DalralorException.
                throw new DalralorException (e.getMessage ());
            }
            return resp;
        }

        /// <summary>
        /// Records a cashier entry for the given number. The cashier name is always sent empty and
        /// the operation is always ENTRADA.
        /// </summary>
        public void OperacionCajero (int NumeroCajero)
        {
            // The method returns nothing. Success means sendCommand returned without throwing.
            try
            {
                // NombreCajero and Operacion are fixed locals, so each call differs only by
                // NumeroCajero.
                String NombreCajero = "";
                OperacionesCajero Operacion = OperacionesCajero.ENTRADA;
                CommandData.beginCommand ("OperacionCajero");
                // The cashier number goes out as decimal text, for example 7 becomes "7". Negative
                // numbers are sent with their minus sign, such as "-7".
                CommandData.addCommandField ("NumeroCajero", Convert.ToString (NumeroCajero));
                // NombreCajero is the second of the three fields, between the number and the
                // operation.
                CommandData.addCommandField ("NombreCajero", NombreCajero);
                // Operacion is the last field, converted from ENTRADA by
                // fromOperacionesCajeroToString.
                CommandData.addCommandField ("Operacion", fromOperacionesCajeroToString (Operacion));
                CommandData.endCommand ();
                // No answer tag is read after the send.
                sendCommand ();
            }
            catch (DalralorException e)
            {
                // Only the message of the caught DalralorException carries over to the new one.
                throw new DalralorException (e.getMessage ());
            }
        }
    }
}
