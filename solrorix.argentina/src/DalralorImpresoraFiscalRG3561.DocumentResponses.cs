/*
 * Holds the value objects that fiscal printer commands fill from their answers, plus the shared
 * routine that sends a command and reads the result. sendCommand raises the in-process event and
 * sends what CommandData holds. It then raises the processed event and polls the busy state,
 * publishing printer flags on each pass. Finally it copies the fiscal and printer flags into
 * UltimoEstadoFiscal and UltimoEstadoImpresora. When the fiscal flags report an execution error,
 * it sends a follow-up last-error query and throws a DalralorException built from that answer. The
 * response classes carry no logic: each field keeps its type's default until its setter runs.
 */
using System;
using solrorix.argentina.Estados_Fiscales_RG3561;
using solrorix.argentina.Dalralor_Funcs;

namespace solrorix.argentina
{
    public partial class DalralorImpresoraFiscalRG3561
    {
        /// <summary>
        /// Answer of the state query: the internal fiscal state, the document type in progress, a
        /// second document-type code, the last document number, and counts of issued and cancelled
        /// documents. Enum fields hold their zero value and ints hold 0 until set.
        /// </summary>
        public class RespuestaConsultarEstado
        {
            /// <summary>
            /// Fields are private and reachable only through get/set pairs; no setter in this file
            /// validates, so any enum or int value is stored exactly as given, negatives included.
            /// </summary>
            private EstadosFiscales EstadoInterno;
            private TiposComprobante ComprobanteEnCurso;
            private TiposComprobante CodigoComprobante;
            private int NumeroUltimoComprobante;
            private int CantidadEmitidos;
            private int CantidadCancelados;
            /// <summary>
            /// Public and created with the object, so a fresh answer never has a null
            /// EstadoAuxiliar and code can fill it in place instead of assigning a new one.
            /// </summary>
            public EstadoAuxiliar EstadoAuxiliar = new EstadoAuxiliar();

            public EstadosFiscales getEstadoInterno() { return this.EstadoInterno; }
            public void setEstadoInterno(EstadosFiscales EstadoInterno) { this.EstadoInterno = EstadoInterno; }
            public TiposComprobante getComprobanteEnCurso() { return this.ComprobanteEnCurso; }
            public void setComprobanteEnCurso(TiposComprobante ComprobanteEnCurso) { this.ComprobanteEnCurso = ComprobanteEnCurso; }
            public TiposComprobante getCodigoComprobante() { return this.CodigoComprobante; }
            public void setCodigoComprobante(TiposComprobante CodigoComprobante) { this.CodigoComprobante = CodigoComprobante; }
            public int getNumeroUltimoComprobante() { return this.NumeroUltimoComprobante; }
            public void setNumeroUltimoComprobante(int NumeroUltimoComprobante) { this.NumeroUltimoComprobante = NumeroUltimoComprobante; }
            public int getCantidadEmitidos() { return this.CantidadEmitidos; }
            public void setCantidadEmitidos(int CantidadEmitidos) { this.CantidadEmitidos = CantidadEmitidos; }
            public int getCantidadCancelados() { return this.CantidadCancelados; }
            public void setCantidadCancelados(int CantidadCancelados) { this.CantidadCancelados = CantidadCancelados; }
        }

        /// <summary>
        /// Answer of opening a document: the number it was given and an audit index, both 0 until
        /// their setters run.
        /// </summary>
        public class RespuestaAbrirDocumento
        {
            private int NumeroComprobante;
            private int IndiceAuditoria;

            public int getNumeroComprobante() { return this.NumeroComprobante; }
            public void setNumeroComprobante(int NumeroComprobante) { this.NumeroComprobante = NumeroComprobante; }
            public int getIndiceAuditoria() { return this.IndiceAuditoria; }
            public void setIndiceAuditoria(int IndiceAuditoria) { this.IndiceAuditoria = IndiceAuditoria; }
        }

        /// <summary>
        /// Carries only the audit index returned for a printed item; the three classes that follow
        /// have the same single-field shape.
        /// </summary>
        public class RespuestaImprimirItem
        {
            private int IndiceAuditoria;

            public int getIndiceAuditoria() { return this.IndiceAuditoria; }
            public void setIndiceAuditoria(int IndiceAuditoria) { this.IndiceAuditoria = IndiceAuditoria; }
        }

        /// <summary>
        /// Same shape as RespuestaImprimirItem: one int audit index, 0 until set.
        /// </summary>
        public class RespuestaImprimirDescuentoItem
        {
            private int IndiceAuditoria;

            public int getIndiceAuditoria() { return this.IndiceAuditoria; }
            public void setIndiceAuditoria(int IndiceAuditoria) { this.IndiceAuditoria = IndiceAuditoria; }
        }

