/*
 * Declares the response holders nested in DalralorImpresoraFiscalRG3561. They are plain mutable
 * classes whose only behaviour is a getX/setX pair per private field, with no parsing, validation
 * or arithmetic. Values enter only through the setters and leave only through the getters, so
 * whatever fills an instance decides every value and whether the values agree with one another. No
 * call order is required: a getter called before its setter returns the C# default of the field
 * type, such as 0, null, DateTime.MinValue, TimeSpan.Zero or the type's default value.
 * RespuestaConsultarAcumuladosCierreZeta combines a Registro value with four record holders
 * created eagerly, and RespuestaConsultarZona likewise owns one AtributosDeTexto instance. No
 * state is shared between instances.
 */
using System;

using solrorix.argentina;

namespace solrorix.argentina {
    public partial class DalralorImpresoraFiscalRG3561 {
        public partial class RespuestaConsultarDatosInicializacion {
            /// <summary>
            /// These fields sit in a partial class, so every other declaration of
            /// RespuestaConsultarDatosInicializacion in the same assembly compiles into the same
            /// type. Those declarations can read or write these private fields directly, without
            /// going through the accessors below.
            /// </summary>
            private TiposDeResponsabilidadesImpresor ResponsabilidadIVA;
            /// <summary>
            /// Holds a full DateTime. Until setFechaInicioActividadesCompleta runs, it is
            /// DateTime.MinValue, the value that separates "never set" from any real value a setter
            /// stored.
            /// </summary>
            private DateTime FechaInicioActividadesCompleta;

            /// <summary>
            /// Returns the stored value unchanged. If setResponsabilidadIVA was never called, the
            /// result is default(TiposDeResponsabilidadesImpresor).
            /// </summary>
            public TiposDeResponsabilidadesImpresor getResponsabilidadIVA()
            {
                return ResponsabilidadIVA;
            }
            /// <summary>
            /// The parameter shares the field's name, so the this qualifier is what makes the
            /// assignment reach the field. Without it, the parameter would be assigned to itself
            /// and the field would keep its previous value.
            /// </summary>
            public void setResponsabilidadIVA(TiposDeResponsabilidadesImpresor ResponsabilidadIVA)
            {
                this.ResponsabilidadIVA = ResponsabilidadIVA;
            }
            /// <summary>
            /// Returns the DateTime as stored, including any time-of-day part the setter received;
            /// nothing here truncates it to a date.
            /// </summary>
            public DateTime getFechaInicioActividadesCompleta()
            {
                return FechaInicioActividadesCompleta;
            }
            /// <summary>
            /// Accepts any DateTime, including DateTime.MinValue, so a caller cannot later tell an
            /// explicit MinValue from a value that was never set.
            /// </summary>
            public void setFechaInicioActividadesCompleta(DateTime FechaInicioActividadesCompleta)
            {
                this.FechaInicioActividadesCompleta = FechaInicioActividadesCompleta;
            }

        }

        /// <summary>
        /// Groups four values that travel together: a TiposComprobante code, two ints and a
        /// DateTime. No member checks their ranges or their relation to each other.
        /// </summary>
        public class RespuestaConsultarDocumentoAsociado {
            private TiposComprobante CodigoComprobante;
            /// <summary>
            /// Starts at 0 and takes any int the setter receives, negatives included.
            /// </summary>
            private int NumeroPos;
            private int NumeroComprobante;
            /// <summary>
            /// Defaults to DateTime.MinValue until setFechaComprobante is called.
            /// </summary>
            private DateTime FechaComprobante;

            /// <summary>
            /// Returns default(TiposComprobante) when setCodigoComprobante was never called.
            /// </summary>
            public TiposComprobante getCodigoComprobante()
            {
                return CodigoComprobante;
            }
            public void setCodigoComprobante(TiposComprobante CodigoComprobante)
            {
                this.CodigoComprobante = CodigoComprobante;
            }
            public int getNumeroPos()
            {
                return NumeroPos;
            }
            /// <summary>
            /// Stores the int as given. For example, setNumeroPos(-3) followed by getNumeroPos()
            /// returns -3, because no bound is applied.
            /// </summary>
            public void setNumeroPos(int NumeroPos)
            {
                this.NumeroPos = NumeroPos;
            }
            public int getNumeroComprobante()
            {
                return NumeroComprobante;
            }
            /// <summary>
            /// Like setNumeroPos, this accepts 0, negatives and int.MaxValue alike; the two numbers
            /// are not linked.
            /// </summary>
            public void setNumeroComprobante(int NumeroComprobante)
            {
                this.NumeroComprobante = NumeroComprobante;
            }
            public DateTime getFechaComprobante()
            {
                return FechaComprobante;
            }
            /// <summary>
            /// Overwrites any earlier value; there is no history, so only the last call survives.
            /// </summary>
            public void setFechaComprobante(DateTime FechaComprobante)
            {
                this.FechaComprobante = FechaComprobante;
            }

        }

        /// <summary>
        /// Mixes fields wrapped by accessors with one public field, Atributos, which callers reach
        /// directly rather than through a get/set pair.
        /// </summary>
        public class RespuestaConsultarZona {
            private string Descripcion;
            /// <summary>
            /// Created together with each instance, so Atributos is non-null right after
            /// construction and callers can change its members in place. Being a public field, it
            /// can still be replaced, or set to null, from outside.
            /// </summary>
            public Dalralor_Funcs.AtributosDeTexto Atributos = new Dalralor_Funcs.AtributosDeTexto();
            /// <summary>
            /// Plain int with no bound: 0, negative values and very large values are all stored as
            /// given.
            /// </summary>
            private int MaximaCantidadLineas;


