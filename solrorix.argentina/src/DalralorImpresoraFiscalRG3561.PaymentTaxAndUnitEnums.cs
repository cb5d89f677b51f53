using solrorix.argentina.Dalralor_Funcs;

namespace solrorix.argentina
{
    /// Impresora Fiscal Dalralor, Epson y Sweda.
    public partial class DalralorImpresoraFiscalRG3561
    {        
        /// <summary>
        /// Raised when a command starts being processed, so a caller can show that the printer is
        /// busy.
        /// </summary>
        public delegate void setComandoEnProceso();
        /// <summary>
        /// Raised when a command has finished processing, the counterpart of setComandoEnProceso.
        /// </summary>
        public delegate void setComandoProcesado();                
        /// <summary>
        /// Receives the printer status decoded from a response, so callers can react without
        /// parsing the XML themselves.
        /// </summary>
        public delegate void setStatusPinter(Estados_Fiscales_RG3561.EstadoImpresora printer);

        /// Simbolo del tipo de responsable en la respuesta del comando Imp. por TICKET      
        public enum TiposResponsable {
            /** <b>"1"</b> IVA Responsable Inscripto */
            IVA_RESPONSABLE_INSCRIPTO = 1,
            /** <b>"2"</b> IVA Responsable no Inscripto */
            IVA_RESPONSABLE_NO_INSCRIPTO = 2,
            /** <b>"3"</b> IVA no Responsable */
            IVA_NO_RESPONSABLE = 3,
            /** <b>"4"</b> Sujeto Exento */
            IVA_SUJETO_EXENTO = 4,
            /** <b>"5"</b> Consumidor Final */ 
            CONSUMIDOR_FINAL = 5,			
            /** <b>"6"</b> Responsable Monotributo */
            RESPONSABLE_MONOTRIBUTO = 6,
            /** <b>"7"</b> Sujeto no Categorizado */
            SUJETO_NO_CATEGORIZADO = 7,
            /** <b>"8"</b> Proveedor del Exterior */
            PROVEEDOR_DEL_EXTERIOR = 8,
            /** <b>"9"</b> Cliente del Exterior */
            CLIENTE_DEL_EXTERIOR = 9,
            /** <b>"10"</b> IVA Liberado – Ley Nº 19.640 */
            IVA_LIBERADO_LEY_19640 = 10,
            /** <b>"11"</b> IVA Responsable Inscripto - Agente de Percepción */
            IVA_RESPONSABLE_INSCRIPTO_AGENTE_PERCEPCION = 11,
            /** <b>"12"</b> Pequeño Contribuyente Eventual */
            PEQUENO_CONTRIBUYENTE_EVENTUAL = 12,
            /** <b>"13"</b> Monotributista Social */
            MONOTRIBUTISTA_SOCIAL = 13,
            /** <b>"14"</b> Pequeño Contribuyente Eventual Social */
            PEQUENO_CONTRIBUYENTE_EVENTUAL_SOCIAL = 14
            
        }