        /// <summary>
        /// Same single audit-index shape, kept as its own type so each command has a distinct
        /// answer class.
        /// </summary>
        public class RespuestaImprimirAnticipoBonificacionEnvases
        {
            private int IndiceAuditoria;

            public int getIndiceAuditoria() { return this.IndiceAuditoria; }
            public void setIndiceAuditoria(int IndiceAuditoria) { this.IndiceAuditoria = IndiceAuditoria; }
        }

        /// <summary>
        /// Adds CantidadIVAs to the audit index; both are plain ints defaulting to 0 with no range
        /// check.
        /// </summary>
        public class RespuestaImprimirAjuste
        {
            private int IndiceAuditoria;
            private int CantidadIVAs;

            public int getIndiceAuditoria() { return this.IndiceAuditoria; }
            public void setIndiceAuditoria(int IndiceAuditoria) { this.IndiceAuditoria = IndiceAuditoria; }
            public int getCantidadIVAs() { return this.CantidadIVAs; }
            public void setCantidadIVAs(int CantidadIVAs) { this.CantidadIVAs = CantidadIVAs; }
        }

        /// <summary>
        /// Totals of the document in progress. Every value, CantidadItems included, is a double
        /// starting at 0.0, so a caller that needs a whole count must convert CantidadItems itself.
        /// </summary>
        public class RespuestaConsultarSubtotal
        {
            private double CantidadItems;
            private double Subtotal;
            private double MontoIVA;
            private double MontoPagado;
            private double MontoOtrosTributos;
            private double MontoImpInternos;
            private double MontoBase;
            private double AjusteRedondeo;

            public double getCantidadItems() { return this.CantidadItems; }
            public void setCantidadItems(double CantidadItems) { this.CantidadItems = CantidadItems; }
            public double getSubtotal() { return this.Subtotal; }
            public void setSubtotal(double Subtotal) { this.Subtotal = Subtotal; }
            public double getMontoIVA() { return this.MontoIVA; }
            public void setMontoIVA(double MontoIVA) { this.MontoIVA = MontoIVA; }
            public double getMontoPagado() { return this.MontoPagado; }
            public void setMontoPagado(double MontoPagado) { this.MontoPagado = MontoPagado; }
            public double getMontoOtrosTributos() { return this.MontoOtrosTributos; }
            public void setMontoOtrosTributos(double MontoOtrosTributos) { this.MontoOtrosTributos = MontoOtrosTributos; }
            public double getMontoImpInternos() { return this.MontoImpInternos; }
            public void setMontoImpInternos(double MontoImpInternos) { this.MontoImpInternos = MontoImpInternos; }
            public double getMontoBase() { return this.MontoBase; }
            public void setMontoBase(double MontoBase) { this.MontoBase = MontoBase; }
            public double getAjusteRedondeo() { return this.AjusteRedondeo; }
            public void setAjusteRedondeo(double AjusteRedondeo) { this.AjusteRedondeo = AjusteRedondeo; }
        }

        /// <summary>
        /// Carries a single double, Saldo, starting at 0.0; the getter reads the field without the
        /// this prefix, with the same result.
        /// </summary>
        public class RespuestaImprimirPago
        {
            private double Saldo;

            public double getSaldo() { return Saldo; }
            public void setSaldo(double Saldo) { this.Saldo = Saldo; }
        }

        /// <summary>
        /// Answer of closing a document: its number, its page count and an audit index, all ints
        /// defaulting to 0.
        /// </summary>
        public class RespuestaCerrarDocumento
        {
            private int NumeroComprobante;
            private int CantidadDePaginas;
            private int IndiceAuditoria;

            public int getNumeroComprobante() { return this.NumeroComprobante; }
            public void setNumeroComprobante(int NumeroComprobante) { this.NumeroComprobante = NumeroComprobante; }
            public int getCantidadDePaginas() { return this.CantidadDePaginas; }
            public void setCantidadDePaginas(int CantidadDePaginas) { this.CantidadDePaginas = CantidadDePaginas; }
            public int getIndiceAuditoria() { return this.IndiceAuditoria; }
            public void setIndiceAuditoria(int IndiceAuditoria) { this.IndiceAuditoria = IndiceAuditoria; }
        }

