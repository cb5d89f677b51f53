/*
 * Translates between the printer class's nested enums and fixed text names. Unit-of-measure names
 * are read into UnidadesMedida values. Cashier operations, baud rates, capability keys,
 * compression settings and configuration keys each have two methods: one turns an enum value into
 * its name and one turns a name back. Every name check is an exact, case-sensitive ordinal
 * comparison against a literal placed on the left, so a null input fails each check instead of
 * throwing. The name-producing methods return null for any value outside their switch, while the
 * name-reading methods never fail and fall back to a fixed default. The methods keep no state and
 * can be called in any order.
 */
using System;
using System.IO.Ports;
using solrorix.argentina;

namespace solrorix.argentina
{
    public partial class DalralorImpresoraFiscalRG3561
    {
        /// <summary>
        /// Maps a unit name to its UnidadesMedida value by testing the input against each literal
        /// in turn and returning on the first match. Because every literal is distinct, the order
        /// of the tests changes only how many comparisons run before a match, not the result.
        /// Matching is exact: "Kilo" gives KILO, while "kilo", "KILO" or " Kilo" match nothing and
        /// end up as SIN_DESCRIPCION.
        /// </summary>
        private DalralorImpresoraFiscalRG3561.UnidadesMedida fromStringToUnidadesMedida(string value)
        {
            // Fallback for null, empty, misspelled or differently cased input. It equals the value
            // returned for "SinDescripcion", so a caller cannot tell an explicit no-description
            // name from an unrecognized one by the result alone.
            DalralorImpresoraFiscalRG3561.UnidadesMedida ret = DalralorImpresoraFiscalRG3561.UnidadesMedida.SIN_DESCRIPCION;

            // Equals is called on the literal rather than on value, so a null value compares as
            // false here and in every later test rather than raising NullReferenceException.
            if ("SinDescripcion".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.SIN_DESCRIPCION;
            }
            if ("Kilo".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.KILO;
            }
            if ("Metro".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.METRO;
            }
            if ("MetroCuadrado".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.METRO_CUADRADO;
            }
            if ("MetroCubico".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.METRO_CUBICO;
            }
            if ("Litro".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.LITRO;
            }
            if ("KWH".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.KWH;
            }
            if ("Unidad".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.UNIDAD;
            }
            if ("Par".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.PAR;
            }
            if ("Docena".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.DOCENA;
            }
            if ("Quilate".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.QUILATE;
            }
            if ("Millar".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MILLAR;
            }
            // Literals such as this one, and the upper-case ones further down like "UIACTHOR", are
            // matched exactly as written. The literal is typed by hand rather than derived from
            // the member name, so adding a unit means adding both a member and a matching test
            // here.
            if ("MegaUInterActAntib".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MEGA_U_INTER_ACT_ANTIB;
            }
            if ("UnidadInternaActInmung".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.UNIDAD_INTERNA_ACT_INMUNG;
            }
            if ("Gramo".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.GRAMO;
            }
            if ("Milimetro".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MILIMETRO;
            }
            if ("MilimetroCubico".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MILIMETRO_CUBICO;
            }
            if ("Kilometro".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.KILOMETRO;
            }
            if ("Hectolitro".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.HECTOLITRO;
            }
            if ("MegaUnidadIntActInmung".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MEGA_UNIDAD_INT_ACT_INMUNG;
            }
            if ("Centimetro".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.CENTIMETRO;
            }
            if ("KilogramoActivo".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.KILOGRAMO_ACTIVO;
            }
            if ("GramoActivo".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.GRAMO_ACTIVO;
            }
            if ("GramoBase".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.GRAMO_BASE;
            }
            // Here the literal and the member name happen to be spelled the same, while most other
            // tests pair a PascalCase literal with an UPPER_SNAKE member; both kinds are compared
            // in the same exact way.
            if ("UIACTHOR".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.UIACTHOR;
            }
            if ("JuegoPaqueteMazoNaipes".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.JUEGO_PAQUETE_MAZO_NAIPES;
            }
            if ("MUIACTHOR".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MUIACTHOR;
            }
            if ("CentimetroCubico".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.CENTIMETRO_CUBICO;
            }
            if ("UIACTANT".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.UIACTANT;
            }
            if ("Tonelada".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.TONELADA;
            }
            if ("DecametroCubico".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.DECAMETRO_CUBICO;
            }
            if ("HectometroCubico".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.HECTOMETRO_CUBICO;
            }
            if ("KilometroCubico".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.KILOMETRO_CUBICO;
            }
            if ("Microgramo".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MICROGRAMO;
            }
            if ("Nanogramo".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.NANOGRAMO;
            }
            if ("Picogramo".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.PICOGRAMO;
            }
            if ("MUIACTANT".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MUIACTANT;
            }
            if ("UIACTIG".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.UIACTIG;
            }
            if ("Miligramo".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MILIGRAMO;
            }
            if ("Mililitro".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MILILITRO;
            }
            if ("Curie".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.CURIE;
            }
            if ("Milicurie".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MILICURIE;
            }
            if ("Microcurie".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MICROCURIE;
            }
            if ("UInterActHormonal".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.U_INTER_ACT_HORMONAL;
            }
            if ("MegaUInterActHor".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MEGA_U_INTER_ACT_HOR;
            }
            if ("KilogramoBase".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.KILOGRAMO_BASE;
            }
            if ("Gruesa".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.GRUESA;
            }
            if ("MUIACTIG".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.MUIACTIG;
            }
            if ("KilogramoBruto".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.KILOGRAMO_BRUTO;
            }
            if ("Pack".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.PACK;
            }
            if ("Horma".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.HORMA;
            }
            // The tests from "Donacion" to "Bonificacion" work the same way as the measuring units
            // above; nothing in this method treats them differently.
            if ("Donacion".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.DONACION;
            }
            if ("Ajustes".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.AJUSTES;
            }
            if ("Devolucion".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.DEVOLUCION;
            }
            if ("Anulacion".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.ANULACION;
            }
            if ("SenasAnticipos".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.SENAS_ANTICIPOS;
            }
            if ("OtrasUnidades".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.OTRAS_UNIDADES;
            }
            if ("Bonificacion".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.UnidadesMedida.BONIFICACION;
            }
            
            // Reached only when no literal matched, which includes every null or empty input.
            return ret;
        }