            /// <summary>
            /// Returns null when setDescripcion was never called.
            /// </summary>
            public string getDescripcion()
            {
                return Descripcion;
            }
            /// <summary>
            /// Stores the string reference given. C# strings are immutable, so later work on the
            /// caller's side cannot change it. Null and the empty string are kept exactly as
            /// passed.
            /// </summary>
            public void setDescripcion(string Descripcion)
            {
                this.Descripcion = Descripcion;
            }
            public int getMaximaCantidadLineas()
            {
                return MaximaCantidadLineas;
            }
            /// <summary>
            /// No check against Descripcion or Atributos; the count is independent of how long the
            /// text is.
            /// </summary>
            public void setMaximaCantidadLineas(int MaximaCantidadLineas)
            {
                this.MaximaCantidadLineas = MaximaCantidadLineas;
            }
        }

        /// <summary>
        /// Keeps the date and the time of day in separate fields and never combines them. For a
        /// single moment, a caller adds them itself: getFecha().Date + getHora(), with Fecha at
        /// midnight and Hora of 13:45:00, gives that day at 13:45.
        /// </summary>
        public class RespuestaConsultarFechaHora {
            /// <summary>
            /// Full DateTime, so any time part the setter passes is kept alongside Hora rather than
            /// replaced by it.
            /// </summary>
            private DateTime Fecha;
            /// <summary>
            /// A TimeSpan, not a clock value. It can exceed 24 hours or be negative, and is
            /// TimeSpan.Zero until setHora runs.
            /// </summary>
            private TimeSpan Hora;

            public DateTime getFecha()
            {
                return Fecha;
            }
            public void setFecha(DateTime Fecha)
            {
                this.Fecha = Fecha;
            }
            public TimeSpan getHora()
            {
                return Hora;
            }
            /// <summary>
            /// Accepts any TimeSpan. A value of 25 hours is stored as is, and would carry into the
            /// next day if a caller added it to Fecha.
            /// </summary>
            public void setHora(TimeSpan Hora)
            {
                this.Hora = Hora;
            }

        }

        /// <summary>
        /// Every field except VersionProtocolo is a string, so values are kept as text and never
        /// parsed or compared here.
        /// </summary>
        public class RespuestaConsultarVersion {
            private string Version;
            private string Marca;
            private string NombreProducto;
            private string VersionMotor;
            /// <summary>
            /// Held as a string, not a DateTime, so no date validation or parsing happens on set or
            /// get.
            /// </summary>
            private string FechaFirmware;
            /// <summary>
            /// The only numeric field in this class; it is 0 until setVersionProtocolo runs.
            /// </summary>
            private int VersionProtocolo;

            public string getVersion()
            {
                return Version;
            }
            /// <summary>
            /// If a caller compares stored Version strings ordinally, "10" sorts before "9", since
            /// comparison goes character by character.
            /// </summary>
            public void setVersion(string Version)
            {
                this.Version = Version;
            }
            public string getMarca()
            {
                return Marca;
            }
            public void setMarca(string Marca)
            {
                this.Marca = Marca;
            }
            public string getNombreProducto()
            {
                return NombreProducto;
            }
            public void setNombreProducto(string NombreProducto)
            {
                this.NombreProducto = NombreProducto;
            }
            public string getVersionMotor()
            {
                return VersionMotor;
            }
            public void setVersionMotor(string VersionMotor)
            {
                this.VersionMotor = VersionMotor;
            }
            public string getFechaFirmware()
            {
                return FechaFirmware;
            }
            public void setFechaFirmware(string FechaFirmware)
            {
                this.FechaFirmware = FechaFirmware;
            }
            public int getVersionProtocolo()
            {
                return VersionProtocolo;
            }
            /// <summary>
            /// Any int is accepted; the value is not checked against Version or VersionMotor.
            /// </summary>
            public void setVersionProtocolo(int VersionProtocolo)
            {
                this.VersionProtocolo = VersionProtocolo;
            }
        }

        /// <summary>
        /// Five independent values. Nothing requires NombreParametro and NumeroParametro to agree.
        /// </summary>
        public class RespuestaConsultarUltimoError {
            private string UltimoError;
            /// <summary>
            /// Stays 0 when never set, which reads the same as an explicitly stored 0.
            /// </summary>
            private int NumeroParametro;
            private string Descripcion;
            private string Contexto;
            private string NombreParametro;

            public string getUltimoError()
            {
                return UltimoError;
            }
            /// <summary>
            /// Null and empty strings are stored unchanged; nothing trims or normalises the text.
            /// </summary>
            public void setUltimoError(string UltimoError)
            {
                this.UltimoError = UltimoError;
            }
            public int getNumeroParametro()
            {
                return NumeroParametro;
            }
            public void setNumeroParametro(int NumeroParametro)
            {
                this.NumeroParametro = NumeroParametro;
            }
            public string getDescripcion()
            {
                return Descripcion;
            }
            public void setDescripcion(string Descripcion)
            {
                this.Descripcion = Descripcion;
            }
            public string getContexto()
            {
                return Contexto;
            }
            /// <summary>
            /// Contexto is independent of Descripcion and UltimoError; each setter touches only its
            /// own field.
            /// </summary>
            public void setContexto(string Contexto)
            {
                this.Contexto = Contexto;
            }
            public string getNombreParametro()
            {
                return NombreParametro;
            }
            public void setNombreParametro(string NombreParametro)
            {
                this.NombreParametro = NombreParametro;
            }
        }