        /// <summary>
        /// Figures for the X variant of the close. Start and close moments are each split into a
        /// DateTime date and a TimeSpan time. The totals and counts that follow are grouped by the
        /// DF, NC and DNFH prefixes. Until set, the dates are DateTime.MinValue and the times
        /// TimeSpan.Zero.
        /// </summary>
        public class CerrarJornadaFiscalX
        {
            private int Numero;
            /// <summary>
            /// Date and time are kept in separate fields, so a caller that wants a single moment
            /// has to add the TimeSpan to the DateTime itself.
            /// </summary>
            private DateTime FechaInicio;
            private TimeSpan HoraInicio;
            private DateTime FechaCierre;
            private TimeSpan HoraCierre;
            private double DF_Total;
            private double DF_TotalIVA;
            private double DF_TotalTributos;
            private int DF_CantidadEmitidos;
            private double NC_Total;
            private double NC_TotalIVA;
            private double NC_TotalTributos;
            private int NC_CantidadEmitidos;
            /// <summary>
            /// For the DNFH group only an issued count is kept here, with no amounts, unlike the DF
            /// and NC groups above it.
            /// </summary>
            private int DNFH_CantidadEmitidos;

            public int getNumero() { return this.Numero; }
            public void setNumero(int Numero) { this.Numero = Numero; }
            public DateTime getFechaInicio() { return this.FechaInicio; }
            public void setFechaInicio(DateTime FechaInicio) { this.FechaInicio = FechaInicio; }
            public TimeSpan getHoraInicio() { return this.HoraInicio; }
            public void setHoraInicio(TimeSpan HoraInicio) { this.HoraInicio = HoraInicio; }
            public DateTime getFechaCierre() { return this.FechaCierre; }
            public void setFechaCierre(DateTime FechaCierre) { this.FechaCierre = FechaCierre; }
            public TimeSpan getHoraCierre() { return this.HoraCierre; }
            public void setHoraCierre(TimeSpan HoraCierre) { this.HoraCierre = HoraCierre; }
            public double getDF_Total() { return this.DF_Total; }
            public void setDF_Total(double DF_Total) { this.DF_Total = DF_Total; }
            public double getDF_TotalIVA() { return this.DF_TotalIVA; }
            public void setDF_TotalIVA(double DF_TotalIVA) { this.DF_TotalIVA = DF_TotalIVA; }
            public double getDF_TotalTributos() { return this.DF_TotalTributos; }
            public void setDF_TotalTributos(double DF_TotalTributos) { this.DF_TotalTributos = DF_TotalTributos; }
            public int getDF_CantidadEmitidos() { return this.DF_CantidadEmitidos; }
            public void setDF_CantidadEmitidos(int DF_CantidadEmitidos) { this.DF_CantidadEmitidos = DF_CantidadEmitidos; }
            public double getNC_Total() { return this.NC_Total; }
            public void setNC_Total(double NC_Total) { this.NC_Total = NC_Total; }
            public double getNC_TotalIVA() { return this.NC_TotalIVA; }
            public void setNC_TotalIVA(double NC_TotalIVA) { this.NC_TotalIVA = NC_TotalIVA; }
            public double getNC_TotalTributos() { return this.NC_TotalTributos; }
            public void setNC_TotalTributos(double NC_TotalTributos) { this.NC_TotalTributos = NC_TotalTributos; }
            public int getNC_CantidadEmitidos() { return this.NC_CantidadEmitidos; }
            public void setNC_CantidadEmitidos(int NC_CantidadEmitidos) { this.NC_CantidadEmitidos = NC_CantidadEmitidos; }
            public int getDNFH_CantidadEmitidos() { return this.DNFH_CantidadEmitidos; }
            public void setDNFH_CantidadEmitidos(int DNFH_CantidadEmitidos) { this.DNFH_CantidadEmitidos = DNFH_CantidadEmitidos; }
        }

        /// <summary>
        /// Figures for the Z variant of the close. One date is stored, with no separate time of
        /// day. The DF and NC groups each have a total with Gravado, NoGravado and Exento parts,
        /// IVA, Tributos, and issued and cancelled counts. The DNFH group has a total and an issued
        /// count.
        /// </summary>
        public class CerrarJornadaFiscalZ
        {
            private int Numero;
            /// <summary>
            /// A single DateTime, DateTime.MinValue until set; there is no TimeSpan pair here as in
            /// CerrarJornadaFiscalX.
            /// </summary>
            private DateTime Fecha;
            private double DF_Total;
            private double DF_TotalGravado;
            private double DF_TotalNoGravado;
            private double DF_TotalExento;
            private double DF_TotalIVA;
            private double DF_TotalTributos;
            private int DF_CantidadEmitidos;
            private int DF_CantidadCancelados;
            private double NC_Total;
            private double NC_TotalGravado;
            private double NC_TotalNoGravado;
            private double NC_TotalExento;
            private double NC_TotalIVA;
            private double NC_TotalTributos;
            private int NC_CantidadEmitidos;
            private int NC_CantidadCancelados;
            private double DNFH_Total;
            private int DNFH_CantidadEmitidos;