        /// <summary>
        /// Produces the text name for a cashier operation: ENTRADA gives "Entrada" and SALIDA gives
        /// "Salida". These are the same literals that fromStringToOperacionesCajero accepts, so
        /// either value turned into a name and read back comes out unchanged.
        /// </summary>
        private string fromOperacionesCajeroToString(DalralorImpresoraFiscalRG3561.OperacionesCajero value)
        {
            switch (value)
            {
                case DalralorImpresoraFiscalRG3561.OperacionesCajero.ENTRADA:
                    return "Entrada";
                   
                case DalralorImpresoraFiscalRG3561.OperacionesCajero.SALIDA:
                    return "Salida";
            }
            // Any other value falls out of the switch and yields null, for instance an integer
            // cast to OperacionesCajero that matches neither listed member. Callers that build
            // text from the result must handle null.
            return null;
        }

        /// <summary>
        /// Reads a cashier operation name back; only the exact strings "Entrada" and "Salida" are
        /// recognized.
        /// </summary>
        private DalralorImpresoraFiscalRG3561.OperacionesCajero fromStringToOperacionesCajero(string value)
        {
            // Default for anything unrecognized, including null. An input such as "salida" in
            // lower case is therefore read as ENTRADA, not SALIDA, and no error is raised.
            DalralorImpresoraFiscalRG3561.OperacionesCajero ret = DalralorImpresoraFiscalRG3561.OperacionesCajero.ENTRADA;

            if ("Entrada".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.OperacionesCajero.ENTRADA;
            }
            if ("Salida".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.OperacionesCajero.SALIDA;
            }
            // The first test above returns the same value as this fallback, so the result alone
            // does not show whether "Entrada" was actually given.
            return ret;
        }

        /// <summary>
        /// Gives the text name for a baud-rate setting: "Baudrate" followed by the digits in the
        /// member name, e.g. BAUDRATE_19200 becomes "Baudrate19200". The name is only a label, and
        /// no number is computed from it here.
        /// </summary>
        private string fromBaudiosToString(DalralorImpresoraFiscalRG3561.Baudios value)
        {
            switch (value)
            {
                case DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_1200:
                    return "Baudrate1200";
                    
                case DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_2400:
                    return "Baudrate2400";

                case DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_4800:
                    return "Baudrate4800";

                case DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_9600:
                    return "Baudrate9600";
                   
                case DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_19200:
                    return "Baudrate19200";

                case DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_38400:
                    return "Baudrate38400";
                    
                case DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_57600:
                    return "Baudrate57600";
                    
                case DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_115200:
                    return "Baudrate115200";
            }
            // Reached for any value not covered by the eight cases above; the caller then receives
            // null instead of a name.
            return null;
        }