        /// <summary>
        /// Wraps a single int with accessors, so the value can travel as its own distinct type.
        /// </summary>
        public class RespuestaPedirReimpresion {
            private int NumeroDeCopia;

            public int getNumeroDeCopia()
            {
                return NumeroDeCopia;
            }
            /// <summary>
            /// Any int is stored, including 0 and negative values.
            /// </summary>
            public void setNumeroDeCopia(int NumeroDeCopia)
            {
                this.NumeroDeCopia = NumeroDeCopia;
            }

        }

        /// <summary>
        /// The three address values are plain strings and are never parsed, so any text, null or
        /// empty is kept as given.
        /// </summary>
        public class RespuestaConsultarConfiguracionRed {
            private string DireccionIP;
            private string Mascara;
            private string Gateway;
            /// <summary>
            /// Stored independently of the three string fields. Changing DHCP neither clears nor
            /// checks DireccionIP, Mascara or Gateway.
            /// </summary>
            private SiNo DHCP;

            public string getDireccionIP()
            {
                return DireccionIP;
            }
            /// <summary>
            /// The string is stored as is; no format check is made on set or on get.
            /// </summary>
            public void setDireccionIP(string DireccionIP)
            {
                this.DireccionIP = DireccionIP;
            }
            public string getMascara()
            {
                return Mascara;
            }
            public void setMascara(string Mascara)
            {
                this.Mascara = Mascara;
            }
            public string getGateway()
            {
                return Gateway;
            }
            public void setGateway(string Gateway)
            {
                this.Gateway = Gateway;
            }
            public SiNo getDHCP()
            {
                return DHCP;
            }
            /// <summary>
            /// Only replaces DHCP; the other three fields keep whatever values they already held.
            /// </summary>
            public void setDHCP(SiNo DHCP)
            {
                this.DHCP = DHCP;
            }
        }

        /// <summary>
        /// One of six classes with the same shape: an IdentificadorBloque paired with a string.
        /// They are separate types, so the compiler keeps a value of one from being passed where
        /// another is expected, even though their members match.
        /// </summary>
        public class RespuestaObtenerPrimerBloqueAuditoria {
            /// <summary>
            /// Holds default(IdentificadorBloque) until setRegistro runs.
            /// </summary>
            private IdentificadorBloque Registro;
            /// <summary>
            /// Text stored without parsing; null until setInformacion is called.
            /// </summary>
            private string Informacion;

            public IdentificadorBloque getRegistro()
            {
                return Registro;
            }
            public void setRegistro(IdentificadorBloque Registro)
            {
                this.Registro = Registro;
            }
            public string getInformacion()
            {
                return Informacion;
            }
            public void setInformacion(string Informacion)
            {
                this.Informacion = Informacion;
            }

        }
        /// <summary>
        /// Same two members as RespuestaObtenerPrimerBloqueAuditoria. No conversion exists between
        /// the two types, so code that handles both must copy Registro and Informacion member by
        /// member.
        /// </summary>
        public class RespuestaObtenerSiguienteBloqueAuditoria {
            private IdentificadorBloque Registro;
            private string Informacion;

            public IdentificadorBloque getRegistro()
            {
                return Registro;
            }
            /// <summary>
            /// Replaces the stored Registro only; Informacion is left as it was.
            /// </summary>
            public void setRegistro(IdentificadorBloque Registro)
            {
                this.Registro = Registro;
            }
            public string getInformacion()
            {
                return Informacion;
            }
            public void setInformacion(string Informacion)
            {
                this.Informacion = Informacion;
            }
        }

        /// <summary>
        /// Same two-member shape as the Auditoria pair, declared as its own type.
        /// </summary>
        public class RespuestaObtenerPrimerBloqueDocumento {
            private IdentificadorBloque Registro;
            private string Informacion;

            public IdentificadorBloque getRegistro()
            {
                return Registro;
            }
            public void setRegistro(IdentificadorBloque Registro)
            {
                this.Registro = Registro;
            }
            /// <summary>
            /// Returns the stored reference, which is null when setInformacion was never called.
            /// </summary>
            public string getInformacion()
            {
                return Informacion;
            }
            public void setInformacion(string Informacion)
            {
                this.Informacion = Informacion;
            }
        }

        /// <summary>
        /// Mirrors RespuestaObtenerPrimerBloqueDocumento field for field, as a distinct type.
        /// </summary>
        public class RespuestaObtenerSiguienteBloqueDocumento {
            private IdentificadorBloque Registro;
            private string Informacion;

            public IdentificadorBloque getRegistro()
            {
                return Registro;
            }
            public void setRegistro(IdentificadorBloque Registro)
            {
                this.Registro = Registro;
            }
            public string getInformacion()
            {
                return Informacion;
            }
            /// <summary>
            /// The string is stored as given, including empty or null.
            /// </summary>
            public void setInformacion(string Informacion)
            {
                this.Informacion = Informacion;
            }
        }