            public int getNumero() { return this.Numero; }
            public void setNumero(int Numero) { this.Numero = Numero; }
            public DateTime getFecha() { return this.Fecha; }
            public void setFecha(DateTime Fecha) { this.Fecha = Fecha; }
            public double getDF_Total() { return this.DF_Total; }
            public void setDF_Total(double DF_Total) { this.DF_Total = DF_Total; }
            public double getDF_TotalGravado() { return this.DF_TotalGravado; }
            public void setDF_TotalGravado(double DF_TotalGravado) { this.DF_TotalGravado = DF_TotalGravado; }
            public double getDF_TotalNoGravado() { return this.DF_TotalNoGravado; }
            public void setDF_TotalNoGravado(double DF_TotalNoGravado) { this.DF_TotalNoGravado = DF_TotalNoGravado; }
            public double getDF_TotalExento() { return this.DF_TotalExento; }
            public void setDF_TotalExento(double DF_TotalExento) { this.DF_TotalExento = DF_TotalExento; }
            public double getDF_TotalIVA() { return this.DF_TotalIVA; }
            public void setDF_TotalIVA(double DF_TotalIVA) { this.DF_TotalIVA = DF_TotalIVA; }
            public double getDF_TotalTributos() { return this.DF_TotalTributos; }
            public void setDF_TotalTributos(double DF_TotalTributos) { this.DF_TotalTributos = DF_TotalTributos; }
            public int getDF_CantidadEmitidos() { return this.DF_CantidadEmitidos; }
            public void setDF_CantidadEmitidos(int DF_CantidadEmitidos) { this.DF_CantidadEmitidos = DF_CantidadEmitidos; }
            public int getDF_CantidadCancelados() { return this.DF_CantidadCancelados; }
            public void setDF_CantidadCancelados(int DF_CantidadCancelados) { this.DF_CantidadCancelados = DF_CantidadCancelados; }
            public double getNC_Total() { return this.NC_Total; }
            public void setNC_Total(double NC_Total) { this.NC_Total = NC_Total; }
            public double getNC_TotalGravado() { return this.NC_TotalGravado; }
            public void setNC_TotalGravado(double NC_TotalGravado) { this.NC_TotalGravado = NC_TotalGravado; }
            public double getNC_TotalNoGravado() { return this.NC_TotalNoGravado; }
            public void setNC_TotalNoGravado(double NC_TotalNoGravado) { this.NC_TotalNoGravado = NC_TotalNoGravado; }
            public double getNC_TotalExento() { return this.NC_TotalExento; }
            public void setNC_TotalExento(double NC_TotalExento) { this.NC_TotalExento = NC_TotalExento; }
            public double getNC_TotalIVA() { return this.NC_TotalIVA; }
            public void setNC_TotalIVA(double NC_TotalIVA) { this.NC_TotalIVA = NC_TotalIVA; }
            public double getNC_TotalTributos() { return this.NC_TotalTributos; }
            public void setNC_TotalTributos(double NC_TotalTributos) { this.NC_TotalTributos = NC_TotalTributos; }
            public int getNC_CantidadEmitidos() { return this.NC_CantidadEmitidos; }
            public void setNC_CantidadEmitidos(int NC_CantidadEmitidos) { this.NC_CantidadEmitidos = NC_CantidadEmitidos; }
            public int getNC_CantidadCancelados() { return this.NC_CantidadCancelados; }
            public void setNC_CantidadCancelados(int NC_CantidadCancelados) { this.NC_CantidadCancelados = NC_CantidadCancelados; }
            public double getDNFH_Total() { return this.DNFH_Total; }
            public void setDNFH_Total(double DNFH_Total) { this.DNFH_Total = DNFH_Total; }
            public int getDNFH_CantidadEmitidos() { return this.DNFH_CantidadEmitidos; }
            public void setDNFH_CantidadEmitidos(int DNFH_CantidadEmitidos) { this.DNFH_CantidadEmitidos = DNFH_CantidadEmitidos; }
        }

        /// <summary>
        /// Wraps the close-of-day answer: Reporte holds the TipoReporte value. Both X and Z objects
        /// are created up front, so either can be read or filled without a null check.
        /// </summary>
        public class RespuestaCerrarJornadaFiscal
        {
            private TipoReporte Reporte;
            /// <summary>
            /// Public fields, so a caller can replace either object, null included, after
            /// construction.
            /// </summary>
            public CerrarJornadaFiscalX X = new CerrarJornadaFiscalX();
            public CerrarJornadaFiscalZ Z = new CerrarJornadaFiscalZ();

            public TipoReporte getReporte() { return this.Reporte; }
            public void setReporte(TipoReporte Reporte) { this.Reporte = Reporte; }
        }