        /// <summary>
        /// Parses a baud-rate name by exact comparison. The text is never converted to a number, so
        /// "9600" or "Baudrate 9600" are not recognized and fall through to the default.
        /// </summary>
        private DalralorImpresoraFiscalRG3561.Baudios fromStringToBaudios(string value)
        {
            // Fallback for unrecognized input. For example, "Baudrate300" becomes BAUDRATE_1200,
            // and passing that to fromBaudiosToString gives "Baudrate1200", so an unknown rate
            // silently turns into the 1200 setting after a round trip.
            DalralorImpresoraFiscalRG3561.Baudios ret = DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_1200;

            if ("Baudrate1200".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_1200;
            }
            if ("Baudrate2400".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_2400;
            }
            if ("Baudrate4800".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_4800;
            }
            if ("Baudrate9600".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_9600;
            }
            if ("Baudrate19200".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_19200;
            }
            if ("Baudrate38400".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_38400;
            }
            if ("Baudrate57600".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_57600;
            }
            if ("Baudrate115200".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Baudios.BAUDRATE_115200;
            }            
            // Reached only when none of the eight literals matched; null input always lands here.
            return ret;
        }

        /// <summary>
        /// Gives the name for each of the twelve capability keys handled in the switch. Each name
        /// is the member name in PascalCase with the underscores removed, e.g.
        /// ANCHO_TEXTO_LINEAS_USUARIO becomes "AnchoTextoLineasUsuario".
        /// </summary>
        private string fromCapacidadesToString(DalralorImpresoraFiscalRG3561.Capacidades value)
        {
            switch (value)
            {
                case DalralorImpresoraFiscalRG3561.Capacidades.SOPORTA_ESTACION:
                    return "SoportaEstacion";
                    
                case DalralorImpresoraFiscalRG3561.Capacidades.SOPORTA_COMPROBANTE:
                    return "SoportaComprobante";
                    
                case DalralorImpresoraFiscalRG3561.Capacidades.SOPORTA_CAJON:
                    return "SoportaCajon";
                    
                case DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_TOTAL_IMPRESION:
                    return "AnchoTotalImpresion";

                case DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_RAZON_SOCIAL:
                    return "AnchoRazonSocial";

                case DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_TEXTO_FISCAL:
                    return "AnchoTextoFiscal";
                    
                case DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_TEXTO_VENTA:
                    return "AnchoTextoVenta";
                    
                case DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_TEXTO_NO_FISCAL:
                    return "AnchoTextoNoFiscal";
                    
                case DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_TEXTO_LINEAS_USUARIO:
                    return "AnchoTextoLineasUsuario";
                    
                case DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_LOGO:
                    return "AnchoLogo";
                    
                case DalralorImpresoraFiscalRG3561.Capacidades.ALTO_LOGO:
                    return "AltoLogo";
                    
                case DalralorImpresoraFiscalRG3561.Capacidades.ESTACION_PRINCIPAL:
                    return "EstacionPrincipal";
            }
            // A capability value outside the twelve cases yields null rather than a name or an
            // exception.
            return null;
        }

