/*
 * Converts between the class's enumerations for payment types, taxpayer categories, tax kinds and
 * units of measure and their fixed text names. Each ToString method switches on the enum value and
 * returns a PascalCase string, or null for a value no case covers. The matching FromString methods
 * exist for the first three enums. Each checks the text against the same names one by one and
 * returns the first exact match, or a fixed fallback member. Each pair must stay in step, so a
 * name added on one side only breaks the round trip. None of the methods keeps state, so they can
 * be called in any order.
 */
using System;
using System.Xml.Serialization;

namespace solrorix.argentina
{
    public partial class DalralorImpresoraFiscalRG3561
    {

        //---------------- Tipos Enumerados ----------[inicio]-----------------

        /**
         * Valores admitidos para los tipos de pago en el método
         * <code>efectuarPago</code>
         *
         * @see DalralorImpresoraFiscalRG3561#efectuarPago(TiposPago, float)
         */
        private String fromTiposPagoToString(TiposPago value)
        {
            // Each case returns at once, so no break is needed. A value that no case names, such
            // as one cast from an integer outside the declared members, leaves the switch and
            // reaches the null return below.
            switch (value)
            {
                // The returned text is the constant name in PascalCase with the underscores
                // removed, so CARTA_DE_CREDITO_SIMPLE becomes CartaDeCreditoSimple.
                // fromStringToTiposPago matches exactly these spellings, so a change here must be
                // made there too.
                case TiposPago.CAMBIO: return "Cambio";
                case TiposPago.CARTA_DE_CREDITO_DOCUMENTARIO: return "CartaDeCreditoDocumentario";
                case TiposPago.CARTA_DE_CREDITO_SIMPLE: return "CartaDeCreditoSimple";
                case TiposPago.CHEQUE: return "Cheque";
                case TiposPago.CHEQUE_CANCELATORIOS: return "ChequeCancelatorios";
                case TiposPago.CREDITO_DOCUMENTARIO: return "CreditoDocumentario";
                case TiposPago.CUENTA_CORRIENTE: return "CuentaCorriente";
                case TiposPago.DEPOSITO: return "Deposito";
                case TiposPago.EFECTIVO: return "Efectivo";
                case TiposPago.ENDOSO_DE_CHEQUE: return "EndosoDeCheque";
                case TiposPago.FACTURA_DE_CREDITO: return "FacturaDeCredito";
                case TiposPago.GARANTIA_BANCARIA: return "GarantiaBancaria";
                case TiposPago.GIRO: return "Giro";
                case TiposPago.LETRA_DE_CAMBIO: return "LetraDeCambio";
                // Spelling must match character for character with the check in
                // fromStringToTiposPago, because the comparison there is ordinal and
                // case-sensitive.
                case TiposPago.MEDIO_DE_PAGO_DE_COMERCIO_EXTERIOR: return "MedioDePagoDeComercioExterior";
                case TiposPago.ORDEN_DE_PAGO_DOCUMENTARIA: return "OrdenDePagoDocumentaria";
                case TiposPago.ORDEN_DE_PAGO_SIMPLE: return "OrdenDePagoSimple";
                case TiposPago.PAGO_CONTRA_REEMBOLSO: return "PagoContraReembolso";
                case TiposPago.REMESA_DOCUMENTARIA: return "RemesaDocumentaria";
                case TiposPago.REMESA_SIMPLE: return "RemesaSimple";
                case TiposPago.TARJETA_DE_CREDITO: return "TarjetaDeCredito";
                case TiposPago.TARJETA_DE_DEBITO: return "TarjetaDeDebito";
                case TiposPago.TICKET: return "Ticket";
                case TiposPago.TRANSFERENCIA_BANCARIA: return "TransferenciaBancaria";
                case TiposPago.TRANSFERENCIA_NO_BANCARIA: return "TransferenciaNoBancaria";
                // Twenty-six members are mapped here, and fromStringToTiposPago recognises the
                // same twenty-six strings. A new TiposPago member needs a case here and an if
                // there.
                case TiposPago.OTROS_MEDIOS_PAGO: return "OtrosMediosPago";
            }

            // Callers get null rather than an exception for an unmapped value, so code that
            // concatenates or passes on the result must allow for null.
            return null;
        }