        /// <summary>
        /// Same shape again, Registro plus Informacion, as its own type.
        /// </summary>
        public class RespuestaObtenerPrimerBloqueLog {
            private IdentificadorBloque Registro;
            private string Informacion;

            public IdentificadorBloque getRegistro()
            {
                return Registro;
            }
            public void setRegistro(IdentificadorBloque Registro)
            {
                this.Registro = Registro;
            }
            public string getInformacion()
            {
                return Informacion;
            }
            /// <summary>
            /// Overwrites any earlier Informacion; only the latest call is kept.
            /// </summary>
            public void setInformacion(string Informacion)
            {
                this.Informacion = Informacion;
            }

        }

        /// <summary>
        /// Last of the six same-shaped types. A change to one of them is not reflected in the
        /// others, so the six must be edited separately.
        /// </summary>
        public class RespuestaObtenerSiguienteBloqueLog {
            private IdentificadorBloque Registro;
            private string Informacion;

            public IdentificadorBloque getRegistro()
            {
                return Registro;
            }
            public void setRegistro(IdentificadorBloque Registro)
            {
                this.Registro = Registro;
            }
            public string getInformacion()
            {
                return Informacion;
            }
            /// <summary>
            /// Stores the reference unchanged; strings are immutable, so the value cannot change
            /// after it is stored.
            /// </summary>
            public void setInformacion(string Informacion)
            {
                this.Informacion = Informacion;
            }
        }

        /// <summary>
        /// Five independent values with no cross-checks; each setter writes only its own field.
        /// </summary>
        public class RespuestaConsultarConfiguracionServidorCorreo {
            private string DireccionIP;
            /// <summary>
            /// No range check. setPuerto(70000) or setPuerto(-1) is stored and later returned
            /// unchanged.
            /// </summary>
            private int Puerto;
            private string DireccionRemitente;
            private string Usuario;
            /// <summary>
            /// Held like the other string fields and returned as is by getClave; null until set.
            /// </summary>
            private string Clave;

            public string getDireccionIP()
            {
                return DireccionIP;
            }
            public void setDireccionIP(string DireccionIP)
            {
                this.DireccionIP = DireccionIP;
            }
            public int getPuerto()
            {
                return Puerto;
            }
            /// <summary>
            /// Accepts the full int range, from int.MinValue to int.MaxValue.
            /// </summary>
            public void setPuerto(int Puerto)
            {
                this.Puerto = Puerto;
            }
            public string getDireccionRemitente()
            {
                return DireccionRemitente;
            }
            public void setDireccionRemitente(string DireccionRemitente)
            {
                this.DireccionRemitente = DireccionRemitente;
            }
            public string getUsuario()
            {
                return Usuario;
            }
            public void setUsuario(string Usuario)
            {
                this.Usuario = Usuario;
            }
            public string getClave()
            {
                return Clave;
            }
            /// <summary>
            /// Replaces the stored value; the previous string is no longer referenced by this
            /// instance.
            /// </summary>
            public void setClave(string Clave)
            {
                this.Clave = Clave;
            }

        }

        /// <summary>
        /// Single int wrapped in accessors; 0 until setNumeroZeta is called.
        /// </summary>
        public class RespuestaConsultarZetaBorrable {
            private int NumeroZeta;

            public int getNumeroZeta()
            {
                return NumeroZeta;
            }
            /// <summary>
            /// Any int is accepted, including 0 and negative values.
            /// </summary>
            public void setNumeroZeta(int NumeroZeta)
            {
                this.NumeroZeta = NumeroZeta;
            }
        }

        /// <summary>
        /// Flat record with ten numbered AlicuotaIVA/MontoIVA pairs and eleven numbered
        /// CodigoTributo/ImporteTributo pairs instead of arrays. The slot count is fixed by these
        /// declarations, so code that fills or reads the slots must name each numbered accessor,
        /// and a twelfth tributo has no slot.
        /// </summary>
        public class ConsultarAcumuladosCierreZetaRegDF {
            private TiposComprobante CodigoComprobante;
            /// <summary>
            /// NumeroInicial and NumeroFinal are not linked. Storing NumeroInicial 10 with
            /// NumeroFinal 5 keeps both values as given.
            /// </summary>
            private int NumeroInicial;
            private int NumeroFinal;
            /// <summary>
            /// Stored independently, not derived from the number range above.
            /// </summary>
            private int CantidadCancelados;
            /// <summary>
            /// Monetary values are double, so binary rounding applies: 0.1 + 0.2 computed by a
            /// caller gives 0.30000000000000004, and that value is stored as is.
            /// </summary>
            private double Total;
            private double TotalExento;
            private double TotalNoGravado;
            private double TotalGravado;
            private double TotalIVA;
            private double TotalTributos;
            /// <summary>
            /// AlicuotaIVA_n pairs with MontoIVA_n only by its numeric suffix. Setting MontoIVA_3
            /// without AlicuotaIVA_3 leaves the matching rate at 0.0.
            /// </summary>
            private double AlicuotaIVA_1;
            private double MontoIVA_1;
            private double AlicuotaIVA_2;
            private double MontoIVA_2;
            private double AlicuotaIVA_3;
            private double MontoIVA_3;
            private double AlicuotaIVA_4;
            private double MontoIVA_4;
            private double AlicuotaIVA_5;
            private double MontoIVA_5;
            private double AlicuotaIVA_6;
            private double MontoIVA_6;
            private double AlicuotaIVA_7;
            private double MontoIVA_7;
            private double AlicuotaIVA_8;
            private double MontoIVA_8;
            private double AlicuotaIVA_9;
            private double MontoIVA_9;
            private double AlicuotaIVA_10;
            private double MontoIVA_10;
            /// <summary>
            /// Each CodigoTributo_n pairs with ImporteTributo_n by suffix alone. An unset code
            /// reads as default(TiposTributos), even when its importe is non-zero.
            /// </summary>
            private TiposTributos CodigoTributo1;
            private double ImporteTributo1;
            private TiposTributos CodigoTributo2;
            private double ImporteTributo2;
            private TiposTributos CodigoTributo3;
            private double ImporteTributo3;
            private TiposTributos CodigoTributo4;
            private double ImporteTributo4;
            private TiposTributos CodigoTributo5;
            private double ImporteTributo5;
            private TiposTributos CodigoTributo6;
            private double ImporteTributo6;
            private TiposTributos CodigoTributo7;
            private double ImporteTributo7;
            private TiposTributos CodigoTributo8;
            private double ImporteTributo8;
            private TiposTributos CodigoTributo9;
            private double ImporteTributo9;
            private TiposTributos CodigoTributo10;
            private double ImporteTributo10;
            private TiposTributos CodigoTributo11;
            private double ImporteTributo11;