        /// <summary>
        /// Capacity and storage figures for the fiscal memory, the audit memory and secondary
        /// storage. Ints start at 0, dates at DateTime.MinValue and the enum at its zero value
        /// until the setters run.
        /// </summary>
        public class RespuestaConsultarCapacidadZetas
        {
            /// <summary>
            /// These counts and thresholds are independent ints; nothing here relates them to each
            /// other or checks that used and free amounts add up to a total.
            /// </summary>
            private int CantidadDeZetasRemanentes;
            private int UltimaZeta;
            private int UltimaZetaBajada;
            private int UltimaZetaBorrable;
            private DateTime FechaUltimaBajada;
            private DateTime FechaUltimaZetaBajada;
            private int DigestosGrabados;
            private int DigestosDisponibles;
            private DateTime FechaJornadaActual;
            private int UmbralMemoriaFiscalLlena;
            private int UmbralMemoriaFiscalCasiLlena;
            private int PrimeraZetaEnMemoriaAuditoria;
            private int UltimaZetaEnMemoriaAuditoria;
            private int AlmacenamientoTotalMemoriaAuditoria;
            private int AlmacenamientoLibreMemoriaAuditoria;
            private int UmbralMemoriaAuditoriaLlena;
            private int UmbralMemoriaAuditoriaCasiLlena;
            private EstadosAlmacenamientoSecundario AlmacenamientoSecundario;
            private int BajasAnteriores;
            /// <summary>
            /// The Bytes fields are int, so each can hold at most int.MaxValue, 2,147,483,647.
            /// </summary>
            private int BytesMemoriaDinamicaUsada;
            private int BytesMemoriaDinamicaLibre;
            private int BytesAlmacenamientoPrincipal;
            private int BytesAlmacenamientoPrincipalLibre;
            private int BytesAlmacenamientoSecundario;
            private int BytesAlmacenamientoSecundarioLibre;