        /// Simbolo de la unidad de medida.
        public enum UnidadesMedida {
            /** <b>"0"</b> Sin descripción. */
            SIN_DESCRIPCION = 0,
            /** <b>"1"</b> KILO */
            KILO = 1,
            /** <b>"2"</b> METRO */
            METRO = 2,
            /** <b>"3"</b> METRO CUADRADO */
            METRO_CUADRADO = 3,
            /** <b>"4"</b> METRO CUBICO */
            METRO_CUBICO = 4,
            /** <b>"5"</b> LITRO */
            LITRO = 5,
            /** <b>"6"</b> KWH KILOWATT/HORA */
            KWH = 6,
            /** <b>"7"</b> UNIDAD */
            UNIDAD = 7,
            /** <b>"8"</b> PAR */
            PAR = 8,
            /** <b>"9"</b> DOCENA */
            DOCENA = 9,
            /** <b>"10"</b> QUILATE */
            QUILATE = 10,
            /** <b>"11"</b> MILLAR */
            MILLAR = 11,
            /** <b>"12"</b> MEGA U. INTER. ACT. ANTIB. */
            MEGA_U_INTER_ACT_ANTIB = 12,
            /** <b>"13"</b> UNIDAD INTERNA ACT. INMUNG. */
            UNIDAD_INTERNA_ACT_INMUNG = 13,
            /** <b>"14"</b> GRAMO */
            GRAMO = 14,
            /** <b>"15"</b> MILIMETRO */
            MILIMETRO = 15,
            /** <b>"16"</b> MILIMETRO CUBICO */
            MILIMETRO_CUBICO = 16,
            /** <b>"17"</b> KILOMETRO */
            KILOMETRO = 17,
            /** <b>"18"</b> HECTOLITRO */
            HECTOLITRO = 18,
            /** <b>"19"</b> MEGA U. INT. ACT. INMUNG. */
            MEGA_UNIDAD_INT_ACT_INMUNG = 19,
            /** <b>"20"</b> CENTIMETRO */
            CENTIMETRO = 20,
            /** <b>"21"</b> KILOGRAMO ACTIVO */
            KILOGRAMO_ACTIVO = 21,
            /** <b>"22"</b> GRAMO ACTIVO */
            GRAMO_ACTIVO = 22,
            /** <b>"23"</b> GRAMO BASE */
            GRAMO_BASE = 23,
            /** <b>"24"</b> U.I. DE ACT. HOR. DE CREC. */
            UIACTHOR = 24,
            /** <b>"25"</b> JUEGO O PAQUETE DE NAIPES */
            JUEGO_PAQUETE_MAZO_NAIPES = 25,
            /** <b>"26"</b> MU.I. DE ACT. HOR. DE CREC. */
            MUIACTHOR = 26,
            /** <b>"27"</b> CENTIMETRO CUBICO */
            CENTIMETRO_CUBICO = 27,
            /** <b>"28"</b> U.I. DE ACT. ANTIBIÓTICA */
            UIACTANT = 28,
            /** <b>"29"</b> TONELADA */
            TONELADA = 29,
            /** <b>"30"</b> DECAMETRO CUBICO */
            DECAMETRO_CUBICO = 30,
            /** <b>"31"</b> HECTOMETRO CUBICO */
            HECTOMETRO_CUBICO = 31,
            /** <b>"32"</b> KILOMETRO CUBICO */
            KILOMETRO_CUBICO = 32,
            /** <b>"33"</b> MICROGRAMO */
            MICROGRAMO = 33,
            /** <b>"34"</b> NANOGRAMO */
            NANOGRAMO = 34,
            /** <b>"35"</b> PICOGRAMO */
            PICOGRAMO = 35,
            /** <b>"36"</b> MUI. DE ACT. ANTIBIÓTICA */
            MUIACTANT = 36,
            /** <b>"37"</b> U.I. DE ACT. INMUNOLÓGICA */
            UIACTIG = 37,    
            /** <b>"41"</b> MILIGRAMO */
            MILIGRAMO = 41,
            /** <b>"47"</b> MILILITRO */
            MILILITRO = 47,
            /** <b>"48"</b> CURIE */
            CURIE = 48,
            /** <b>"49"</b> MILICURIE */
            MILICURIE = 49,
            /** <b>"50"</b> MICROCURIE */
            MICROCURIE = 50,
            /** <b>"51"</b> U. INT. ACT. HORMONAL */
            U_INTER_ACT_HORMONAL = 51,
            /** <b>"52"</b> MEGA U. INT. ACT. HORM. */
            MEGA_U_INTER_ACT_HOR = 52,
            /** <b>"53"</b> KILOGRAMO BASE */
            KILOGRAMO_BASE = 53,
            /** <b>"54"</b> GRUESA */
            GRUESA = 54,
            /** <b>"55"</b> MU.I. DE ACT. INMUNOLÓGICA */
            MUIACTIG = 55,
            /** <b>"61"</b> KILOGRAMO BRUTO */
            KILOGRAMO_BRUTO = 61,
            /** <b>"62"</b> PACK */
            PACK = 62,
            /** <b>"63"</b> HORMA */
            HORMA = 63,
            /** <b>"90"</b> DONACIÓN */
            DONACION = 90,
            /** <b>"91"</b> AJUSTES */
            AJUSTES = 91,
            /** <b>"95"</b> DEVOLUCIÓN */
            DEVOLUCION = 95,
            /** <b>"96"</b> ANULACIÓN O RESCISIÓN */
            ANULACION = 96,
            /** <b>"97"</b> SEÑAS O ANTICIPOS */
            SENAS_ANTICIPOS = 97,
            /** <b>"98"</b> OTRAS UNIDADES */
            OTRAS_UNIDADES = 98,
            /** <b>"99"</b> BONIFICACIÓN */
            BONIFICACION = 99			
        }