            #region Métodos setters y getters de la definición de la Clase
            public TiposComprobante getCodigoComprobante()
            {
                return CodigoComprobante;
            }
            /// <summary>
            /// Accepts any TiposComprobante value; nothing here compares it with the code held by
            /// RegDNFH or RegDNFH_NoAcum.
            /// </summary>
            public void setCodigoComprobante(TiposComprobante CodigoComprobante)
            {
                this.CodigoComprobante = CodigoComprobante;
            }
            public int getNumeroInicial()
            {
                return NumeroInicial;
            }
            public void setNumeroInicial(int NumeroInicial)
            {
                this.NumeroInicial = NumeroInicial;
            }
            public int getNumeroFinal()
            {
                return NumeroFinal;
            }
            public void setNumeroFinal(int NumeroFinal)
            {
                this.NumeroFinal = NumeroFinal;
            }
            public int getCantidadCancelados()
            {
                return CantidadCancelados;
            }
            public void setCantidadCancelados(int CantidadCancelados)
            {
                this.CantidadCancelados = CantidadCancelados;
            }
            /// <summary>
            /// Returns the stored value, not a sum. With TotalExento 10, TotalNoGravado 0 and
            /// TotalGravado 50, getTotal still returns whatever setTotal received.
            /// </summary>
            public double getTotal()
            {
                return Total;
            }
            public void setTotal(double Total)
            {
                this.Total = Total;
            }
            public double getTotalExento()
            {
                return TotalExento;
            }
            public void setTotalExento(double TotalExento)
            {
                this.TotalExento = TotalExento;
            }
            public double getTotalNoGravado()
            {
                return TotalNoGravado;
            }
            public void setTotalNoGravado(double TotalNoGravado)
            {
                this.TotalNoGravado = TotalNoGravado;
            }
            public double getTotalGravado()
            {
                return TotalGravado;
            }
            public void setTotalGravado(double TotalGravado)
            {
                this.TotalGravado = TotalGravado;
            }
            /// <summary>
            /// Not recomputed from the MontoIVA slots. With MontoIVA_1 at 21.0 and MontoIVA_2 at
            /// 10.5, getTotalIVA still returns whatever was stored, which may differ from 31.5.
            /// </summary>
            public double getTotalIVA()
            {
                return TotalIVA;
            }
            public void setTotalIVA(double TotalIVA)
            {
                this.TotalIVA = TotalIVA;
            }
            /// <summary>
            /// Likewise independent of the ImporteTributo slots; no method adds them up.
            /// </summary>
            public double getTotalTributos()
            {
                return TotalTributos;
            }
            public void setTotalTributos(double TotalTributos)
            {
                this.TotalTributos = TotalTributos;
            }
            /// <summary>
            /// Returns 0.0 for any slot that was never set, so an unused slot reads the same as a
            /// real zero rate.
            /// </summary>
            public double getAlicuotaIVA_1()
            {
                return AlicuotaIVA_1;
            }
            public void setAlicuotaIVA_1(double AlicuotaIVA_1)
            {
                this.AlicuotaIVA_1 = AlicuotaIVA_1;
            }
            public double getMontoIVA_1()
            {
                return MontoIVA_1;
            }
            public void setMontoIVA_1(double MontoIVA_1)
            {
                this.MontoIVA_1 = MontoIVA_1;
            }
            public double getAlicuotaIVA_2()
            {
                return AlicuotaIVA_2;
            }
            public void setAlicuotaIVA_2(double AlicuotaIVA_2)
            {
                this.AlicuotaIVA_2 = AlicuotaIVA_2;
            }
            public double getMontoIVA_2()
            {
                return MontoIVA_2;
            }
            public void setMontoIVA_2(double MontoIVA_2)
            {
                this.MontoIVA_2 = MontoIVA_2;
            }
            public double getAlicuotaIVA_3()
            {
                return AlicuotaIVA_3;
            }
            public void setAlicuotaIVA_3(double AlicuotaIVA_3)
            {
                this.AlicuotaIVA_3 = AlicuotaIVA_3;
            }
            public double getMontoIVA_3()
            {
                return MontoIVA_3;
            }
            public void setMontoIVA_3(double MontoIVA_3)
            {
                this.MontoIVA_3 = MontoIVA_3;
            }
            public double getAlicuotaIVA_4()
            {
                return AlicuotaIVA_4;
            }
            public void setAlicuotaIVA_4(double AlicuotaIVA_4)
            {
                this.AlicuotaIVA_4 = AlicuotaIVA_4;
            }
            public double getMontoIVA_4()
            {
                return MontoIVA_4;
            }
            public void setMontoIVA_4(double MontoIVA_4)
            {
                this.MontoIVA_4 = MontoIVA_4;
            }
            public double getAlicuotaIVA_5()
            {
                return AlicuotaIVA_5;
            }
            public void setAlicuotaIVA_5(double AlicuotaIVA_5)
            {
                this.AlicuotaIVA_5 = AlicuotaIVA_5;
            }
            public double getMontoIVA_5()
            {
                return MontoIVA_5;
            }
            public void setMontoIVA_5(double MontoIVA_5)
            {
                this.MontoIVA_5 = MontoIVA_5;
            }
            public double getAlicuotaIVA_6()
            {
                return AlicuotaIVA_6;
            }
            public void setAlicuotaIVA_6(double AlicuotaIVA_6)
            {
                this.AlicuotaIVA_6 = AlicuotaIVA_6;
            }
            public double getMontoIVA_6()
            {
                return MontoIVA_6;
            }
            public void setMontoIVA_6(double MontoIVA_6)
            {
                this.MontoIVA_6 = MontoIVA_6;
            }
            public double getAlicuotaIVA_7()
            {
                return AlicuotaIVA_7;
            }
            public void setAlicuotaIVA_7(double AlicuotaIVA_7)
            {
                this.AlicuotaIVA_7 = AlicuotaIVA_7;
            }
            public double getMontoIVA_7()
            {
                return MontoIVA_7;
            }
            public void setMontoIVA_7(double MontoIVA_7)
            {
                this.MontoIVA_7 = MontoIVA_7;
            }
            public double getAlicuotaIVA_8()
            {
                return AlicuotaIVA_8;
            }
            public void setAlicuotaIVA_8(double AlicuotaIVA_8)
            {
                this.AlicuotaIVA_8 = AlicuotaIVA_8;
            }
            public double getMontoIVA_8()
            {
                return MontoIVA_8;
            }
            public void setMontoIVA_8(double MontoIVA_8)
            {
                this.MontoIVA_8 = MontoIVA_8;
            }
            public double getAlicuotaIVA_9()
            {
                return AlicuotaIVA_9;
            }
            public void setAlicuotaIVA_9(double AlicuotaIVA_9)
            {
                this.AlicuotaIVA_9 = AlicuotaIVA_9;
            }
            public double getMontoIVA_9()
            {
                return MontoIVA_9;
            }
            public void setMontoIVA_9(double MontoIVA_9)
            {
                this.MontoIVA_9 = MontoIVA_9;
            }
            public double getAlicuotaIVA_10()
            {
                return AlicuotaIVA_10;
            }
            public void setAlicuotaIVA_10(double AlicuotaIVA_10)
            {
                this.AlicuotaIVA_10 = AlicuotaIVA_10;
            }
            public double getMontoIVA_10()
            {
                return MontoIVA_10;
            }
            public void setMontoIVA_10(double MontoIVA_10)
            {
                this.MontoIVA_10 = MontoIVA_10;
            }
            /// <summary>
            /// Returns default(TiposTributos) for slots never filled, which callers cannot tell
            /// apart from a stored default.
            /// </summary>
            public TiposTributos getCodigoTributo1()
            {
                return CodigoTributo1;
            }
            public void setCodigoTributo1(TiposTributos CodigoTributo1)
            {
                this.CodigoTributo1 = CodigoTributo1;
            }
            public double getImporteTributo1()
            {
                return ImporteTributo1;
            }
            public void setImporteTributo1(double ImporteTributo1)
            {
                this.ImporteTributo1 = ImporteTributo1;
            }
            public TiposTributos getCodigoTributo2()
            {
                return CodigoTributo2;
            }
            public void setCodigoTributo2(TiposTributos CodigoTributo2)
            {
                this.CodigoTributo2 = CodigoTributo2;
            }
            public double getImporteTributo2()
            {
                return ImporteTributo2;
            }
            public void setImporteTributo2(double ImporteTributo2)
            {
                this.ImporteTributo2 = ImporteTributo2;
            }
            public TiposTributos getCodigoTributo3()
            {
                return CodigoTributo3;
            }
            public void setCodigoTributo3(TiposTributos CodigoTributo3)
            {
                this.CodigoTributo3 = CodigoTributo3;
            }
            public double getImporteTributo3()
            {
                return ImporteTributo3;
            }
            public void setImporteTributo3(double ImporteTributo3)
            {
                this.ImporteTributo3 = ImporteTributo3;
            }
            public TiposTributos getCodigoTributo4()
            {
                return CodigoTributo4;
            }
            public void setCodigoTributo4(TiposTributos CodigoTributo4)
            {
                this.CodigoTributo4 = CodigoTributo4;
            }
            public double getImporteTributo4()
            {
                return ImporteTributo4;
            }
            public void setImporteTributo4(double ImporteTributo4)
            {
                this.ImporteTributo4 = ImporteTributo4;
            }
            public TiposTributos getCodigoTributo5()
            {
                return CodigoTributo5;
            }
            public void setCodigoTributo5(TiposTributos CodigoTributo5)
            {
                this.CodigoTributo5 = CodigoTributo5;
            }
            public double getImporteTributo5()
            {
                return ImporteTributo5;
            }
            public void setImporteTributo5(double ImporteTributo5)
            {
                this.ImporteTributo5 = ImporteTributo5;
            }
            public TiposTributos getCodigoTributo6()
            {
                return CodigoTributo6;
            }
            public void setCodigoTributo6(TiposTributos CodigoTributo6)
            {
                this.CodigoTributo6 = CodigoTributo6;
            }
            public double getImporteTributo6()
            {
                return ImporteTributo6;
            }
            public void setImporteTributo6(double ImporteTributo6)
            {
                this.ImporteTributo6 = ImporteTributo6;
            }
            public TiposTributos getCodigoTributo7()
            {
                return CodigoTributo7;
            }
            public void setCodigoTributo7(TiposTributos CodigoTributo7)
            {
                this.CodigoTributo7 = CodigoTributo7;
            }
            public double getImporteTributo7()
            {
                return ImporteTributo7;
            }
            public void setImporteTributo7(double ImporteTributo7)
            {
                this.ImporteTributo7 = ImporteTributo7;
            }
            public TiposTributos getCodigoTributo8()
            {
                return CodigoTributo8;
            }
            public void setCodigoTributo8(TiposTributos CodigoTributo8)
            {
                this.CodigoTributo8 = CodigoTributo8;
            }
            public double getImporteTributo8()
            {
                return ImporteTributo8;
            }
            public void setImporteTributo8(double ImporteTributo8)
            {
                this.ImporteTributo8 = ImporteTributo8;
            }
            public TiposTributos getCodigoTributo9()
            {
                return CodigoTributo9;
            }
            public void setCodigoTributo9(TiposTributos CodigoTributo9)
            {
                this.CodigoTributo9 = CodigoTributo9;
            }
            public double getImporteTributo9()
            {
                return ImporteTributo9;
            }
            public void setImporteTributo9(double ImporteTributo9)
            {
                this.ImporteTributo9 = ImporteTributo9;
            }
            public TiposTributos getCodigoTributo10()
            {
                return CodigoTributo10;
            }
            public void setCodigoTributo10(TiposTributos CodigoTributo10)
            {
                this.CodigoTributo10 = CodigoTributo10;
            }
            public double getImporteTributo10()
            {
                return ImporteTributo10;
            }
            public void setImporteTributo10(double ImporteTributo10)
            {
                this.ImporteTributo10 = ImporteTributo10;
            }
            public TiposTributos getCodigoTributo11()
            {
                return CodigoTributo11;
            }
            public void setCodigoTributo11(TiposTributos CodigoTributo11)
            {
                this.CodigoTributo11 = CodigoTributo11;
            }
            public double getImporteTributo11()
            {
                return ImporteTributo11;
            }
            /// <summary>
            /// Last of the eleven tributo slots; no further slot exists to receive more.
            /// </summary>
            public void setImporteTributo11(double ImporteTributo11)
            {
                this.ImporteTributo11 = ImporteTributo11;
            }
            #endregion
        }