        /// <summary>
        /// Inverse of fromTiposPagoToString: it tries each known name in turn and returns the
        /// member whose string matches exactly. String.Equals on the literal is ordinal and
        /// case-sensitive, so "efectivo" or " Efectivo" is not recognised.
        /// </summary>
        private TiposPago fromStringToTiposPago(String value)
        {
            // Fallback for unrecognised input. It equals the result for "Cambio", so a caller
            // cannot tell a real Cambio from an unknown or null string.
            TiposPago aux = TiposPago.CAMBIO;
            // The literal is the receiver of Equals, so a null value compares false and falls
            // through to the fallback instead of throwing.
            if ("Cambio".Equals(value)) return TiposPago.CAMBIO;
            if ("CartaDeCreditoDocumentario".Equals(value)) return TiposPago.CARTA_DE_CREDITO_DOCUMENTARIO;
            if ("CartaDeCreditoSimple".Equals(value)) return TiposPago.CARTA_DE_CREDITO_SIMPLE;
            if ("Cheque".Equals(value)) return TiposPago.CHEQUE;
            if ("ChequeCancelatorios".Equals(value)) return TiposPago.CHEQUE_CANCELATORIOS;
            if ("CreditoDocumentario".Equals(value)) return TiposPago.CREDITO_DOCUMENTARIO;
            if ("CuentaCorriente".Equals(value)) return TiposPago.CUENTA_CORRIENTE;
            if ("Deposito".Equals(value)) return TiposPago.DEPOSITO;
            // Example: "Efectivo" fails the eight checks above and returns EFECTIVO here.
            // "EFECTIVO" matches none of the checks and ends as CAMBIO.
            if ("Efectivo".Equals(value)) return TiposPago.EFECTIVO;
            if ("EndosoDeCheque".Equals(value)) return TiposPago.ENDOSO_DE_CHEQUE;
            if ("FacturaDeCredito".Equals(value)) return TiposPago.FACTURA_DE_CREDITO;
            if ("GarantiaBancaria".Equals(value)) return TiposPago.GARANTIA_BANCARIA;
            if ("Giro".Equals(value)) return TiposPago.GIRO;
            if ("LetraDeCambio".Equals(value)) return TiposPago.LETRA_DE_CAMBIO;
            if ("MedioDePagoDeComercioExterior".Equals(value)) return TiposPago.MEDIO_DE_PAGO_DE_COMERCIO_EXTERIOR;
            if ("OrdenDePagoDocumentaria".Equals(value)) return TiposPago.ORDEN_DE_PAGO_DOCUMENTARIA;
            if ("OrdenDePagoSimple".Equals(value)) return TiposPago.ORDEN_DE_PAGO_SIMPLE;
            if ("PagoContraReembolso".Equals(value)) return TiposPago.PAGO_CONTRA_REEMBOLSO;
            if ("RemesaDocumentaria".Equals(value)) return TiposPago.REMESA_DOCUMENTARIA;
            if ("RemesaSimple".Equals(value)) return TiposPago.REMESA_SIMPLE;
            if ("TarjetaDeCredito".Equals(value)) return TiposPago.TARJETA_DE_CREDITO;
            if ("TarjetaDeDebito".Equals(value)) return TiposPago.TARJETA_DE_DEBITO;
            if ("Ticket".Equals(value)) return TiposPago.TICKET;
            if ("TransferenciaBancaria".Equals(value)) return TiposPago.TRANSFERENCIA_BANCARIA;
            if ("TransferenciaNoBancaria".Equals(value)) return TiposPago.TRANSFERENCIA_NO_BANCARIA;
            // This is the last name checked. No two strings are equal, so the order of these
            // checks does not change any result.
            if ("OtrosMediosPago".Equals(value)) return TiposPago.OTROS_MEDIOS_PAGO;
            // Reached for null, empty or any text not listed above.
            return aux;
        }