        /// Simbolo del método de pago en la respuesta del comando Datos de los medios de Pago.        
        public enum TiposPago {
            /** <b>"0"</b> VUELTO O VUELTOS */
            CAMBIO = 0,
            /** <b>"1"</b> CARTA DE CRÉDITO DOCUMENTARIO DE EXPORTACIÓN */
            CARTA_DE_CREDITO_DOCUMENTARIO = 1,
            /** <b>"2"</b> CARTA DE CRÉDITO SIMPLE DE EXPORTACIÓN */
            CARTA_DE_CREDITO_SIMPLE = 2,
            /** <b>"3"</b> CHEQUE */
            CHEQUE = 3,
            /** <b>"4"</b> CHEQUES CANCELATORIOS */
            CHEQUE_CANCELATORIOS = 4,
            /** <b>"5"</b> CRÉDITO DOCUMENTARIO DE EXPORTACIÓN */
            CREDITO_DOCUMENTARIO = 5,
            /** <b>"6"</b> CUENTA CORRIENTE */
            CUENTA_CORRIENTE = 6,
            /** <b>"7"</b> DEPÓSITOS */
            DEPOSITO = 7,
            /** <b>"8"</b> EFECTIVO */
            EFECTIVO = 8,
            /** <b>"9"</b> ENDOSO DE CHEQUES */
            ENDOSO_DE_CHEQUE = 9,
            /** <b>"10"</b> FACTURA DE CRÉDITO - COMPROBANTES A - LEY 27.440 */
            FACTURA_DE_CREDITO = 10,
            /** <b>"11"</b> GARANTÍA BANCARIA */
            GARANTIA_BANCARIA = 11,
            /** <b>"12"</b> GIROS */
            GIRO = 12,
            /** <b>"13"</b> LETRAS DE CAMBIO */
            LETRA_DE_CAMBIO = 13,
            /** <b>"14"</b> MEDIOS DE PAGO DE COMERCIO EXTERIOR */
            MEDIO_DE_PAGO_DE_COMERCIO_EXTERIOR = 14,
            /** <b>"15"</b> ORDEN DE PAGO DOCUMENTARIA DE EXPORTACIÓN */
            ORDEN_DE_PAGO_DOCUMENTARIA = 15,
            /** <b>"16"</b> ORDEN DE PAGO SIMPLE DE EXPORTACIÓN */
            ORDEN_DE_PAGO_SIMPLE = 16,
            /** <b>"17"</b> DE COBRO O CRÉDITO INMEDIATO / CONTRA REEMBOLSO */
            PAGO_CONTRA_REEMBOLSO = 17,
            /** <b>"18"</b> REMESA DOCUMENTARIA DE EXPORTACIÓN */
            REMESA_DOCUMENTARIA = 18,
            /** <b>"19"</b> REMESA SIMPLE DE EXPORTACIÓN */
            REMESA_SIMPLE = 19,
            /** <b>"20"</b> TARJETA DE CRÉDITO */
            TARJETA_DE_CREDITO = 20,
            /** <b>"21"</b> TARJETA DE DÉBITO */
            TARJETA_DE_DEBITO = 21,
            /** <b>"22"</b> TICKET */
            TICKET = 22,
            /** <b>"23"</b> TRANSFERENCIA BANCARIA (Incluye CBU, CVU, ALIAS, etc.) */
            TRANSFERENCIA_BANCARIA = 23,
            /** <b>"24"</b> TRANSFERENCIA NO BANCARIA */
            TRANSFERENCIA_NO_BANCARIA = 24,
            /** <b>"99"</b> OTROS MEDIOS DE PAGO */
            OTROS_MEDIOS_PAGO = 99
        }