        /// <summary>
        /// Subset of the DF record: the code, the number range and one Total, with no tax
        /// breakdown.
        /// </summary>
        public class ConsultarAcumuladosCierreZetaRegDNFH {
            private TiposComprobante CodigoComprobante;
            private int NumeroInicial;
            private int NumeroFinal;
            /// <summary>
            /// A single double, set directly rather than summed from other fields.
            /// </summary>
            private double Total;

            #region Métodos setters y getters de la definición de la Clase
            public TiposComprobante getCodigoComprobante()
            {
                return CodigoComprobante;
            }
            public void setCodigoComprobante(TiposComprobante CodigoComprobante)
            {
                this.CodigoComprobante = CodigoComprobante;
            }
            public int getNumeroInicial()
            {
                return NumeroInicial;
            }
            public void setNumeroInicial(int NumeroInicial)
            {
                this.NumeroInicial = NumeroInicial;
            }
            public int getNumeroFinal()
            {
                return NumeroFinal;
            }
            public void setNumeroFinal(int NumeroFinal)
            {
                this.NumeroFinal = NumeroFinal;
            }
            public double getTotal()
            {
                return Total;
            }
            /// <summary>
            /// Stores any double, including negative values and NaN, unchanged.
            /// </summary>
            public void setTotal(double Total)
            {
                this.Total = Total;
            }
            #endregion
        }