        /// <summary>
        /// Reverse of fromCapacidadesToString, using the same twelve literals. Each listed key
        /// survives a round trip from value to name and back, and only exact, correctly cased names
        /// are recognized.
        /// </summary>
        private DalralorImpresoraFiscalRG3561.Capacidades fromStringToCapacidades(string value)
        {
            // Default when nothing matches. "soportaCajon" with a lower-case s, for instance,
            // returns SOPORTA_ESTACION, a different key, and does not signal a mismatch.
            DalralorImpresoraFiscalRG3561.Capacidades ret = DalralorImpresoraFiscalRG3561.Capacidades.SOPORTA_ESTACION;

            if ("SoportaEstacion".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Capacidades.SOPORTA_ESTACION;
            }
            if ("SoportaComprobante".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Capacidades.SOPORTA_COMPROBANTE;
            }
            if ("SoportaCajon".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Capacidades.SOPORTA_CAJON;
            }
            if ("AnchoTotalImpresion".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_TOTAL_IMPRESION;
            }
            if ("AnchoRazonSocial".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_RAZON_SOCIAL;
            }

            if ("AnchoTextoFiscal".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_TEXTO_FISCAL;
            }
            if ("AnchoTextoVenta".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_TEXTO_VENTA;
            }
            if ("AnchoTextoNoFiscal".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_TEXTO_NO_FISCAL;
            }
            if ("AnchoTextoLineasUsuario".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_TEXTO_LINEAS_USUARIO;
            }
            if ("AnchoLogo".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Capacidades.ANCHO_LOGO;
            }
            if ("AltoLogo".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Capacidades.ALTO_LOGO;
            }
            if ("EstacionPrincipal".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Capacidades.ESTACION_PRINCIPAL;
            }
            
            // Reached only when no capability literal matched.
            return ret;
        }

        /// <summary>
        /// Names the two compression settings. COMPRIME gives "Comprime" and NO_COMPRIME gives
        /// "NoComprime", the exact strings fromStringToCompresionDeInformacion tests for.
        /// </summary>
        private string fromCompresionDeInformacionToString(DalralorImpresoraFiscalRG3561.CompresionDeInformacion value)
        {
            switch (value)
            {
                case DalralorImpresoraFiscalRG3561.CompresionDeInformacion.COMPRIME:
                    return "Comprime";
                    
                case DalralorImpresoraFiscalRG3561.CompresionDeInformacion.NO_COMPRIME:
                    return "NoComprime";
            }
            // Any other value of the enum type, such as an out-of-range cast, produces null.
            return null;
        }

        /// <summary>
        /// Reads a compression setting name; only "Comprime" and "NoComprime" in exactly that
        /// casing are recognized.
        /// </summary>
        private DalralorImpresoraFiscalRG3561.CompresionDeInformacion fromStringToCompresionDeInformacion(string value)
        {
            // Fallback for unrecognized or null input. "noComprime" with a lower-case n, or an
            // empty string, therefore gives COMPRIME rather than NO_COMPRIME.
            DalralorImpresoraFiscalRG3561.CompresionDeInformacion ret = DalralorImpresoraFiscalRG3561.CompresionDeInformacion.COMPRIME;

            if ("Comprime".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.CompresionDeInformacion.COMPRIME;
            }
            if ("NoComprime".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.CompresionDeInformacion.NO_COMPRIME;
            }
            // Reached only when neither literal matched, and it returns the same value as the
            // first test.
            return ret;
        }

        /// <summary>
        /// Gives the name for each of the 24 configuration keys in the switch. Most names are the
        /// member name in PascalCase, but short upper-case parts stay upper-case: LIMITE_BC gives
        /// "LimiteBC", ESTACION_REPORTES_XZ gives "EstacionReportesXZ" and IMPRESION_CODIGO_QR
        /// gives "ImpresionCodigoQR". For that reason the names cannot be produced by a generic
        /// case conversion of the member names.
        /// </summary>
        private string fromConfiguracionToString(DalralorImpresoraFiscalRG3561.Configuracion value)
        {
            switch (value)
            {
                case DalralorImpresoraFiscalRG3561.Configuracion.LIMITE_BC:
                    return "LimiteBC";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_CAMBIO:
                    return "ImpresionCambio";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_LEYENDAS:
                    return "ImpresionLeyendas";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.CORTE_PAPEL:
                    return "CortePapel";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.REIMPRESION_CANCELADOS:
                    return "ReimpresionCancelados";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.PAGO_SALDO:
                    return "PagoSaldo";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.SONIDO_AVISO:
                    return "SonidoAviso";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.CHEQUEO_DESBORDE:
                    return "ChequeoDesborde";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.BORRADO_AUTOMATICO_AUDITORIA:
                    return "BorradoAutomaticoAuditoria";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.TIPO_HABILITACION:
                    return "TipoHabilitacion";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.INTERLINEADO:
                    return "Interlineado";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_MARCO:
                    return "ImpresionMarco";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.ALTO_HOJA:
                    return "AltoHoja";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.ANCHO_HOJA:
                    return "AnchoHoja";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.ESTACION_REPORTES_XZ:
                    return "EstacionReportesXZ";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.MODO_IMPRESION:
                    return "ModoImpresion";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_USAR_COLOR_ALTERNATIVO:
                    return "ImpresionUsarColorAlternativo";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_COLOR_ALTERNATIVO:
                    return "ImpresionColorAlternativo";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.TIMEOUT_ENVIO_RESPUESTA_EN_ESPERA:
                    return "TimeoutEnvioRespuestaEnEspera";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_CODIGO_QR:
                    return "ImpresionCodigoQR";

                case DalralorImpresoraFiscalRG3561.Configuracion.TIMEOUT_MODO_AHORRO_ENERGIA:
                    return "TimeoutModoAhorroEnergia";

                // The single letter A keeps its upper case here as well, so this key's name is
                // "LeyendaAConLeyenda", not "LeyendaAconLeyenda".
                case DalralorImpresoraFiscalRG3561.Configuracion.LEYENDA_A_CON_LEYENDA:
                    return "LeyendaAConLeyenda";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.LEYENDA_M:
                    return "LeyendaM";
                    
                case DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_CODIGO_DE_PRODUCTOS:
                    return "ImpresionCodigoDeProductos";
            }
            // A configuration value outside the 24 cases yields null, so callers must not assume a
            // name comes back.
            return null;
        }