            public int getCantidadDeZetasRemanentes() { return this.CantidadDeZetasRemanentes; }
            public void setCantidadDeZetasRemanentes(int CantidadDeZetasRemanentes) { this.CantidadDeZetasRemanentes = CantidadDeZetasRemanentes; }
            public int getUltimaZeta() { return this.UltimaZeta; }
            public void setUltimaZeta(int UltimaZeta) { this.UltimaZeta = UltimaZeta; }
            public int getUltimaZetaBajada() { return this.UltimaZetaBajada; }
            public void setUltimaZetaBajada(int UltimaZetaBajada) { this.UltimaZetaBajada = UltimaZetaBajada; }
            public int getUltimaZetaBorrable() { return this.UltimaZetaBorrable; }
            public void setUltimaZetaBorrable(int UltimaZetaBorrable) { this.UltimaZetaBorrable = UltimaZetaBorrable; }
            public DateTime getFechaUltimaBajada() { return this.FechaUltimaBajada; }
            public void setFechaUltimaBajada(DateTime FechaUltimaBajada) { this.FechaUltimaBajada = FechaUltimaBajada; }
            public DateTime getFechaUltimaZetaBajada() { return this.FechaUltimaZetaBajada; }
            public void setFechaUltimaZetaBajada(DateTime FechaUltimaZetaBajada) { this.FechaUltimaZetaBajada = FechaUltimaZetaBajada; }
            public int getDigestosGrabados() { return this.DigestosGrabados; }
            public void setDigestosGrabados(int DigestosGrabados) { this.DigestosGrabados = DigestosGrabados; }
            public int getDigestosDisponibles() { return this.DigestosDisponibles; }
            public void setDigestosDisponibles(int DigestosDisponibles) { this.DigestosDisponibles = DigestosDisponibles; }
            public DateTime getFechaJornadaActual() { return this.FechaJornadaActual; }
            public void setFechaJornadaActual(DateTime FechaJornadaActual) { this.FechaJornadaActual = FechaJornadaActual; }
            public int getUmbralMemoriaFiscalLlena() { return this.UmbralMemoriaFiscalLlena; }
            public void setUmbralMemoriaFiscalLlena(int UmbralMemoriaFiscalLlena) { this.UmbralMemoriaFiscalLlena = UmbralMemoriaFiscalLlena; }
            public int getUmbralMemoriaFiscalCasiLlena() { return this.UmbralMemoriaFiscalCasiLlena; }
            public void setUmbralMemoriaFiscalCasiLlena(int UmbralMemoriaFiscalCasiLlena) { this.UmbralMemoriaFiscalCasiLlena = UmbralMemoriaFiscalCasiLlena; }
            public int getPrimeraZetaEnMemoriaAuditoria() { return this.PrimeraZetaEnMemoriaAuditoria; }
            public void setPrimeraZetaEnMemoriaAuditoria(int PrimeraZetaEnMemoriaAuditoria) { this.PrimeraZetaEnMemoriaAuditoria = PrimeraZetaEnMemoriaAuditoria; }
            public int getUltimaZetaEnMemoriaAuditoria() { return this.UltimaZetaEnMemoriaAuditoria; }
            public void setUltimaZetaEnMemoriaAuditoria(int UltimaZetaEnMemoriaAuditoria) { this.UltimaZetaEnMemoriaAuditoria = UltimaZetaEnMemoriaAuditoria; }
            public int getAlmacenamientoTotalMemoriaAuditoria() { return this.AlmacenamientoTotalMemoriaAuditoria; }
            public void setAlmacenamientoTotalMemoriaAuditoria(int AlmacenamientoTotalMemoriaAuditoria) { this.AlmacenamientoTotalMemoriaAuditoria = AlmacenamientoTotalMemoriaAuditoria; }
            public int getAlmacenamientoLibreMemoriaAuditoria() { return this.AlmacenamientoLibreMemoriaAuditoria; }
            public void setAlmacenamientoLibreMemoriaAuditoria(int AlmacenamientoLibreMemoriaAuditoria) { this.AlmacenamientoLibreMemoriaAuditoria = AlmacenamientoLibreMemoriaAuditoria; }
            public int getUmbralMemoriaAuditoriaLlena() { return this.UmbralMemoriaAuditoriaLlena; }
            public void setUmbralMemoriaAuditoriaLlena(int UmbralMemoriaAuditoriaLlena) { this.UmbralMemoriaAuditoriaLlena = UmbralMemoriaAuditoriaLlena; }
            public int getUmbralMemoriaAuditoriaCasiLlena() { return this.UmbralMemoriaAuditoriaCasiLlena; }
            public void setUmbralMemoriaAuditoriaCasiLlena(int UmbralMemoriaAuditoriaCasiLlena) { this.UmbralMemoriaAuditoriaCasiLlena = UmbralMemoriaAuditoriaCasiLlena; }
            public EstadosAlmacenamientoSecundario getAlmacenamientoSecundario() { return this.AlmacenamientoSecundario; }
            public void setAlmacenamientoSecundario(EstadosAlmacenamientoSecundario AlmacenamientoSecundario) { this.AlmacenamientoSecundario = AlmacenamientoSecundario; }
            public int getBajasAnteriores() { return this.BajasAnteriores; }
            public void setBajasAnteriores(int BajasAnteriores) { this.BajasAnteriores = BajasAnteriores; }
            public int getBytesMemoriaDinamicaUsada() { return this.BytesMemoriaDinamicaUsada; }
            public void setBytesMemoriaDinamicaUsada(int BytesMemoriaDinamicaUsada) { this.BytesMemoriaDinamicaUsada = BytesMemoriaDinamicaUsada; }
            public int getBytesMemoriaDinamicaLibre() { return this.BytesMemoriaDinamicaLibre; }
            public void setBytesMemoriaDinamicaLibre(int BytesMemoriaDinamicaLibre) { this.BytesMemoriaDinamicaLibre = BytesMemoriaDinamicaLibre; }
            public int getBytesAlmacenamientoPrincipal() { return this.BytesAlmacenamientoPrincipal; }
            public void setBytesAlmacenamientoPrincipal(int BytesAlmacenamientoPrincipal) { this.BytesAlmacenamientoPrincipal = BytesAlmacenamientoPrincipal; }
            public int getBytesAlmacenamientoPrincipalLibre() { return this.BytesAlmacenamientoPrincipalLibre; }
            public void setBytesAlmacenamientoPrincipalLibre(int BytesAlmacenamientoPrincipalLibre) { this.BytesAlmacenamientoPrincipalLibre = BytesAlmacenamientoPrincipalLibre; }
            public int getBytesAlmacenamientoSecundario() { return this.BytesAlmacenamientoSecundario; }
            public void setBytesAlmacenamientoSecundario(int BytesAlmacenamientoSecundario) { this.BytesAlmacenamientoSecundario = BytesAlmacenamientoSecundario; }
            public int getBytesAlmacenamientoSecundarioLibre() { return this.BytesAlmacenamientoSecundarioLibre; }
            public void setBytesAlmacenamientoSecundarioLibre(int BytesAlmacenamientoSecundarioLibre) { this.BytesAlmacenamientoSecundarioLibre = BytesAlmacenamientoSecundarioLibre; }
        }

        public partial class RespuestaConsultarDatosInicializacion
        {
            /// <summary>
            /// The four string fields start as null, not empty, until their setters run; NumeroPos
            /// starts at 0 and FechaInicioActividades at DateTime.MinValue.
            /// </summary>
            private string CUIT;
            private string RazonSocial;
            private string Registro;
            private int NumeroPos;
            private DateTime FechaInicioActividades;
            private string IngBrutos;