        /**
         * Valores admitidos para los tipos de responsable en los métodos
         * <code>abrirComprobanteFiscal</code>, <code>configurarControlador</code>,
         * <code>configurarMoneda</code> y <code>configurarNotaDebito</code>.
         *
         * @see DalralorImpresoraFiscalRG3561#abrirComprobanteFiscal(TiposResponsable, TiposDocumento, String)
         * @see DalralorImpresoraFiscalRG3561#abrirComprobanteFiscal(TiposResponsable, TiposDocumento, String, String)
         * @see DalralorImpresoraFiscalRG3561#abrirComprobanteFiscal(TiposResponsable, TiposDocumento, String, String, String)
         * @see DalralorImpresoraFiscalRG3561#configurarControlador(Configuracion, String)
         * @see DalralorImpresoraFiscalRG3561#configurarControlador(Configuracion, String, boolean)
         * @see DalralorImpresoraFiscalRG3561#configurarMoneda(Moneda, int, float, float, float)
         * @see DalralorImpresoraFiscalRG3561#configurarMoneda(Moneda, int, float, float, float, TiposResponsable)
         */
        private String fromTiposResponsableToString(TiposResponsable value)
        {
            // Fourteen taxpayer categories are mapped. As with payments, an undeclared value
            // leaves the switch and yields null.
            switch (value)
            {
                // Names keep the upper-case IVA prefix instead of changing it to Iva, so
                // IVA_RESPONSABLE_INSCRIPTO becomes IVAResponsableInscripto.
                // fromStringToTiposResponsable expects that exact form.
                case TiposResponsable.IVA_RESPONSABLE_INSCRIPTO: return "IVAResponsableInscripto";
                case TiposResponsable.IVA_RESPONSABLE_NO_INSCRIPTO: return "IVAResponsableNoInscripto";
                case TiposResponsable.IVA_NO_RESPONSABLE: return "IVANoResponsable";
                case TiposResponsable.IVA_SUJETO_EXENTO: return "IVASujetoExento";
                case TiposResponsable.CONSUMIDOR_FINAL: return "ConsumidorFinal";
                case TiposResponsable.RESPONSABLE_MONOTRIBUTO: return "ResponsableMonotributo";
                case TiposResponsable.SUJETO_NO_CATEGORIZADO: return "SujetoNoCategorizado";
                case TiposResponsable.PROVEEDOR_DEL_EXTERIOR: return "ProveedorDelExterior";
                case TiposResponsable.CLIENTE_DEL_EXTERIOR: return "ClienteDelExterior";
                // Digits in the constant name stay as they are in the string, which gives
                // IVALiberadoLey19640.
                case TiposResponsable.IVA_LIBERADO_LEY_19640: return "IVALiberadoLey19640";
                case TiposResponsable.IVA_RESPONSABLE_INSCRIPTO_AGENTE_PERCEPCION: return "IVAResponsableInscriptoAgentePercepcion";
                case TiposResponsable.PEQUENO_CONTRIBUYENTE_EVENTUAL: return "PequenoContribuyenteEventual";
                case TiposResponsable.MONOTRIBUTISTA_SOCIAL: return "MonotributistaSocial";
                // The longest categories are built by the same rule, so
                // PEQUENO_CONTRIBUYENTE_EVENTUAL_SOCIAL becomes
                // PequenoContribuyenteEventualSocial.
                case TiposResponsable.PEQUENO_CONTRIBUYENTE_EVENTUAL_SOCIAL: return "PequenoContribuyenteEventualSocial";
            }

            // Null for any value outside the fourteen cases above.
            return null;
        }