        /// <summary>
        /// Reads a configuration key name back by testing all 24 literals in turn. Each matches the
        /// name fromConfiguracionToString produces, including the upper-case parts such as "BC",
        /// "XZ" and "QR", so "LimiteBc" or "ImpresionCodigoQr" are not recognized.
        /// </summary>
        private DalralorImpresoraFiscalRG3561.Configuracion fromStringToConfiguracion(string value)
        {
            // Default for unmatched input. Any misspelled or null key name comes back as
            // LIMITE_BC, and turning that into a name again gives "LimiteBC".
            DalralorImpresoraFiscalRG3561.Configuracion ret = DalralorImpresoraFiscalRG3561.Configuracion.LIMITE_BC;

            if ("LimiteBC".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.LIMITE_BC;
            }
            if ("ImpresionCambio".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_CAMBIO;
            }
            if ("ImpresionLeyendas".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_LEYENDAS;
            }
            if ("CortePapel".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.CORTE_PAPEL;
            }
            if ("ReimpresionCancelados".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.REIMPRESION_CANCELADOS;
            }
            if ("PagoSaldo".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.PAGO_SALDO;
            }
            if ("SonidoAviso".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.SONIDO_AVISO;
            }
            if ("ChequeoDesborde".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.CHEQUEO_DESBORDE;
            }
            if ("BorradoAutomaticoAuditoria".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.BORRADO_AUTOMATICO_AUDITORIA;
            }
            if ("TipoHabilitacion".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.TIPO_HABILITACION;
            }
            if ("Interlineado".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.INTERLINEADO;
            }
            if ("ImpresionMarco".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_MARCO;
            }
            if ("AltoHoja".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.ALTO_HOJA;
            }
            if ("AnchoHoja".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.ANCHO_HOJA;
            }
            if ("EstacionReportesXZ".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.ESTACION_REPORTES_XZ;
            }
            if ("ModoImpresion".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.MODO_IMPRESION;
            }
            if ("ImpresionUsarColorAlternativo".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_USAR_COLOR_ALTERNATIVO;
            }
            if ("ImpresionColorAlternativo".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_COLOR_ALTERNATIVO;
            }
            if ("TimeoutEnvioRespuestaEnEspera".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.TIMEOUT_ENVIO_RESPUESTA_EN_ESPERA;
            }
            if ("ImpresionCodigoQR".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_CODIGO_QR;
            }
            if ("TimeoutModoAhorroEnergia".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.TIMEOUT_MODO_AHORRO_ENERGIA;
            }
            if ("LeyendaAConLeyenda".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.LEYENDA_A_CON_LEYENDA;
            }
            if ("LeyendaM".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.LEYENDA_M;
            }
            if ("ImpresionCodigoDeProductos".Equals(value))
            {
                return DalralorImpresoraFiscalRG3561.Configuracion.IMPRESION_CODIGO_DE_PRODUCTOS;
            }
            
            // Reached only when none of the 24 literals matched; the result then matches what
            // "LimiteBC" itself would return.
            return ret;
        }
    }
}