        /// Simbolo del tipo de reporte AFIP.
        public enum TiposReporteAFIP {
            /** <b>"P"</b> Reporte AFIP completo. */
            REPORTE_AFIP_COMPLETO = 80,
            /** <b>"N"</b> Reporte AFIP de memoria fiscal. */
            REPORTE_AFIP_MEMORIA_FISCAL = 78
        }

        /// Simbolo del tipo de tributo en la respuesta del comando Datos de tributos .
        public enum TiposTributos {
            /** <b>"0"</b> Sin impuestos. */
            SIN_IMPUESTOS = 0,
            /** <b>"1"</b> Impuestos nacionales. */
            IMPUESTOS_NACIONALES = 1,
            /** <b>"2"</b> Impuestos provinciales. */
            IMPUESTOS_PROVINCIALES = 2,
            /** <b>"3"</b> Impuestos municipales. */
            IMPUESTOS_MUNICIPALES = 3,
            /** <b>"4"</b> Impuestos internos. */
            IMPUESTOS_INTERNOS = 4,
            /** <b>"5"</b> IIBB. */
            IIBB = 5,
            /** <b>"6"</b> PERCEPCIÓN IVA */
            PERCEPCION_IVA = 6,
            /** <b>"7"</b> PERCEPCIÓN IIBB */
            PERCEPCION_IIBB = 7,
            /** <b>"8"</b> PERCEPCIÓN IMPUESTOS MUNICIPALES */
            PERCEPCION_IMPUESTOS_MUNICIPALES = 8,
            /** <b>"9"</b> OTRAS PERCEPCIONES */
            OTRAS_PERCEPCIONES = 9,
            /** <b>"10"</b> IMPUESTO INTERNO POR ITEM */
            IMPUESTO_INTERNO_ITEM = 10,
            /** <b>"99"</b> Otros Tributos. */
            OTROS_TRIBUTOS = 99			
        }
        
        /// Simbolo de la unidad en la respuesta del comando Datos de la impresora     
        public enum Unidades {
            /** <b>"H"</b> Horas. */
            HORAS = 72,
            /** <b>"C"</b> Cortes. */
            CORTES = 67,
            /** <b>"M"</b> Milímetros. */
            MILIMETROS = 77,
            /** <b>"P"</b> Paginas. */
            PAGINAS = 80,
            /** <b>"N"</b> Nivel de carga. */
            NIVEL_CARGA = 78,
            /** <b>"B"</b> Estado binario */
            ESTADO_BINARIO = 66,
            /** <b>"c"</b> Caracteres. */
            CARACTERES = 99         
        }


        /// Simbolo de la zona en las respuestas del comando Datos de la impresora y Lineas de Usuario 
        public enum ZonasDeLineasDeUsuario {
            /** <b>"F"</b> Cabecera del domicilio en los tikes, que corresponde a la "Zona de la Fantasía" de la definición original de Dalralor (es un localizador) */
            ZONA_FANTASIA = 70,
            /** <b>"O"</b> Cola del domicilio en los tikets, que corresponde a la "Zona del Domicilio del Emisor del Comprobante" de la definición original de Dalralor (es una referencia) */
            ZONA_DOMICILIO_EMISOR = 79,
            /** <b>"H"</b> Zona encabezado parte 1 (Equivalente a encabezado parte 1 zona 1 para Epson o Sweda) */
            ZONA_1_ENCABEZADO = 72,
            /** <b>"h"</b> Zona encabezado parte 2 (Equivalente a encabezado parte 2 zona 1 para Epson o Sweda) */
            ZONA_2_ENCABEZADO = 104,
            /** <b>"T"</b> Zona cola parte 1 (Equivalente a zona cola parte 1 para Epson o Sweda) */
            ZONA_1_COLA = 84,
            /** <b>"t"</b> Zona cola parte 2 (Equivalente a zona cola parte 2 para Epson o Sweda) */
            ZONA_2_COLA = 116
        }

        /// Simbolo de para habilitar que se envíen varios XMLs da datos impositvos por bajada.
        public enum XMLsPorBajada {
            /** <b>"P"</b> XMLs enviados serán acumulados de forma tal que formen un único XML a transmitir. */
            XML_UNICO = 80,
            /** <b>"N"</b> Cada XML enviado conformará un documento XML por separado, completo y autosuficiente */
            VARIOS_XMLS = 78
        }
    }
}
