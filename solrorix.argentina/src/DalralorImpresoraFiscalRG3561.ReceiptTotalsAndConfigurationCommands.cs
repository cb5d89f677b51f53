/*
 * Sends printer commands and reads their replies. The commands cover accumulated totals per
 * receipt, paging through accumulator and electronic-report blocks, loading beneficiary and
 * carrier data, setting and reading configuration, copying a receipt, querying capabilities, and
 * converting between date ranges and Zeta ranges. Every method uses the shared CommandData in the
 * same order: beginCommand with the command name, addCommandField for each argument as text,
 * endCommand, then sendCommand, and only after that getAnswerTagValue for the reply. Reply tags
 * are read after sendCommand because they come from the answer to the command just built. A
 * DalralorException thrown anywhere in that sequence is caught and rethrown as a new
 * DalralorException with only the original message. The continuation methods send no fields, so
 * what they return depends only on the printer's reply.
 */
using System;
using System.Xml.XPath;
using System.Globalization;

namespace solrorix.argentina
{
    public partial class DalralorImpresoraFiscalRG3561
    {
        /// <summary>
        /// Asks the printer for the accumulated totals of one receipt code and number, then fills
        /// the response according to the Registro tag of the reply. Registro selects which of four
        /// sub-records gets populated. A value matching none of them leaves only Registro set. Tags
        /// that belong to the other record kinds are never read, so a reply only has to carry the
        /// tags of its own kind.
        /// </summary>
        public RespuestaConsultarAcumuladosComprobante ConsultarAcumuladosComprobante(TiposComprobante CodigoComprobante, Int32 NumeroComprobante)
        {
            // Every path that reaches the return statement has assigned this, so the method never
            // returns null; an exception is the only way out without a response.
            RespuestaConsultarAcumuladosComprobante rta = null;
            try
            {
                // Fields are added between beginCommand and endCommand in the order shown, and the
                // reply tags read below are valid only once sendCommand has returned.
                this.CommandData.beginCommand("ConsultarAcumuladosComprobante");
                // The enum goes to the printer's text form through fromTiposComprobanteToString;
                // the number is sent as plain decimal text, e.g. 1234 becomes "1234".
                this.CommandData.addCommandField("CodigoComprobante", fromTiposComprobanteToString(CodigoComprobante));
                this.CommandData.addCommandField("NumeroComprobante", System.Convert.ToString(NumeroComprobante));
                this.CommandData.endCommand();
                // If sendCommand throws DalralorException, rta is still null and control passes
                // straight to the catch, so no partly filled response escapes.
                this.sendCommand();
                rta = new RespuestaConsultarAcumuladosComprobante();
                // Registro is parsed first because every block below tests it. If
                // fromStringToTiposDeRegistroInforme rejects the text, nothing else is read.
                rta.setRegistro(fromStringToTiposDeRegistroInforme(this.CommandData.getAnswerTagValue("Registro")));
                // The four checks are separate ifs rather than else-if, but getRegistro yields one
                // value, so at most one block runs.
                if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_DETALLADO_DF)
                {
                    // The code is read back from the reply rather than copied from the
                    // CodigoComprobante argument, so the record holds what the printer reports.
                    rta.RegDF.setCodigoComprobante(fromStringToTiposComprobante(this.CommandData.getAnswerTagValue("CodigoComprobante")));
                    // Int32.Parse and Double.Parse throw FormatException or OverflowException on a
                    // missing or malformed tag. The catch below handles only DalralorException, so
                    // those parse errors reach the caller unwrapped.
                    rta.RegDF.setNumeroInicial(Int32.Parse(this.CommandData.getAnswerTagValue("NumeroInicial")));
                    // Integer tags must be whole decimal numbers: "42" stores 42, while "42.0" or
                    // an empty value throws FormatException.
                    rta.RegDF.setNumeroFinal(Int32.Parse(this.CommandData.getAnswerTagValue("NumeroFinal")));
                    rta.RegDF.setCantidadCancelados(Int32.Parse(this.CommandData.getAnswerTagValue("CantidadCancelados")));
                    // Double.Parse is given the invariant culture, so a reply such as "121.50"
                    // parses the same under any thread culture.
                    rta.RegDF.setTotal(Double.Parse(this.CommandData.getAnswerTagValue("Total"), CultureInfo.InvariantCulture));
                    // The total tags follow the same rule as Total. A value such as "0.00" parses
                    // to 0.0, but an empty tag throws.
                    rta.RegDF.setTotalExento(Double.Parse(this.CommandData.getAnswerTagValue("TotalExento"), CultureInfo.InvariantCulture));
                    rta.RegDF.setTotalNoGravado(Double.Parse(this.CommandData.getAnswerTagValue("TotalNoGravado"), CultureInfo.InvariantCulture));
                    rta.RegDF.setTotalGravado(Double.Parse(this.CommandData.getAnswerTagValue("TotalGravado"), CultureInfo.InvariantCulture));
                    rta.RegDF.setTotalIVA(Double.Parse(this.CommandData.getAnswerTagValue("TotalIVA"), CultureInfo.InvariantCulture));
                    rta.RegDF.setTotalTributos(Double.Parse(this.CommandData.getAnswerTagValue("TotalTributos"), CultureInfo.InvariantCulture));
                    // The IVA breakdown has ten numbered slots, each read as rate, IVA amount and
                    // net amount. All thirty tags must be present and numeric for this block to
                    // finish, e.g. "21.00" becomes 21.0.
                    rta.RegDF.setAlicuotaIVA_1(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_1"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_1(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_1"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoNetoSinIVA_1(Double.Parse(this.CommandData.getAnswerTagValue("MontoNetoSinIVA_1"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_2(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_2"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_2(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_2"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoNetoSinIVA_2(Double.Parse(this.CommandData.getAnswerTagValue("MontoNetoSinIVA_2"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_3(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_3"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_3(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_3"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoNetoSinIVA_3(Double.Parse(this.CommandData.getAnswerTagValue("MontoNetoSinIVA_3"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_4(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_4"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_4(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_4"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoNetoSinIVA_4(Double.Parse(this.CommandData.getAnswerTagValue("MontoNetoSinIVA_4"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_5(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_5"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_5(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_5"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoNetoSinIVA_5(Double.Parse(this.CommandData.getAnswerTagValue("MontoNetoSinIVA_5"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_6(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_6"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_6(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_6"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoNetoSinIVA_6(Double.Parse(this.CommandData.getAnswerTagValue("MontoNetoSinIVA_6"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_7(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_7"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_7(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_7"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoNetoSinIVA_7(Double.Parse(this.CommandData.getAnswerTagValue("MontoNetoSinIVA_7"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_8(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_8"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_8(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_8"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoNetoSinIVA_8(Double.Parse(this.CommandData.getAnswerTagValue("MontoNetoSinIVA_8"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_9(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_9"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_9(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_9"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoNetoSinIVA_9(Double.Parse(this.CommandData.getAnswerTagValue("MontoNetoSinIVA_9"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_10(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_10"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_10(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_10"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoNetoSinIVA_10(Double.Parse(this.CommandData.getAnswerTagValue("MontoNetoSinIVA_10"), CultureInfo.InvariantCulture));
                    // Each tax code passes through fromStringToTiposTributos and is followed by
                    // its amount. The eleven pairs are read in order, so a bad code stops the
                    // parse before its amount and every later pair.
                    rta.RegDF.setCodigoTributo1(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo1")));
                    rta.RegDF.setImporteTributo1(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo1"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo2(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo2")));
                    rta.RegDF.setImporteTributo2(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo2"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo3(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo3")));
                    rta.RegDF.setImporteTributo3(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo3"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo4(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo4")));
                    rta.RegDF.setImporteTributo4(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo4"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo5(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo5")));
                    rta.RegDF.setImporteTributo5(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo5"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo6(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo6")));
                    rta.RegDF.setImporteTributo6(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo6"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo7(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo7")));
                    rta.RegDF.setImporteTributo7(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo7"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo8(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo8")));
                    rta.RegDF.setImporteTributo8(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo8"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo9(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo9")));
                    rta.RegDF.setImporteTributo9(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo9"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo10(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo10")));
                    rta.RegDF.setImporteTributo10(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo10"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo11(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo11")));
                    rta.RegDF.setImporteTributo11(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo11"), CultureInfo.InvariantCulture));
                }
                // This record kind reads only four tags: the code, the two numbers and Total. No
                // cancellation count or IVA tags are expected here.
                if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH)
                {
                    rta.RegDNFH.setCodigoComprobante(fromStringToTiposComprobante(this.CommandData.getAnswerTagValue("CodigoComprobante")));
                    rta.RegDNFH.setNumeroInicial(Int32.Parse(this.CommandData.getAnswerTagValue("NumeroInicial")));
                    rta.RegDNFH.setNumeroFinal(Int32.Parse(this.CommandData.getAnswerTagValue("NumeroFinal")));
                    rta.RegDNFH.setTotal(Double.Parse(this.CommandData.getAnswerTagValue("Total"), CultureInfo.InvariantCulture));
                }
                // The non-accumulating kind reads no amount at all, only the code and the two
                // numbers.
                if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH_NO_ACUM)
                {
                    rta.RegDNFH_NoAcum.setCodigoComprobante(fromStringToTiposComprobante(this.CommandData.getAnswerTagValue("CodigoComprobante")));
                    rta.RegDNFH_NoAcum.setNumeroInicial(Int32.Parse(this.CommandData.getAnswerTagValue("NumeroInicial")));
                    rta.RegDNFH_NoAcum.setNumeroFinal(Int32.Parse(this.CommandData.getAnswerTagValue("NumeroFinal")));
                }
                // The global record uses DF_ and DNFH_ prefixed tag names, separate from the
                // detailed records. It reads no CodigoComprobante, even though the request named
                // one.
                if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_GLOBAL)
                {
                    // Both counts are parsed as Int32, so a reply count above 2147483647 throws
                    // OverflowException rather than wrapping.
                    rta.RegGlobal.setDF_CantidadCancelados(Int32.Parse(this.CommandData.getAnswerTagValue("DF_CantidadCancelados")));
                    rta.RegGlobal.setDF_CantidadEmitidos(Int32.Parse(this.CommandData.getAnswerTagValue("DF_CantidadEmitidos")));
                    // The seven DF_ and DNFH_ totals use the invariant culture like the detailed
                    // records, so "1500.75" means 1500.75 on any machine.
                    rta.RegGlobal.setDF_Total(Double.Parse(this.CommandData.getAnswerTagValue("DF_Total"), CultureInfo.InvariantCulture));
                    rta.RegGlobal.setDF_TotalExento(Double.Parse(this.CommandData.getAnswerTagValue("DF_TotalExento"), CultureInfo.InvariantCulture));
                    rta.RegGlobal.setDF_TotalNoGravado(Double.Parse(this.CommandData.getAnswerTagValue("DF_TotalNoGravado"), CultureInfo.InvariantCulture));
                    rta.RegGlobal.setDF_TotalGravado(Double.Parse(this.CommandData.getAnswerTagValue("DF_TotalGravado"), CultureInfo.InvariantCulture));
                    rta.RegGlobal.setDF_TotalIVA(Double.Parse(this.CommandData.getAnswerTagValue("DF_TotalIVA"), CultureInfo.InvariantCulture));
                    rta.RegGlobal.setDF_TotalTributos(Double.Parse(this.CommandData.getAnswerTagValue("DF_TotalTributos"), CultureInfo.InvariantCulture));
                    rta.RegGlobal.setDNFH_Total(Double.Parse(this.CommandData.getAnswerTagValue("DNFH_Total"), CultureInfo.InvariantCulture));
                }
            }
            catch (DalralorException e)
            {
                // The new exception carries only the message text. The original stack trace and
                // any inner exception are not attached, so callers see this line as the throw
                // point.
                throw new DalralorException(e.getMessage());
            }
            // Reached only when no exception escaped the try block, so rta has been assigned here.
            return rta;
        }

        /// <summary>
        /// Sends a command with no fields and parses the reply with the same Registro dispatch as
        /// ConsultarAcumuladosComprobante. The one difference is in how many tags are read for each
        /// IVA slot. No receipt code or number is passed, so the printer's reply alone decides
        /// which record comes back.
        /// </summary>
        public RespuestaContinuarConsultaAcumulados ContinuarConsultaAcumulados()
        {
            RespuestaContinuarConsultaAcumulados rta = null;
            try
            {
                // beginCommand is followed directly by endCommand because this command takes no
                // arguments.
                this.CommandData.beginCommand("ContinuarConsultaAcumulados");
                this.CommandData.endCommand();
                this.sendCommand();
                rta = new RespuestaContinuarConsultaAcumulados();
                // As in the first query, Registro decides which single block below reads tags. A
                // value outside the four kinds returns a response with only Registro set.
                rta.setRegistro(fromStringToTiposDeRegistroInforme(this.CommandData.getAnswerTagValue("Registro")));
                if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_DETALLADO_DF)
                {
                    // The detailed receipt record starts with the code, the two numbers and the
                    // cancellation count, parsed as Int32 like in the first query.
                    rta.RegDF.setCodigoComprobante(fromStringToTiposComprobante(this.CommandData.getAnswerTagValue("CodigoComprobante")));
                    rta.RegDF.setNumeroInicial(Int32.Parse(this.CommandData.getAnswerTagValue("NumeroInicial")));
                    rta.RegDF.setNumeroFinal(Int32.Parse(this.CommandData.getAnswerTagValue("NumeroFinal")));
                    rta.RegDF.setCantidadCancelados(Int32.Parse(this.CommandData.getAnswerTagValue("CantidadCancelados")));
                    rta.RegDF.setTotal(Double.Parse(this.CommandData.getAnswerTagValue("Total"), CultureInfo.InvariantCulture));
                    rta.RegDF.setTotalExento(Double.Parse(this.CommandData.getAnswerTagValue("TotalExento"), CultureInfo.InvariantCulture));
                    rta.RegDF.setTotalNoGravado(Double.Parse(this.CommandData.getAnswerTagValue("TotalNoGravado"), CultureInfo.InvariantCulture));
                    rta.RegDF.setTotalGravado(Double.Parse(this.CommandData.getAnswerTagValue("TotalGravado"), CultureInfo.InvariantCulture));
                    rta.RegDF.setTotalIVA(Double.Parse(this.CommandData.getAnswerTagValue("TotalIVA"), CultureInfo.InvariantCulture));
                    rta.RegDF.setTotalTributos(Double.Parse(this.CommandData.getAnswerTagValue("TotalTributos"), CultureInfo.InvariantCulture));
                    // Each of the ten slots here reads two tags, the rate and the IVA amount. No
                    // MontoNetoSinIVA_n tag is read in this method, so those setters are not
                    // called on RegDF.
                    rta.RegDF.setAlicuotaIVA_1(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_1"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_1(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_1"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_2(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_2"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_2(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_2"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_3(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_3"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_3(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_3"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_4(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_4"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_4(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_4"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_5(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_5"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_5(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_5"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_6(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_6"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_6(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_6"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_7(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_7"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_7(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_7"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_8(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_8"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_8(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_8"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_9(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_9"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_9(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_9"), CultureInfo.InvariantCulture));
                    rta.RegDF.setAlicuotaIVA_10(Double.Parse(this.CommandData.getAnswerTagValue("AlicuotaIVA_10"), CultureInfo.InvariantCulture));
                    rta.RegDF.setMontoIVA_10(Double.Parse(this.CommandData.getAnswerTagValue("MontoIVA_10"), CultureInfo.InvariantCulture));
                    // All eleven tax code and amount pairs are parsed. A missing tag makes the
                    // parse throw outside the DalralorException catch.
                    rta.RegDF.setCodigoTributo1(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo1")));
                    rta.RegDF.setImporteTributo1(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo1"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo2(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo2")));
                    rta.RegDF.setImporteTributo2(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo2"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo3(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo3")));
                    rta.RegDF.setImporteTributo3(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo3"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo4(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo4")));
                    rta.RegDF.setImporteTributo4(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo4"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo5(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo5")));
                    rta.RegDF.setImporteTributo5(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo5"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo6(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo6")));
                    rta.RegDF.setImporteTributo6(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo6"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo7(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo7")));
                    rta.RegDF.setImporteTributo7(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo7"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo8(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo8")));
                    rta.RegDF.setImporteTributo8(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo8"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo9(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo9")));
                    rta.RegDF.setImporteTributo9(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo9"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo10(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo10")));
                    rta.RegDF.setImporteTributo10(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo10"), CultureInfo.InvariantCulture));
                    rta.RegDF.setCodigoTributo11(fromStringToTiposTributos(this.CommandData.getAnswerTagValue("CodigoTributo11")));
                    rta.RegDF.setImporteTributo11(Double.Parse(this.CommandData.getAnswerTagValue("ImporteTributo11"), CultureInfo.InvariantCulture));
                }
                // Same four tags as the first query's DNFH record, parsed the same way.
                if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH)
                {
                    rta.RegDNFH.setCodigoComprobante(fromStringToTiposComprobante(this.CommandData.getAnswerTagValue("CodigoComprobante")));
                    rta.RegDNFH.setNumeroInicial(Int32.Parse(this.CommandData.getAnswerTagValue("NumeroInicial")));
                    rta.RegDNFH.setNumeroFinal(Int32.Parse(this.CommandData.getAnswerTagValue("NumeroFinal")));
                    rta.RegDNFH.setTotal(Double.Parse(this.CommandData.getAnswerTagValue("Total"), CultureInfo.InvariantCulture));
                }
                // Only the code and the two numbers, with no amount, just as in the first query.
                if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_DETALLADO_DNFH_NO_ACUM)
                {
                    rta.RegDNFH_NoAcum.setCodigoComprobante(fromStringToTiposComprobante(this.CommandData.getAnswerTagValue("CodigoComprobante")));
                    rta.RegDNFH_NoAcum.setNumeroInicial(Int32.Parse(this.CommandData.getAnswerTagValue("NumeroInicial")));
                    rta.RegDNFH_NoAcum.setNumeroFinal(Int32.Parse(this.CommandData.getAnswerTagValue("NumeroFinal")));
                }
                // The global totals use the same DF_ and DNFH_ tag names and parsing as
                // ConsultarAcumuladosComprobante.
                if (rta.getRegistro() == TiposDeRegistroInforme.REGISTRO_GLOBAL)
                {
                    rta.RegGlobal.setDF_CantidadCancelados(Int32.Parse(this.CommandData.getAnswerTagValue("DF_CantidadCancelados")));
                    rta.RegGlobal.setDF_CantidadEmitidos(Int32.Parse(this.CommandData.getAnswerTagValue("DF_CantidadEmitidos")));
                    rta.RegGlobal.setDF_Total(Double.Parse(this.CommandData.getAnswerTagValue("DF_Total"), CultureInfo.InvariantCulture));
                    rta.RegGlobal.setDF_TotalExento(Double.Parse(this.CommandData.getAnswerTagValue("DF_TotalExento"), CultureInfo.InvariantCulture));
                    rta.RegGlobal.setDF_TotalNoGravado(Double.Parse(this.CommandData.getAnswerTagValue("DF_TotalNoGravado"), CultureInfo.InvariantCulture));
                    rta.RegGlobal.setDF_TotalGravado(Double.Parse(this.CommandData.getAnswerTagValue("DF_TotalGravado"), CultureInfo.InvariantCulture));
                    rta.RegGlobal.setDF_TotalIVA(Double.Parse(this.CommandData.getAnswerTagValue("DF_TotalIVA"), CultureInfo.InvariantCulture));
                    rta.RegGlobal.setDF_TotalTributos(Double.Parse(this.CommandData.getAnswerTagValue("DF_TotalTributos"), CultureInfo.InvariantCulture));
                    rta.RegGlobal.setDNFH_Total(Double.Parse(this.CommandData.getAnswerTagValue("DNFH_Total"), CultureInfo.InvariantCulture));
                }
            }
            catch (DalralorException e)
            {
                // Same rethrow as the first query: only the message survives.
                throw new DalralorException(e.getMessage());
            }
            return rta;
        }

        /// <summary>
        /// Sends four beneficiary fields and reads nothing back. The three strings go to
        /// addCommandField as given, with no trimming, length or null check in this method. Only
        /// the document type is converted, through fromTiposDeDocumentoClienteToString.
        /// </summary>
        public void CargarBeneficiario(System.String RazonSocial, System.String NumeroDocumento, TiposDeDocumentoCliente TipoDocumento, System.String Domicilio)
        {
            try
            {
                this.CommandData.beginCommand("CargarBeneficiario");
                this.CommandData.addCommandField("RazonSocial", RazonSocial);
                this.CommandData.addCommandField("NumeroDocumento", NumeroDocumento);
                this.CommandData.addCommandField("TipoDocumento", fromTiposDeDocumentoClienteToString(TipoDocumento));
                this.CommandData.addCommandField("Domicilio", Domicilio);
                this.CommandData.endCommand();
                // No reply tag is read, so success is known only by sendCommand returning without
                // a DalralorException.
                this.sendCommand();
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
        }

        /// <summary>
        /// Sends eight carrier fields in a fixed order and reads no reply. Only TipoDocumento is
        /// converted through fromTiposDeDocumentoClienteToString; the seven strings are passed
        /// through unchanged.
        /// </summary>
        public void CargarTransportista(System.String RazonSocial, System.String Cuit, System.String Domicilio, System.String NombreChofer, TiposDeDocumentoCliente TipoDocumento, System.String NumeroDocumento, System.String Dominio1, System.String Dominio2)
        {
            try
            {
                this.CommandData.beginCommand("CargarTransportista");
                this.CommandData.addCommandField("RazonSocial", RazonSocial);
                this.CommandData.addCommandField("Cuit", Cuit);
                this.CommandData.addCommandField("Domicilio", Domicilio);
                this.CommandData.addCommandField("NombreChofer", NombreChofer);
                this.CommandData.addCommandField("TipoDocumento", fromTiposDeDocumentoClienteToString(TipoDocumento));
                this.CommandData.addCommandField("NumeroDocumento", NumeroDocumento);
                // Dominio1 and Dominio2 are both added every time, whatever their values, so the
                // request always has the same field count.
                this.CommandData.addCommandField("Dominio1", Dominio1);
                this.CommandData.addCommandField("Dominio2", Dominio2);
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
        }

        /// <summary>
        /// Sets one printer variable. fromConfiguracionToString picks the variable name, and Valor
        /// is sent verbatim, so its format is the caller's to get right. Nothing is read back;
        /// ConsultarConfiguracionImpresoraFiscal with the same Configuracion value reads the
        /// setting afterwards.
        /// </summary>
        public void ConfigurarImpresoraFiscal(Configuracion Variable, System.String Valor)
        {
            try
            {
                this.CommandData.beginCommand("ConfigurarImpresoraFiscal");
                this.CommandData.addCommandField("Variable", fromConfiguracionToString(Variable));
                this.CommandData.addCommandField("Valor", Valor);
                this.CommandData.endCommand();
                this.sendCommand();
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
        }

        /// <summary>
        /// Reads one variable back. The Valor tag is kept as raw text with no parsing, so the
        /// caller converts it to whatever the chosen variable holds.
        /// </summary>
        public RespuestaConsultarConfiguracionImpresoraFiscal ConsultarConfiguracionImpresoraFiscal(Configuracion Variable)
        {
            RespuestaConsultarConfiguracionImpresoraFiscal rta = null;
            try
            {
                this.CommandData.beginCommand("ConsultarConfiguracionImpresoraFiscal");
                this.CommandData.addCommandField("Variable", fromConfiguracionToString(Variable));
                this.CommandData.endCommand();
                this.sendCommand();
                rta = new RespuestaConsultarConfiguracionImpresoraFiscal();
                // Unlike the numeric queries, nothing here can throw FormatException, because the
                // string is stored as returned.
                rta.setValor(this.CommandData.getAnswerTagValue("Valor"));
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
            return rta;
        }

        /// <summary>
        /// Requests a copy of one receipt, and both the fields sent and the tags read depend on
        /// currentProtocolVersion. Below version 1 only the code and number go out, and Zeta and
        /// Indice are not set by this method. From version 1 the Imprimir flag is sent and both
        /// numbers are parsed from the reply.
        /// </summary>
        public RespuestaCopiarComprobante CopiarComprobante(TiposComprobante CodigoComprobante, Int32 NumeroComprobante, SiNo Imprimir)
        {
            RespuestaCopiarComprobante rta = null;
            try
            {
                this.CommandData.beginCommand("CopiarComprobante");
                this.CommandData.addCommandField("CodigoComprobante", fromTiposComprobanteToString(CodigoComprobante));
                this.CommandData.addCommandField("NumeroComprobante", System.Convert.ToString(NumeroComprobante));
                // With currentProtocolVersion at 1 or above, e.g. 2, Imprimir is added. At 0 the
                // Imprimir argument is not used at all.
                if (currentProtocolVersion >= 1)
                {
                    this.CommandData.addCommandField("Imprimir", fromSiNoToString(Imprimir));
                }
                this.CommandData.endCommand();
                this.sendCommand();
                rta = new RespuestaCopiarComprobante();
                // The same version test guards each reply tag, so below version 1 no tag is read
                // and the response stays as constructed.
                if (currentProtocolVersion >= 1)
                {
                    // Zeta and Indice are parsed as Int32; a missing or non-numeric tag throws
                    // FormatException, which the DalralorException catch does not handle.
                    rta.setZeta(Int32.Parse(this.CommandData.getAnswerTagValue("Zeta")));
                }
                if (currentProtocolVersion >= 1)
                {
                    rta.setIndice(Int32.Parse(this.CommandData.getAnswerTagValue("Indice")));
                }
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
            return rta;
        }

        /// <summary>
        /// Starts a block-by-block transfer of an electronic report for a date range and report
        /// type, returning the first block. The method returns one block and does not loop.
        /// Fetching more is left to the caller through ObtenerSiguienteBloqueReporteElectronico,
        /// using the Registro value returned here.
        /// </summary>
        public RespuestaObtenerPrimerBloqueReporteElectronico ObtenerPrimerBloqueReporteElectronico(System.DateTime FechaInicial, System.DateTime FechaFinal, TiposReporteAFIP TipoReporte)
        {
            RespuestaObtenerPrimerBloqueReporteElectronico rta = null;
            try
            {
                this.CommandData.beginCommand("ObtenerPrimerBloqueReporteElectronico");
                // Both dates are formatted with the datePattern field under the current thread
                // culture, so only the DateTime parts that the pattern names reach the printer; a
                // time of day is dropped if the pattern holds only date parts.
                this.CommandData.addCommandField("FechaInicial", FechaInicial.ToString(datePattern));
                this.CommandData.addCommandField("FechaFinal", FechaFinal.ToString(datePattern));
                // The report type goes through fromTiposReporteAFIPToString before sending.
                this.CommandData.addCommandField("TipoReporte", fromTiposReporteAFIPToString(TipoReporte));
                this.CommandData.endCommand();
                this.sendCommand();
                rta = new RespuestaObtenerPrimerBloqueReporteElectronico();
                // Registro goes through fromStringToIdentificadorBloque, while Informacion is kept
                // as raw text with no decoding here.
                rta.setRegistro(fromStringToIdentificadorBloque(this.CommandData.getAnswerTagValue("Registro")));
                rta.setInformacion(this.CommandData.getAnswerTagValue("Informacion"));
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
            return rta;
        }

        /// <summary>
        /// Fetches the next block with no arguments and reads the same two tags as the first-block
        /// call. No date range or report type is sent, so the reply depends only on the printer.
        /// </summary>
        public RespuestaObtenerSiguienteBloqueReporteElectronico ObtenerSiguienteBloqueReporteElectronico()
        {
            RespuestaObtenerSiguienteBloqueReporteElectronico rta = null;
            try
            {
                this.CommandData.beginCommand("ObtenerSiguienteBloqueReporteElectronico");
                this.CommandData.endCommand();
                this.sendCommand();
                rta = new RespuestaObtenerSiguienteBloqueReporteElectronico();
                // The same conversion and raw-text handling apply as in the first-block call.
                rta.setRegistro(fromStringToIdentificadorBloque(this.CommandData.getAnswerTagValue("Registro")));
                rta.setInformacion(this.CommandData.getAnswerTagValue("Informacion"));
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
            return rta;
        }

        /// <summary>
        /// Sends three enum arguments as text, each through its own converter. The Valor reply
        /// comes back as raw text without parsing, so its meaning depends on the Capacidad asked
        /// for.
        /// </summary>
        public RespuestaConsultarCapacidadesImpresoraFiscal ConsultarCapacidadesImpresoraFiscal(Capacidades Capacidad, TiposDeEstacion Estacion, TiposComprobante CodigoComprobante)
        {
            RespuestaConsultarCapacidadesImpresoraFiscal rta = null;
            try
            {
                this.CommandData.beginCommand("ConsultarCapacidadesImpresoraFiscal");
                this.CommandData.addCommandField("Capacidad", fromCapacidadesToString(Capacidad));
                this.CommandData.addCommandField("Estacion", fromTiposDeEstacionToString(Estacion));
                this.CommandData.addCommandField("CodigoComprobante", fromTiposComprobanteToString(CodigoComprobante));
                this.CommandData.endCommand();
                this.sendCommand();
                rta = new RespuestaConsultarCapacidadesImpresoraFiscal();
                rta.setValor(this.CommandData.getAnswerTagValue("Valor"));
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
            return rta;
        }

        /// <summary>
        /// Converts a date range into ZetaInicial and ZetaFinal. Both dates go out in datePattern
        /// format, and both tags come back parsed as Int32.
        /// </summary>
        public RespuestaObtenerRangoZetasPorFechas ObtenerRangoZetasPorFechas(System.DateTime FechaInicial, System.DateTime FechaFinal)
        {
            RespuestaObtenerRangoZetasPorFechas rta = null;
            try
            {
                this.CommandData.beginCommand("ObtenerRangoZetasPorFechas");
                this.CommandData.addCommandField("FechaInicial", FechaInicial.ToString(datePattern));
                this.CommandData.addCommandField("FechaFinal", FechaFinal.ToString(datePattern));
                this.CommandData.endCommand();
                this.sendCommand();
                rta = new RespuestaObtenerRangoZetasPorFechas();
                // A non-numeric tag throws FormatException here, outside the DalralorException
                // catch, so the caller sees it unwrapped.
                rta.setZetaInicial(Int32.Parse(this.CommandData.getAnswerTagValue("ZetaInicial")));
                rta.setZetaFinal(Int32.Parse(this.CommandData.getAnswerTagValue("ZetaFinal")));
            }
            catch (DalralorException e)
            {
                throw new DalralorException(e.getMessage());
            }
            return rta;
        }

        /// <summary>
        /// The reverse of ObtenerRangoZetasPorFechas: two Int32 values go out as decimal text and
        /// two dates come back as text, parsed with datePattern.
        /// </summary>
        public RespuestaObtenerRangoFechasPorZetas ObtenerRangoFechasPorZetas(Int32 ZetaInicial, Int32 ZetaFinal)
        {
            RespuestaObtenerRangoFechasPorZetas rta = null;
            try
            {
                this.CommandData.beginCommand("ObtenerRangoFechasPorZetas");
                this.CommandData.addCommandField("ZetaInicial", System.Convert.ToString(ZetaInicial));
                this.CommandData.addCommandField("ZetaFinal", System.Convert.ToString(ZetaFinal));
                this.CommandData.endCommand();
                this.sendCommand();
                rta = new RespuestaObtenerRangoFechasPorZetas();
                // date_answer holds each tag in turn and dtResult receives each parse. Each
                // TryParseExact overwrites dtResult, so the start date has to be stored before the
                // second parse, as the order here does.
                System.String date_answer = null;
                date_answer = this.CommandData.getAnswerTagValue("FechaInicial");
                DateTime dtResult;
                // When the text does not match datePattern, TryParseExact returns false and sets
                // dtResult to DateTime.MinValue, and that value gets stored; a bad date raises no
                // exception. The null provider means the current culture's format info handles any
                // culture-dependent parts of the pattern.
                DateTime.TryParseExact(date_answer, this.datePattern, null, System.Globalization.DateTimeStyles.None, out dtResult);
                rta.setFechaInicial(dtResult);
                date_answer = this.CommandData.getAnswerTagValue("FechaFinal");
                // Same parse for the end date. For example, if FechaInicial matches but FechaFinal
                // is malformed, the response holds a real start date and DateTime.MinValue as the
                // end.
                DateTime.TryParseExact(date_answer, this.datePattern, null, System.Globalization.DateTimeStyles.None, out dtResult);
                rta.setFechaFinal(dtResult);
            }
            catch (DalralorException e)
            {
                // Only DalralorException from the command sequence reaches this handler; date
                // mismatches never do, because TryParseExact does not throw on them.
                throw new DalralorException(e.getMessage());
            }
            return rta;
        }
    }
}