        /// <summary>
        /// Reverse lookup for taxpayer categories over the same fourteen strings, compared
        /// ordinally and case-sensitively. A null argument is handled by the literal-first Equals
        /// and ends at the fallback.
        /// </summary>
        private TiposResponsable fromStringToTiposResponsable(String value)
        {
            // The default for unmatched text is the member that "IVAResponsableInscripto" also
            // yields, so unknown input is treated as that category without any signal.
            TiposResponsable aux = TiposResponsable.IVA_RESPONSABLE_INSCRIPTO;
            // The checks follow the same order as the switch cases in
            // fromTiposResponsableToString, which keeps the two lists easy to compare when
            // editing.
            if ("IVAResponsableInscripto".Equals(value)) return TiposResponsable.IVA_RESPONSABLE_INSCRIPTO;
            if ("IVAResponsableNoInscripto".Equals(value)) return TiposResponsable.IVA_RESPONSABLE_NO_INSCRIPTO;
            if ("IVANoResponsable".Equals(value)) return TiposResponsable.IVA_NO_RESPONSABLE;
            if ("IVASujetoExento".Equals(value)) return TiposResponsable.IVA_SUJETO_EXENTO;
            if ("ConsumidorFinal".Equals(value)) return TiposResponsable.CONSUMIDOR_FINAL;
            if ("ResponsableMonotributo".Equals(value)) return TiposResponsable.RESPONSABLE_MONOTRIBUTO;
            if ("SujetoNoCategorizado".Equals(value)) return TiposResponsable.SUJETO_NO_CATEGORIZADO;
            if ("ProveedorDelExterior".Equals(value)) return TiposResponsable.PROVEEDOR_DEL_EXTERIOR;
            if ("ClienteDelExterior".Equals(value)) return TiposResponsable.CLIENTE_DEL_EXTERIOR;
            if ("IVALiberadoLey19640".Equals(value)) return TiposResponsable.IVA_LIBERADO_LEY_19640;
            if ("IVAResponsableInscriptoAgentePercepcion".Equals(value)) return TiposResponsable.IVA_RESPONSABLE_INSCRIPTO_AGENTE_PERCEPCION;
            if ("PequenoContribuyenteEventual".Equals(value)) return TiposResponsable.PEQUENO_CONTRIBUYENTE_EVENTUAL;
            if ("MonotributistaSocial".Equals(value)) return TiposResponsable.MONOTRIBUTISTA_SOCIAL;
            // This is the final check. Anything past it, including "ConsumidorFinal" with a
            // trailing space, returns the default.
            if ("PequenoContribuyenteEventualSocial".Equals(value)) return TiposResponsable.PEQUENO_CONTRIBUYENTE_EVENTUAL_SOCIAL;
            // Reached for null, empty or unlisted text.
            return aux;
        }

        /**
         * Valores admitidos para los tipos de tributo en los métodos
         * <code>efectuarTrabajoCodigoBarra</code> y
         * <code>imprimirPercepcion</code>.
         *
         * @see DalralorImpresoraFiscalRG3561#efectuarTrabajoCodigoBarra(String, int, String, String, TiposTributos, float, float)
         * @see DalralorImpresoraFiscalRG3561#imprimirPercepcion(String, String, TiposTributos, float, float)
         * @see DalralorImpresoraFiscalRG3561#imprimirPercepcion(String, String, TiposTributos, float, float, float)
         */
        private String fromTiposTributosToString(TiposTributos value)
        {
            // Twelve tax kinds are mapped to PascalCase names. Unmapped values give null.
            switch (value)
            {
                case TiposTributos.SIN_IMPUESTOS: return "SinImpuestos";
                case TiposTributos.IMPUESTOS_NACIONALES: return "ImpuestosNacionales";
                case TiposTributos.IMPUESTOS_PROVINCIALES: return "ImpuestosProvinciales";
                case TiposTributos.IMPUESTOS_MUNICIPALES: return "ImpuestosMunicipales";
                case TiposTributos.IMPUESTOS_INTERNOS: return "ImpuestosInternos";
                // IIBB goes out unchanged, the one string in this method that is identical to its
                // constant name.
                case TiposTributos.IIBB: return "IIBB";
                // Here the IVA acronym stays upper-case after a PascalCase word, giving
                // PercepcionIVA, and the reverse method matches it only in that form.
                case TiposTributos.PERCEPCION_IVA: return "PercepcionIVA";
                case TiposTributos.PERCEPCION_IIBB: return "PercepcionIIBB";
                case TiposTributos.PERCEPCION_IMPUESTOS_MUNICIPALES: return "PercepcionImpuestosMunicipales";
                case TiposTributos.OTRAS_PERCEPCIONES: return "OtrasPercepciones";
                case TiposTributos.IMPUESTO_INTERNO_ITEM: return "ImpuestoInternoItem";
                case TiposTributos.OTROS_TRIBUTOS: return "OtrosTributos";
            }

            // Null for any value outside the twelve cases above.
            return null;
        }