            public string getCUIT() { return this.CUIT; }
            public void setCUIT(string CUIT) { this.CUIT = CUIT; }
            public string getRazonSocial() { return this.RazonSocial; }
            public void setRazonSocial(string RazonSocial) { this.RazonSocial = RazonSocial; }
            public string getRegistro() { return this.Registro; }
            public void setRegistro(string Registro) { this.Registro = Registro; }
            public int getNumeroPos() { return this.NumeroPos; }
            public void setNumeroPos(int NumeroPos) { this.NumeroPos = NumeroPos; }
            public DateTime getFechaInicioActividades() { return this.FechaInicioActividades; }
            public void setFechaInicioActividades(DateTime FechaInicioActividades) { this.FechaInicioActividades = FechaInicioActividades; }
            public string getIngBrutos() { return this.IngBrutos; }
            public void setIngBrutos(string IngBrutos) { this.IngBrutos = IngBrutos; }
        }

        /// <summary>
        /// Copies each flag of the Fiscal status group from CommandData into UltimoEstadoFiscal,
        /// one setter per flag name. sendCommand calls it once, after the busy loop ends, and then
        /// reads ErrorEjecucion from the result to decide whether to throw.
        /// </summary>
        private void getLastStatus_Fiscal()
        {
            UltimoEstadoFiscal.setErrorMemoriaFiscal(CommandData.getStatus("Fiscal", "ErrorMemoriaFiscal"));
            UltimoEstadoFiscal.setErrorMemoriaTrabajo(CommandData.getStatus("Fiscal", "ErrorMemoriaTrabajo"));
            UltimoEstadoFiscal.setErrorMemoriaAuditoria(CommandData.getStatus("Fiscal", "ErrorMemoriaAuditoria"));
            UltimoEstadoFiscal.setErrorGeneral(CommandData.getStatus("Fiscal", "ErrorGeneral"));
            UltimoEstadoFiscal.setErrorParametro(CommandData.getStatus("Fiscal", "ErrorParametro"));
            UltimoEstadoFiscal.setErrorEstado(CommandData.getStatus("Fiscal", "ErrorEstado"));
            UltimoEstadoFiscal.setErrorAritmetico(CommandData.getStatus("Fiscal", "ErrorAritmetico"));
            UltimoEstadoFiscal.setMemoriaFiscalLlena(CommandData.getStatus("Fiscal", "MemoriaFiscalLlena"));
            UltimoEstadoFiscal.setMemoriaFiscalCasiLlena(CommandData.getStatus("Fiscal", "MemoriaFiscalCasiLlena"));
            UltimoEstadoFiscal.setMemoriaFiscalInicializada(CommandData.getStatus("Fiscal", "MemoriaFiscalInicializada"));
            UltimoEstadoFiscal.setDocumentoFiscalAbierto(CommandData.getStatus("Fiscal", "DocumentoFiscalAbierto"));
            UltimoEstadoFiscal.setDocumentoAbierto(CommandData.getStatus("Fiscal", "DocumentoAbierto"));
            UltimoEstadoFiscal.setErrorEjecucion(CommandData.getStatus("Fiscal", "ErrorEjecucion"));
        }

        /// <summary>
        /// Same copy for the Impresora status group into UltimoEstadoImpresora. sendCommand calls
        /// it on every pass of the busy loop, before raising the printer event, and once more after
        /// the loop.
        /// </summary>
        private void getLastStatus_Impresora()
        {
            UltimoEstadoImpresora.setImpresoraOcupada(CommandData.getStatus("Impresora", "ImpresoraOcupada"));
            UltimoEstadoImpresora.setErrorImpresora(CommandData.getStatus("Impresora", "ErrorImpresora"));
            UltimoEstadoImpresora.setImpresoraOffLine(CommandData.getStatus("Impresora", "ImpresoraOffLine"));
            UltimoEstadoImpresora.setFaltaPapelJournal(CommandData.getStatus("Impresora", "FaltaPapelJournal"));
            UltimoEstadoImpresora.setFaltaPapelReceipt(CommandData.getStatus("Impresora", "FaltaPapelReceipt"));
            UltimoEstadoImpresora.setTapaAbierta(CommandData.getStatus("Impresora", "TapaAbierta"));
            UltimoEstadoImpresora.setCajonAbierto(CommandData.getStatus("Impresora", "CajonAbierto"));
            UltimoEstadoImpresora.setOrLogico(CommandData.getStatus("Impresora", "OrLogico"));
        }