        /// <summary>
        /// Carries only the code and the number range, with no amount field at all.
        /// </summary>
        public class ConsultarAcumuladosCierreZetaRegDNFH_NoAcum {
            private TiposComprobante CodigoComprobante;
            private int NumeroInicial;
            private int NumeroFinal;

            #region Métodos setters y getters de la definición de la Clase
            public TiposComprobante getCodigoComprobante()
            {
                return CodigoComprobante;
            }
            public void setCodigoComprobante(TiposComprobante CodigoComprobante)
            {
                this.CodigoComprobante = CodigoComprobante;
            }
            public int getNumeroInicial()
            {
                return NumeroInicial;
            }
            public void setNumeroInicial(int NumeroInicial)
            {
                this.NumeroInicial = NumeroInicial;
            }
            public int getNumeroFinal()
            {
                return NumeroFinal;
            }
            /// <summary>
            /// No check that NumeroFinal is at least NumeroInicial.
            /// </summary>
            public void setNumeroFinal(int NumeroFinal)
            {
                this.NumeroFinal = NumeroFinal;
            }
            #endregion
        }

        /// <summary>
        /// Totals prefixed DF_ plus one DNFH_Total, each set and read independently.
        /// </summary>
        public class ConsultarAcumuladosCierreZetaRegGlobal {
            private int DF_CantidadCancelados;
            /// <summary>
            /// Not derived from any NumeroInicial/NumeroFinal range; it holds exactly what
            /// setDF_CantidadEmitidos stored.
            /// </summary>
            private int DF_CantidadEmitidos;
            private double DF_Total;
            private double DF_TotalExento;
            private double DF_TotalNoGravado;
            private double DF_TotalGravado;
            private double DF_TotalIVA;
            private double DF_TotalTributos;
            private double DNFH_Total;