        /// <summary>
        /// Reverse lookup over the twelve tax-kind names, in the same order as the switch above.
        /// The first exact, case-sensitive match wins.
        /// </summary>
        private TiposTributos fromStringToTiposTributos(String value)
        {
            // Unmatched, empty or null input maps to SIN_IMPUESTOS, the same result as
            // "SinImpuestos".
            TiposTributos aux = TiposTributos.SIN_IMPUESTOS;
            if ("SinImpuestos".Equals(value)) return TiposTributos.SIN_IMPUESTOS;
            if ("ImpuestosNacionales".Equals(value)) return TiposTributos.IMPUESTOS_NACIONALES;
            if ("ImpuestosProvinciales".Equals(value)) return TiposTributos.IMPUESTOS_PROVINCIALES;
            if ("ImpuestosMunicipales".Equals(value)) return TiposTributos.IMPUESTOS_MUNICIPALES;
            if ("ImpuestosInternos".Equals(value)) return TiposTributos.IMPUESTOS_INTERNOS;
            if ("IIBB".Equals(value)) return TiposTributos.IIBB;
            if ("PercepcionIVA".Equals(value)) return TiposTributos.PERCEPCION_IVA;
            if ("PercepcionIIBB".Equals(value)) return TiposTributos.PERCEPCION_IIBB;
            if ("PercepcionImpuestosMunicipales".Equals(value)) return TiposTributos.PERCEPCION_IMPUESTOS_MUNICIPALES;
            if ("OtrasPercepciones".Equals(value)) return TiposTributos.OTRAS_PERCEPCIONES;
            if ("ImpuestoInternoItem".Equals(value)) return TiposTributos.IMPUESTO_INTERNO_ITEM;
            // Example: "PercepcionIVA" returns at the seventh check, while "PercepcionIva" passes
            // all twelve and falls to the default.
            if ("OtrosTributos".Equals(value)) return TiposTributos.OTROS_TRIBUTOS;

            // Reached when none of the twelve names matched.
            return aux;
        }