        /// <summary>
        /// Sends the prepared command and waits until the printer is no longer busy. It refreshes
        /// the printer and fiscal flags and turns an execution error reported by the device into a
        /// DalralorException. Callers must have built the command in CommandData before calling.
        /// </summary>
        private void sendCommand()
        {
            // Cleared before each send so an abort left over from an earlier command does not stop
            // this one. The flag is then checked after the send and on every busy pass.
            aborted = false;
            try
            {
                // The in-process event is raised before anything is sent. The processed event
                // follows only when CommandData.sendCommand returns without throwing, so a failed
                // send raises just the first event.
                comandoEnProceso();
                CommandData.sendCommand();
                comandoProcesado();
            }
            catch (DalralorException ex)
            {
                // Rethrown as a new DalralorException built from the message alone; on this path
                // no busy polling or status copy takes place.
                throw new DalralorException(ex.getMessage());
            }

            // If aborted became true while the send ran, the method stops here without polling or
            // copying any status flags.
            if (aborted)
                throw new DalralorException("C Sharp Object", CommandData.getCommandName(), "Comando abortado por el usuario.");

            // Loops while CommandData.wasBusy() is true. Each pass copies the printer flags, hands
            // them to listeners and queries the busy state again. Example: if wasBusy returns
            // true, true, then false, there are two passes and two printer events.
            while (CommandData.wasBusy() && !aborted)
            {
                getLastStatus_Impresora();
                setPrinterStatus(UltimoEstadoImpresora);
                CommandData.queryBusyState();

                // Checked again after each query, so an abort during the wait ends with an
                // exception rather than leaving quietly through the loop condition.
                if (aborted)
                    throw new DalralorException("C Sharp Object", CommandData.getCommandName(), "Comando abortado por el usuario.");
            }

            // Both groups are copied once the loop ends; the fiscal group is read first because
            // its ErrorEjecucion flag decides the outcome below.
            getLastStatus_Fiscal();
            getLastStatus_Impresora();

            // An execution error becomes an exception carrying the device's own description
            // instead of a normal return.
            if (UltimoEstadoFiscal.getErrorEjecucion())
            {
                String commandName;
                String tag;
                String answer;
                String contexto;
                String parametro;

                // Read before beginCommand starts the follow-up query, so the name belongs to the
                // command that failed.
                commandName = CommandData.getCommandName();

                // The last-error query goes through CommandData directly, not through this method.
                // It raises no events, does not wait on the busy state, does not refresh the
                // status flags and cannot re-enter this error branch.
                CommandData.beginCommand("ConsultarUltimoError");
                CommandData.endCommand();
                CommandData.sendCommand();

                // Four answer tags are read: the error tag, its description, a context and a
                // parameter name.
                tag = CommandData.getAnswerTagValue("UltimoError");
                answer = CommandData.getAnswerTagValue("Descripcion");
                contexto = CommandData.getAnswerTagValue("Contexto");
                parametro = CommandData.getAnswerTagValue("NombreParametro");

                // The message is built in two optional steps. Example: parameter "Cantidad",
                // description "fuera de rango" and context "Item" give "Cantidad: fuera de rango
                // (Item)". When both extras are null or empty, only the description remains.
                if (!string.IsNullOrEmpty(parametro))
                {
                    answer = parametro + ": " + answer;
                }

                if (!string.IsNullOrEmpty(contexto))
                {
                    answer = answer + " (" + contexto + ")";
                }

                // The error tag goes into the exception together with the name of the failed
                // command rather than the follow-up query.
                throw new DalralorException(tag, commandName, answer);
            }
        }

        /// <summary>
        /// Raises the printer-status event with the flags copied in sendCommand. The delegate is
        /// copied to a local first, so a listener removed between the null check and the call
        /// cannot cause a NullReferenceException. With no listeners nothing happens. Virtual, so a
        /// subclass can change how status is published.
        /// </summary>
        protected virtual void setPrinterStatus(EstadoImpresora estado)
        {
            setStatusPinter handler = eventoImpresora;
            if (handler != null)
            {
                handler(estado);
            }
        }

        /// <summary>
        /// Raised by sendCommand just before the command goes out; it uses the same local-copy
        /// check, so it does nothing when there are no subscribers.
        /// </summary>
        protected virtual void comandoEnProceso()
        {
            setComandoEnProceso handler = eventoComandoEnProceso;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Raised after CommandData.sendCommand returns but before any busy polling, so listeners
        /// get it while the device may still be busy. It is skipped when the send throws.
        /// </summary>
        protected virtual void comandoProcesado()
        {
            setComandoProcesado handler = eventoComandoProcesado;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Prints a two-line banner and ignores its arguments. The second line ends in the number 2
        /// through string concatenation, giving "Version del protocolo fiscal: 2".
        /// </summary>
        public static void Main(string[] args)
        {
            Console.Out.WriteLine("Dalralor SAIC");
            Console.Out.WriteLine("Version del protocolo fiscal: " + 2);
        }
    }
}