            #region Métodos setters y getters de la definición de la Clase
            public int getDF_CantidadCancelados()
            {
                return DF_CantidadCancelados;
            }
            public void setDF_CantidadCancelados(int DF_CantidadCancelados)
            {
                this.DF_CantidadCancelados = DF_CantidadCancelados;
            }
            public int getDF_CantidadEmitidos()
            {
                return DF_CantidadEmitidos;
            }
            public void setDF_CantidadEmitidos(int DF_CantidadEmitidos)
            {
                this.DF_CantidadEmitidos = DF_CantidadEmitidos;
            }
            /// <summary>
            /// DF_Total is not checked against the DF_ component totals; each of them is stored
            /// separately.
            /// </summary>
            public double getDF_Total()
            {
                return DF_Total;
            }
            public void setDF_Total(double DF_Total)
            {
                this.DF_Total = DF_Total;
            }
            public double getDF_TotalExento()
            {
                return DF_TotalExento;
            }
            public void setDF_TotalExento(double DF_TotalExento)
            {
                this.DF_TotalExento = DF_TotalExento;
            }
            public double getDF_TotalNoGravado()
            {
                return DF_TotalNoGravado;
            }
            public void setDF_TotalNoGravado(double DF_TotalNoGravado)
            {
                this.DF_TotalNoGravado = DF_TotalNoGravado;
            }
            public double getDF_TotalGravado()
            {
                return DF_TotalGravado;
            }
            public void setDF_TotalGravado(double DF_TotalGravado)
            {
                this.DF_TotalGravado = DF_TotalGravado;
            }
            public double getDF_TotalIVA()
            {
                return DF_TotalIVA;
            }
            public void setDF_TotalIVA(double DF_TotalIVA)
            {
                this.DF_TotalIVA = DF_TotalIVA;
            }
            public double getDF_TotalTributos()
            {
                return DF_TotalTributos;
            }
            public void setDF_TotalTributos(double DF_TotalTributos)
            {
                this.DF_TotalTributos = DF_TotalTributos;
            }
            /// <summary>
            /// DNFH_Total is independent of RegDNFH.getTotal() on the enclosing response; nothing
            /// keeps the two equal.
            /// </summary>
            public double getDNFH_Total()
            {
                return DNFH_Total;
            }
            public void setDNFH_Total(double DNFH_Total)
            {
                this.DNFH_Total = DNFH_Total;
            }
            #endregion
        }

        /// <summary>
        /// Combines a Registro value with four record holders. Nothing in this class ties Registro
        /// to any of the four, so any choice between them is made by the code that fills or reads
        /// the instance.
        /// </summary>
        public class RespuestaConsultarAcumuladosCierreZeta {
            /// <summary>
            /// Holds default(TiposDeRegistroInforme) until setRegistro runs.
            /// </summary>
            private TiposDeRegistroInforme Registro;

            /// <summary>
            /// Created with each response, so RegDF is non-null right after construction and can be
            /// filled through its setters. As a public field, it can still be replaced from
            /// outside.
            /// </summary>
            public ConsultarAcumuladosCierreZetaRegDF RegDF = new ConsultarAcumuladosCierreZetaRegDF();
            /// <summary>
            /// Also created eagerly, so all four record objects exist together even when only one
            /// of them is filled.
            /// </summary>
            public ConsultarAcumuladosCierreZetaRegDNFH RegDNFH = new ConsultarAcumuladosCierreZetaRegDNFH();
            public ConsultarAcumuladosCierreZetaRegDNFH_NoAcum RegDNFH_NoAcum = new ConsultarAcumuladosCierreZetaRegDNFH_NoAcum();
            /// <summary>
            /// Same eager creation as the other three; reassigning the field drops the instance
            /// created here.
            /// </summary>
            public ConsultarAcumuladosCierreZetaRegGlobal RegGlobal = new ConsultarAcumuladosCierreZetaRegGlobal();

            #region Métodos setters y getters de la definición de la Clase
            public TiposDeRegistroInforme getRegistro()
            {
                return Registro;
            }
            /// <summary>
            /// Changes only Registro; the four record objects keep their current contents.
            /// </summary>
            public void setRegistro(TiposDeRegistroInforme Registro)
            {
                this.Registro = Registro;
            }
            #endregion
        }
    }
}