        /**
         * Valores admitidos para los tipos de unidad de medida en los métodos
         * <code>cerrarDocumentoFiscal</code> y
         * <code>addItem</code>.
         * <ul>
         * <li><code>SIN_DESCRIPCION</code>:  Sin Descripción.</li>
         * <li><code>KILO</code>: Kilo.</li>
         * <li><code>METRO</code>: Metro.</li>
         * <li><code>METRO_CUADRADO</code>: Metro Cuadrado.</li>
         * <li><code>METRO_CUBICO</code>: Metro Cúbico.</li>
         * <li><code>LITRO</code>: Litro.</li>
         * <li><code>KWH</code>: Kilowatt por Hora.</li>
         * <li><code>UNIDAD</code>: Unidad.</li>
         * <li><code>PAR</code>: Par.</li>
         * <li><code>DOCENA</code>: Docena.</li>
         * <li><code>QUILATE</code>: Quilate.</li>
         * <li><code>MILLAR</code>: Millar.</li>
         * <li><code>MEGA_U_INTER_ACT_ANTIB</code>: Megaunidad Internacional de Actividad Antibiotico.</li>
         * <li><code>UNIDAD_INTERNA_ACT_INMUNG</code>: Unidad Interna de Actividad Inmunizante.</li>
         * <li><code>GRAMO</code>: Gramo.</li>
         * <li><code>MILIMETRO</code>: Milimetro.</li>
         * <li><code>MILIMETRO_CUBICO</code>: Milimetro Cúbico.</li>
         * <li><code>KILOMETRO</code>: Kilometro.</li>
         * <li><code>HECTOLITRO</code>: Hectolitro.</li>
         * <li><code>MEGA_UNIDAD_INT_ACT_INMUNG</code>: Megaunidad Interna de Actividad Inmunizante.</li>
         * <li><code>CENTIMETRO</code>: Centimetro.</li>
         * <li><code>KILOGRAMO_ACTIVO</code>: Kilogramo Activo.</li>
         * <li><code>GRAMO_ACTIVO</code>: Gramo Activo.</li>
         * <li><code>GRAMO_BASE</code>: Gramo Base.</li>
         * <li><code>UIACTHOR</code>: Unidad Internacional de Actividad Hormonal.</li>
         * <li><code>JUEGO_PAQUETE_MAZO_NAIPES</code>: Juego, Paquete, Mazo de Naipes.</li>
         * <li><code>MUIACTHOR</code>: Millones de Unidades Internacionales de Actividad Hormonal.</li>
         * <li><code>CENTIMETRO_CUBICO</code>: Centímetro Cúbico.</li>
         * <li><code>UIACTANT</code>: Unidades Internacionales de Actividad, Antígeno.</li>
         * <li><code>TONELADA</code>: Tonelada.</li>
         * <li><code>DECAMETRO_CUBICO</code>: Decámetro Cúbico.</li>
         * <li><code>HECTOMETRO_CUBICO</code>: Hectómetro Cúbico.</li>
         * <li><code>KILOMETRO_CUBICO</code>: Kilómetro Cúbico.</li>
         * <li><code>MICROGRAMO</code>: Microgramo.</li>
         * <li><code>NANOGRAMO</code>: Nanogramo.</li>
         * <li><code>PICOGRAMO</code>: Picogramo.</li>
         * <li><code>MUIACTANT</code>: Millones de Unidades Internacionales de Actividad Antígeno.</li>
         * <li><code>UIACTIG</code>: Unidad Inter.Act.Irritantes de Garrapatas.</li>
         * <li><code>MILIGRAMO</code>: Miligramo.</li>
         * <li><code>MILILITRO</code>: Mililitro.</li>
         * <li><code>CURIE</code>: Curie.</li>
         * <li><code>MILICURIE</code>: Milicurie.</li>
         * <li><code>MICROCURIE</code>: Microcurie.</li>
         * <li><code>U_INTER_ACT_HORMONAL</code>: Unidad Internacional de Actividad Hormonal.</li>
         * <li><code>MEGA_U_INTER_ACT_HOR</code>: Megaunidad Internacional de Actividad Hormonal.</li>
         * <li><code>KILOGRAMO_BASE</code>: Kilogramo Base.</li>
         * <li><code>GRUESA</code>: Gruesa.</li>
         * <li><code>MUIACTIG</code>: Millón de Unidad Internacional de Actividad Irritante de Garrapatas.</li>
         * <li><code>KILOGRAMO_BRUTO</code>: Kilogramo Bruto.</li>
         * <li><code>PACK</code>: Pack.</li>
         * <li><code>HORMA</code>: Horma.</li>
         * <li><code>DONACION</code>: Donación.</li>
         * <li><code>AJUSTES</code>: Ajustes.</li>
         * <li><code>DEVOLUCION</code>: Devolución.</li>
         * <li><code>ANULACION</code>: Anulación.</li>
         * <li><code>SENAS_ANTICIPOS</code>: Seña/Anticipo.</li>
         * <li><code>OTRAS_UNIDADES</code>: Otras Unidades.</li>
         * <li><code>BONIFICACION</code>: Bonificación.</li>
         * </ul>
         * @see DalralorImpresoraFiscalRG3561#cerrarDocumentoFiscal(TiposRemito, String, String)
         * @see DalralorImpresoraFiscalRG3561#addItem(String, float, int, float, float, TiposTributos, String, String)
         * @see DalralorImpresoraFiscalRG3561#addItem(String, float, int, float, float, TiposTributos, String, String, int, String)
         * @see DalralorImpresoraFiscalRG3561#addItem(String, float, int, float, float, TiposTributos, String, String, int, String, String)
         */
        private String fromUnidadesMedidaToString(UnidadesMedida value)
        {
            // Fifty-eight units of measure are mapped, each case returning at once.
            switch (value)
            {
                // Most names follow the same PascalCase rule as the other methods, so
                // METRO_CUADRADO becomes MetroCuadrado.
                case UnidadesMedida.SIN_DESCRIPCION: return "SinDescripcion";
                case UnidadesMedida.KILO: return "Kilo";
                case UnidadesMedida.METRO: return "Metro";
                case UnidadesMedida.METRO_CUADRADO: return "MetroCuadrado";
                case UnidadesMedida.METRO_CUBICO: return "MetroCubico";
                case UnidadesMedida.LITRO: return "Litro";
                // Some constants stay fully upper-case instead: KWH here, and UIACTHOR, MUIACTHOR,
                // UIACTANT, MUIACTANT, UIACTIG and MUIACTIG below. So the rule cannot be applied
                // mechanically when adding a unit; check each existing spelling.
                case UnidadesMedida.KWH: return "KWH";
                case UnidadesMedida.UNIDAD: return "Unidad";
                case UnidadesMedida.PAR: return "Par";
                case UnidadesMedida.DOCENA: return "Docena";
                case UnidadesMedida.QUILATE: return "Quilate";
                case UnidadesMedida.MILLAR: return "Millar";
                // Abbreviated constants are split at their underscores, so MEGA_U_INTER_ACT_ANTIB
                // becomes MegaUInterActAntib, with a lone capital U.
                case UnidadesMedida.MEGA_U_INTER_ACT_ANTIB: return "MegaUInterActAntib";
                case UnidadesMedida.UNIDAD_INTERNA_ACT_INMUNG: return "UnidadInternaActInmung";
                case UnidadesMedida.GRAMO: return "Gramo";
                case UnidadesMedida.MILIMETRO: return "Milimetro";
                case UnidadesMedida.MILIMETRO_CUBICO: return "MilimetroCubico";
                case UnidadesMedida.KILOMETRO: return "Kilometro";
                case UnidadesMedida.HECTOLITRO: return "Hectolitro";
                case UnidadesMedida.MEGA_UNIDAD_INT_ACT_INMUNG: return "MegaUnidadIntActInmung";
                case UnidadesMedida.CENTIMETRO: return "Centimetro";
                case UnidadesMedida.KILOGRAMO_ACTIVO: return "KilogramoActivo";
                case UnidadesMedida.GRAMO_ACTIVO: return "GramoActivo";
                case UnidadesMedida.GRAMO_BASE: return "GramoBase";
                // UIACTHOR and U_INTER_ACT_HORMONAL further down are separate members. They
                // produce separate strings, UIACTHOR and UInterActHormonal.
                case UnidadesMedida.UIACTHOR: return "UIACTHOR";
                case UnidadesMedida.JUEGO_PAQUETE_MAZO_NAIPES: return "JuegoPaqueteMazoNaipes";
                case UnidadesMedida.MUIACTHOR: return "MUIACTHOR";
                case UnidadesMedida.CENTIMETRO_CUBICO: return "CentimetroCubico";
                case UnidadesMedida.UIACTANT: return "UIACTANT";
                case UnidadesMedida.TONELADA: return "Tonelada";
                case UnidadesMedida.DECAMETRO_CUBICO: return "DecametroCubico";
                case UnidadesMedida.HECTOMETRO_CUBICO: return "HectometroCubico";
                case UnidadesMedida.KILOMETRO_CUBICO: return "KilometroCubico";
                case UnidadesMedida.MICROGRAMO: return "Microgramo";
                case UnidadesMedida.NANOGRAMO: return "Nanogramo";
                case UnidadesMedida.PICOGRAMO: return "Picogramo";
                case UnidadesMedida.MUIACTANT: return "MUIACTANT";
                case UnidadesMedida.UIACTIG: return "UIACTIG";
                case UnidadesMedida.MILIGRAMO: return "Miligramo";
                case UnidadesMedida.MILILITRO: return "Mililitro";
                case UnidadesMedida.CURIE: return "Curie";
                case UnidadesMedida.MILICURIE: return "Milicurie";
                case UnidadesMedida.MICROCURIE: return "Microcurie";
                // This one follows the PascalCase rule, unlike the upper-case UIACTHOR above.
                case UnidadesMedida.U_INTER_ACT_HORMONAL: return "UInterActHormonal";
                case UnidadesMedida.MEGA_U_INTER_ACT_HOR: return "MegaUInterActHor";
                case UnidadesMedida.KILOGRAMO_BASE: return "KilogramoBase";
                case UnidadesMedida.GRUESA: return "Gruesa";
                case UnidadesMedida.MUIACTIG: return "MUIACTIG";
                case UnidadesMedida.KILOGRAMO_BRUTO: return "KilogramoBruto";
                case UnidadesMedida.PACK: return "Pack";
                case UnidadesMedida.HORMA: return "Horma";
                // The remaining entries are not physical units, but they use the same PascalCase
                // rule, for example SENAS_ANTICIPOS to SenasAnticipos.
                case UnidadesMedida.DONACION: return "Donacion";
                case UnidadesMedida.AJUSTES: return "Ajustes";
                case UnidadesMedida.DEVOLUCION: return "Devolucion";
                case UnidadesMedida.ANULACION: return "Anulacion";
                case UnidadesMedida.SENAS_ANTICIPOS: return "SenasAnticipos";
                case UnidadesMedida.OTRAS_UNIDADES: return "OtrasUnidades";
                // This is the last unit mapped. A new UnidadesMedida member returns null until a
                // case is added here.
                case UnidadesMedida.BONIFICACION: return "Bonificacion";
            }

            // An unlisted unit yields null, as in the other ToString methods.
            return null;
        }

        ////---------------- Tipos Enumerados ----------[fin]-----------------

    }

}
