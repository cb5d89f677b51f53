/*
 * Holds the decoded answer to a query of accumulated totals in the printer's working memory, plus
 * a per-receipt-type totals record that also keeps a net amount for each VAT slot.
 * RespuestaConsultarAcumuladosMemoriaDeTrabajo is the container. It creates one instance of each
 * of the four record classes up front and carries a TiposDeRegistroInforme value, Registro, beside
 * them. Other code fills these objects through their set methods and reads them back through the
 * get methods. No method here parses, validates or derives a value. Every value sits in a private
 * field that keeps its C# default (zero for numbers, the zero value for enums) until its setter
 * runs.
 */
using System.IO.Ports;

namespace solrorix.argentina
{
    public partial class DalralorImpresoraFiscalRG3561
    {
        #region REGISTROS ADICIONALES - Secci?n 7. Informes de Memoria Fiscal y de Trabajo

        /// <summary>
        /// Record tagged DF. It holds a receipt code, a numbering range, a cancelled count, a grand
        /// total with five breakdown totals, ten VAT rate/amount slots and eleven tax code/amount
        /// slots. Each field is a plain private value behind a get/set pair with no other logic.
        /// The object is only as consistent as the code that fills it.
        /// </summary>
        public class ConsultarAcumuladosMemoriaDeTrabajoRegDF
        {
            /// <summary>
            /// Enum value for the receipt type these totals belong to. Until it is set it holds the
            /// enum's zero value, which reads like any other value through the getter.
            /// </summary>
            TiposComprobante CodigoComprobante;
            /// <summary>
            /// NumeroInicial and NumeroFinal are two independent ints. Nothing checks their order:
            /// setting 120 as the start and 100 as the end keeps both as given.
            /// </summary>
            int NumeroInicial;
            int NumeroFinal;
            /// <summary>
            /// The cancelled count is a plain int. It starts at 0, and the setter also accepts a
            /// negative number.
            /// </summary>
            int CantidadCancelados;
            /// <summary>
            /// Total and the breakdown totals below are independent fields. Calling setTotalIVA(21)
            /// changes only TotalIVA and leaves Total at its last set value. Any agreement between
            /// Total and its parts therefore depends on the data that was stored. They are doubles,
            /// so comparing sums needs a rounding tolerance.
            /// </summary>
            double Total;
            double TotalExento;
            double TotalNoGravado;
            double TotalGravado;
            double TotalIVA;
            double TotalTributos;
            /// <summary>
            /// Ten numbered VAT slots, each a rate (AlicuotaIVA_n) paired with an amount
            /// (MontoIVA_n) at the same n. The name suffix is the only link between them. Code that
            /// fills slot 3 must set both AlicuotaIVA_3 and MontoIVA_3, and slots never set read
            /// back as 0.0.
            /// </summary>
            double AlicuotaIVA_1;
            double MontoIVA_1;
            double AlicuotaIVA_2;
            double MontoIVA_2;
            double AlicuotaIVA_3;
            double MontoIVA_3;
            double AlicuotaIVA_4;
            double MontoIVA_4;
            double AlicuotaIVA_5;
            double MontoIVA_5;
            double AlicuotaIVA_6;
            double MontoIVA_6;
            double AlicuotaIVA_7;
            double MontoIVA_7;
            double AlicuotaIVA_8;
            double MontoIVA_8;
            double AlicuotaIVA_9;
            double MontoIVA_9;
            double AlicuotaIVA_10;
            double MontoIVA_10;
            /// <summary>
            /// Eleven tax slots pair a TiposTributos code with an amount at the same index. There
            /// is one more tax slot than VAT slots (11 against 10), so a loop or mapping shared
            /// between the two groups cannot use a single bound.
            /// </summary>
            TiposTributos CodigoTributo1;
            double ImporteTributo1;
            TiposTributos CodigoTributo2;
            double ImporteTributo2;
            TiposTributos CodigoTributo3;
            double ImporteTributo3;
            TiposTributos CodigoTributo4;
            double ImporteTributo4;
            TiposTributos CodigoTributo5;
            double ImporteTributo5;
            TiposTributos CodigoTributo6;
            double ImporteTributo6;
            TiposTributos CodigoTributo7;
            double ImporteTributo7;
            TiposTributos CodigoTributo8;
            double ImporteTributo8;
            TiposTributos CodigoTributo9;
            double ImporteTributo9;
            TiposTributos CodigoTributo10;
            double ImporteTributo10;
            TiposTributos CodigoTributo11;
            double ImporteTributo11;

            /// <summary>
            /// The accessors are Java-style get/set methods, not C# properties. Serializers and
            /// binders that work on public properties, such as System.Text.Json by default, will
            /// not pick these values up. Each pair reads or writes exactly one field with no
            /// checks.
            /// </summary>
            public TiposComprobante getCodigoComprobante() { return CodigoComprobante; }
            public void setCodigoComprobante(TiposComprobante CodigoComprobante) { this.CodigoComprobante = CodigoComprobante; }
            /// <summary>
            /// The two range ends have separate setters. A reader that runs between the two set
            /// calls sees the new start with the old end.
            /// </summary>
            public int getNumeroInicial() { return NumeroInicial; }
            public void setNumeroInicial(int NumeroInicial) { this.NumeroInicial = NumeroInicial; }
            public int getNumeroFinal() { return NumeroFinal; }
            public void setNumeroFinal(int NumeroFinal) { this.NumeroFinal = NumeroFinal; }
            public int getCantidadCancelados() { return CantidadCancelados; }
            public void setCantidadCancelados(int CantidadCancelados) { this.CantidadCancelados = CantidadCancelados; }
            /// <summary>
            /// Totals pass through unchanged. There is no rounding on set or get, so whatever
            /// precision the caller stored is what comes back.
            /// </summary>
            public double getTotal() { return Total; }
            public void setTotal(double Total) { this.Total = Total; }
            public double getTotalExento() { return TotalExento; }
            public void setTotalExento(double TotalExento) { this.TotalExento = TotalExento; }
            public double getTotalNoGravado() { return TotalNoGravado; }
            public void setTotalNoGravado(double TotalNoGravado) { this.TotalNoGravado = TotalNoGravado; }
            public double getTotalGravado() { return TotalGravado; }
            public void setTotalGravado(double TotalGravado) { this.TotalGravado = TotalGravado; }
            public double getTotalIVA() { return TotalIVA; }
            public void setTotalIVA(double TotalIVA) { this.TotalIVA = TotalIVA; }
            public double getTotalTributos() { return TotalTributos; }
            public void setTotalTributos(double TotalTributos) { this.TotalTributos = TotalTributos; }
            /// <summary>
            /// The slot accessors repeat once per index. Adding a slot means adding a field and
            /// both of its methods, keeping the same number suffix on rate and amount.
            /// </summary>
            public double getAlicuotaIVA_1() { return AlicuotaIVA_1; }
            public void setAlicuotaIVA_1(double AlicuotaIVA_1) { this.AlicuotaIVA_1 = AlicuotaIVA_1; }
            public double getMontoIVA_1() { return MontoIVA_1; }
            public void setMontoIVA_1(double MontoIVA_1) { this.MontoIVA_1 = MontoIVA_1; }
            public double getAlicuotaIVA_2() { return AlicuotaIVA_2; }
            public void setAlicuotaIVA_2(double AlicuotaIVA_2) { this.AlicuotaIVA_2 = AlicuotaIVA_2; }
            public double getMontoIVA_2() { return MontoIVA_2; }
            public void setMontoIVA_2(double MontoIVA_2) { this.MontoIVA_2 = MontoIVA_2; }
            public double getAlicuotaIVA_3() { return AlicuotaIVA_3; }
            public void setAlicuotaIVA_3(double AlicuotaIVA_3) { this.AlicuotaIVA_3 = AlicuotaIVA_3; }
            public double getMontoIVA_3() { return MontoIVA_3; }
            public void setMontoIVA_3(double MontoIVA_3) { this.MontoIVA_3 = MontoIVA_3; }
            public double getAlicuotaIVA_4() { return AlicuotaIVA_4; }
            public void setAlicuotaIVA_4(double AlicuotaIVA_4) { this.AlicuotaIVA_4 = AlicuotaIVA_4; }
            public double getMontoIVA_4() { return MontoIVA_4; }
            public void setMontoIVA_4(double MontoIVA_4) { this.MontoIVA_4 = MontoIVA_4; }
            public double getAlicuotaIVA_5() { return AlicuotaIVA_5; }
            public void setAlicuotaIVA_5(double AlicuotaIVA_5) { this.AlicuotaIVA_5 = AlicuotaIVA_5; }
            public double getMontoIVA_5() { return MontoIVA_5; }
            public void setMontoIVA_5(double MontoIVA_5) { this.MontoIVA_5 = MontoIVA_5; }
            public double getAlicuotaIVA_6() { return AlicuotaIVA_6; }
            public void setAlicuotaIVA_6(double AlicuotaIVA_6) { this.AlicuotaIVA_6 = AlicuotaIVA_6; }
            public double getMontoIVA_6() { return MontoIVA_6; }
            public void setMontoIVA_6(double MontoIVA_6) { this.MontoIVA_6 = MontoIVA_6; }
            public double getAlicuotaIVA_7() { return AlicuotaIVA_7; }
            public void setAlicuotaIVA_7(double AlicuotaIVA_7) { this.AlicuotaIVA_7 = AlicuotaIVA_7; }
            public double getMontoIVA_7() { return MontoIVA_7; }
            public void setMontoIVA_7(double MontoIVA_7) { this.MontoIVA_7 = MontoIVA_7; }
            public double getAlicuotaIVA_8() { return AlicuotaIVA_8; }
            public void setAlicuotaIVA_8(double AlicuotaIVA_8) { this.AlicuotaIVA_8 = AlicuotaIVA_8; }
            public double getMontoIVA_8() { return MontoIVA_8; }
            public void setMontoIVA_8(double MontoIVA_8) { this.MontoIVA_8 = MontoIVA_8; }
            public double getAlicuotaIVA_9() { return AlicuotaIVA_9; }
            public void setAlicuotaIVA_9(double AlicuotaIVA_9) { this.AlicuotaIVA_9 = AlicuotaIVA_9; }
            public double getMontoIVA_9() { return MontoIVA_9; }
            public void setMontoIVA_9(double MontoIVA_9) { this.MontoIVA_9 = MontoIVA_9; }
            public double getAlicuotaIVA_10() { return AlicuotaIVA_10; }
            public void setAlicuotaIVA_10(double AlicuotaIVA_10) { this.AlicuotaIVA_10 = AlicuotaIVA_10; }
            public double getMontoIVA_10() { return MontoIVA_10; }
            public void setMontoIVA_10(double MontoIVA_10) { this.MontoIVA_10 = MontoIVA_10; }
            /// <summary>
            /// Tax codes are stored exactly as given. C# allows any underlying number to be cast to
            /// an enum, so a getter may return a TiposTributos value that is not a named member.
            /// </summary>
            public TiposTributos getCodigoTributo1() { return CodigoTributo1; }
            public void setCodigoTributo1(TiposTributos CodigoTributo1) { this.CodigoTributo1 = CodigoTributo1; }
            public double getImporteTributo1() { return ImporteTributo1; }
            public void setImporteTributo1(double ImporteTributo1) { this.ImporteTributo1 = ImporteTributo1; }
            public TiposTributos getCodigoTributo2() { return CodigoTributo2; }
            public void setCodigoTributo2(TiposTributos CodigoTributo2) { this.CodigoTributo2 = CodigoTributo2; }
            public double getImporteTributo2() { return ImporteTributo2; }
            public void setImporteTributo2(double ImporteTributo2) { this.ImporteTributo2 = ImporteTributo2; }
            public TiposTributos getCodigoTributo3() { return CodigoTributo3; }
            public void setCodigoTributo3(TiposTributos CodigoTributo3) { this.CodigoTributo3 = CodigoTributo3; }
            public double getImporteTributo3() { return ImporteTributo3; }
            public void setImporteTributo3(double ImporteTributo3) { this.ImporteTributo3 = ImporteTributo3; }
            public TiposTributos getCodigoTributo4() { return CodigoTributo4; }
            public void setCodigoTributo4(TiposTributos CodigoTributo4) { this.CodigoTributo4 = CodigoTributo4; }
            public double getImporteTributo4() { return ImporteTributo4; }
            public void setImporteTributo4(double ImporteTributo4) { this.ImporteTributo4 = ImporteTributo4; }
            public TiposTributos getCodigoTributo5() { return CodigoTributo5; }
            public void setCodigoTributo5(TiposTributos CodigoTributo5) { this.CodigoTributo5 = CodigoTributo5; }
            public double getImporteTributo5() { return ImporteTributo5; }
            public void setImporteTributo5(double ImporteTributo5) { this.ImporteTributo5 = ImporteTributo5; }
            public TiposTributos getCodigoTributo6() { return CodigoTributo6; }
            public void setCodigoTributo6(TiposTributos CodigoTributo6) { this.CodigoTributo6 = CodigoTributo6; }
            public double getImporteTributo6() { return ImporteTributo6; }
            public void setImporteTributo6(double ImporteTributo6) { this.ImporteTributo6 = ImporteTributo6; }
            public TiposTributos getCodigoTributo7() { return CodigoTributo7; }
            public void setCodigoTributo7(TiposTributos CodigoTributo7) { this.CodigoTributo7 = CodigoTributo7; }
            public double getImporteTributo7() { return ImporteTributo7; }
            public void setImporteTributo7(double ImporteTributo7) { this.ImporteTributo7 = ImporteTributo7; }
            public TiposTributos getCodigoTributo8() { return CodigoTributo8; }
            public void setCodigoTributo8(TiposTributos CodigoTributo8) { this.CodigoTributo8 = CodigoTributo8; }
            public double getImporteTributo8() { return ImporteTributo8; }
            public void setImporteTributo8(double ImporteTributo8) { this.ImporteTributo8 = ImporteTributo8; }
            public TiposTributos getCodigoTributo9() { return CodigoTributo9; }
            public void setCodigoTributo9(TiposTributos CodigoTributo9) { this.CodigoTributo9 = CodigoTributo9; }
            public double getImporteTributo9() { return ImporteTributo9; }
            public void setImporteTributo9(double ImporteTributo9) { this.ImporteTributo9 = ImporteTributo9; }
            public TiposTributos getCodigoTributo10() { return CodigoTributo10; }
            public void setCodigoTributo10(TiposTributos CodigoTributo10) { this.CodigoTributo10 = CodigoTributo10; }
            public double getImporteTributo10() { return ImporteTributo10; }
            public void setImporteTributo10(double ImporteTributo10) { this.ImporteTributo10 = ImporteTributo10; }
            /// <summary>
            /// Slot 11 is the last tax slot in this record. A twelfth code and amount would need a
            /// new field and accessor pair.
            /// </summary>
            public TiposTributos getCodigoTributo11() { return CodigoTributo11; }
            public void setCodigoTributo11(TiposTributos CodigoTributo11) { this.CodigoTributo11 = CodigoTributo11; }
            public double getImporteTributo11() { return ImporteTributo11; }
            public void setImporteTributo11(double ImporteTributo11) { this.ImporteTributo11 = ImporteTributo11; }
        }

        /// <summary>
        /// Record tagged DNFH. It keeps a receipt code, a numbering range and a single Total, with
        /// no cancelled count, breakdown totals, VAT slots or tax slots.
        /// </summary>
        public class ConsultarAcumuladosMemoriaDeTrabajoRegDNFH
        {
            TiposComprobante CodigoComprobante;
            int NumeroInicial;
            int NumeroFinal;
            /// <summary>
            /// The only amount in this record, a double like the DF totals, defaulting to 0.0 until
            /// set.
            /// </summary>
            double Total;

            public TiposComprobante getCodigoComprobante() { return CodigoComprobante; }
            public void setCodigoComprobante(TiposComprobante CodigoComprobante) { this.CodigoComprobante = CodigoComprobante; }
            public int getNumeroInicial() { return NumeroInicial; }
            public void setNumeroInicial(int NumeroInicial) { this.NumeroInicial = NumeroInicial; }
            public int getNumeroFinal() { return NumeroFinal; }
            public void setNumeroFinal(int NumeroFinal) { this.NumeroFinal = NumeroFinal; }
            public double getTotal() { return Total; }
            public void setTotal(double Total) { this.Total = Total; }
        }

        /// <summary>
        /// Same shape as the DNFH record without Total. Only the receipt code and numbering range
        /// are kept, so a consumer of this variant has no amount to read.
        /// </summary>
        public class ConsultarAcumuladosMemoriaDeTrabajoRegDNFH_NoAcum
        {
            TiposComprobante CodigoComprobante;
            int NumeroInicial;
            /// <summary>
            /// As in the other records, nothing checks that NumeroFinal is not below NumeroInicial.
            /// </summary>
            int NumeroFinal;

            public TiposComprobante getCodigoComprobante() { return CodigoComprobante; }
            public void setCodigoComprobante(TiposComprobante CodigoComprobante) { this.CodigoComprobante = CodigoComprobante; }
            public int getNumeroInicial() { return NumeroInicial; }
            public void setNumeroInicial(int NumeroInicial) { this.NumeroInicial = NumeroInicial; }
            public int getNumeroFinal() { return NumeroFinal; }
            public void setNumeroFinal(int NumeroFinal) { this.NumeroFinal = NumeroFinal; }
        }

        /// <summary>
        /// Record tagged Global. It holds DF counts of cancelled and issued items, the DF total
        /// with five breakdowns, and one DNFH total. The DF_ and DNFH_ prefixes show which group
        /// each value belongs to. Nothing here is computed from the per-type records, so these
        /// figures are only what was set.
        /// </summary>
        public class ConsultarAcumuladosMemoriaDeTrabajoRegGlobal
        {
            /// <summary>
            /// Two separate counters. Nothing derives one from the other or checks that cancelled
            /// stays at or below issued: 5 cancelled and 3 issued are stored as given.
            /// </summary>
            int DF_CantidadCancelados;
            int DF_CantidadEmitidos;
            /// <summary>
            /// The DF totals mirror the DF record's grand and breakdown totals by name but are
            /// separate fields. Setting one record does not update the other.
            /// </summary>
            double DF_Total;
            double DF_TotalExento;
            double DF_TotalNoGravado;
            double DF_TotalGravado;
            double DF_TotalIVA;
            double DF_TotalTributos;
            /// <summary>
            /// DNFH_Total is the only DNFH value in this record; no DNFH counts are kept.
            /// </summary>
            double DNFH_Total;

            public int getDF_CantidadCancelados() { return DF_CantidadCancelados; }
            public void setDF_CantidadCancelados(int DF_CantidadCancelados) { this.DF_CantidadCancelados = DF_CantidadCancelados; }
            public int getDF_CantidadEmitidos() { return DF_CantidadEmitidos; }
            public void setDF_CantidadEmitidos(int DF_CantidadEmitidos) { this.DF_CantidadEmitidos = DF_CantidadEmitidos; }
            public double getDF_Total() { return DF_Total; }
            public void setDF_Total(double DF_Total) { this.DF_Total = DF_Total; }
            public double getDF_TotalExento() { return DF_TotalExento; }
            public void setDF_TotalExento(double DF_TotalExento) { this.DF_TotalExento = DF_TotalExento; }
            public double getDF_TotalNoGravado() { return DF_TotalNoGravado; }
            public void setDF_TotalNoGravado(double DF_TotalNoGravado) { this.DF_TotalNoGravado = DF_TotalNoGravado; }
            public double getDF_TotalGravado() { return DF_TotalGravado; }
            public void setDF_TotalGravado(double DF_TotalGravado) { this.DF_TotalGravado = DF_TotalGravado; }
            public double getDF_TotalIVA() { return DF_TotalIVA; }
            public void setDF_TotalIVA(double DF_TotalIVA) { this.DF_TotalIVA = DF_TotalIVA; }
            public double getDF_TotalTributos() { return DF_TotalTributos; }
            public void setDF_TotalTributos(double DF_TotalTributos) { this.DF_TotalTributos = DF_TotalTributos; }
            public double getDNFH_Total() { return DNFH_Total; }
            public void setDNFH_Total(double DNFH_Total) { this.DNFH_Total = DNFH_Total; }
        }

        /// <summary>
        /// Container for one reply: Registro plus one ready-made object of each of the four record
        /// classes above.
        /// </summary>
        public class RespuestaConsultarAcumuladosMemoriaDeTrabajo
        {
            /// <summary>
            /// Registro is private and reached only through its accessors. It starts at the enum's
            /// zero value.
            /// </summary>
            TiposDeRegistroInforme Registro;
            /// <summary>
            /// The four records are public fields created with the container, so they are non-null
            /// from construction and their setters can be called at once. They are not read-only,
            /// so a caller may replace one. After that, a reference to the old object held
            /// elsewhere no longer sees changes made through the container.
            /// </summary>
            public ConsultarAcumuladosMemoriaDeTrabajoRegDF RegDF = new ConsultarAcumuladosMemoriaDeTrabajoRegDF();
            /// <summary>
            /// All four records exist at the same time, whatever Registro holds. Reading one that
            /// was never filled gives default zeros rather than an error, so zeros alone do not
            /// show that a real zero total was reported.
            /// </summary>
            public ConsultarAcumuladosMemoriaDeTrabajoRegDNFH RegDNFH = new ConsultarAcumuladosMemoriaDeTrabajoRegDNFH();
            public ConsultarAcumuladosMemoriaDeTrabajoRegDNFH_NoAcum RegDNFH_NoAcum = new ConsultarAcumuladosMemoriaDeTrabajoRegDNFH_NoAcum();
            public ConsultarAcumuladosMemoriaDeTrabajoRegGlobal RegGlobal = new ConsultarAcumuladosMemoriaDeTrabajoRegGlobal();
            public TiposDeRegistroInforme getRegistro() { return Registro; }
            /// <summary>
            /// Setting Registro does not clear or change any of the four records. Any link between
            /// its value and which record holds data is kept by the code that fills this object.
            /// </summary>
            public void setRegistro(TiposDeRegistroInforme Registro) { this.Registro = Registro; }
        }

        public partial class ConsultarAcumuladosComprobanteRegDF
        {
            /// <summary>
            /// Per-receipt-type totals record, declared partial. It repeats the DF working-memory
            /// fields and adds MontoNetoSinIVA_n to each VAT slot, making each slot a triple of
            /// rate, VAT amount and net amount without VAT.
            /// </summary>
            TiposComprobante CodigoComprobante;
            int NumeroInicial;
            int NumeroFinal;
            /// <summary>
            /// As in the working-memory DF record, the cancelled count and the range ends are plain
            /// ints with no range or ordering checks.
            /// </summary>
            int CantidadCancelados;
            /// <summary>
            /// The grand and breakdown totals are independent doubles. Changing one leaves the rest
            /// as they were, and none is recomputed from the VAT or tax slots.
            /// </summary>
            double Total;
            double TotalExento;
            double TotalNoGravado;
            double TotalGravado;
            double TotalIVA;
            double TotalTributos;
            /// <summary>
            /// Each of the ten VAT slots here holds three values. A filled slot 1 could hold rate
            /// 21, VAT 210 and net 1000, but nothing checks that net times rate over 100 equals the
            /// VAT amount. With doubles, any such comparison needs a tolerance.
            /// </summary>
            double AlicuotaIVA_1;
            double MontoIVA_1;
            double MontoNetoSinIVA_1;
            double AlicuotaIVA_2;
            double MontoIVA_2;
            double MontoNetoSinIVA_2;
            double AlicuotaIVA_3;
            double MontoIVA_3;
            double MontoNetoSinIVA_3;
            double AlicuotaIVA_4;
            double MontoIVA_4;
            double MontoNetoSinIVA_4;
            double AlicuotaIVA_5;
            double MontoIVA_5;
            double MontoNetoSinIVA_5;
            double AlicuotaIVA_6;
            double MontoIVA_6;
            double MontoNetoSinIVA_6;
            double AlicuotaIVA_7;
            double MontoIVA_7;
            double MontoNetoSinIVA_7;
            double AlicuotaIVA_8;
            double MontoIVA_8;
            double MontoNetoSinIVA_8;
            double AlicuotaIVA_9;
            double MontoIVA_9;
            double MontoNetoSinIVA_9;
            double AlicuotaIVA_10;
            double MontoIVA_10;
            double MontoNetoSinIVA_10;
            /// <summary>
            /// Eleven tax code/amount slots, one more than the VAT slots, paired only by the number
            /// in their names.
            /// </summary>
            TiposTributos CodigoTributo1;
            double ImporteTributo1;
            TiposTributos CodigoTributo2;
            double ImporteTributo2;
            TiposTributos CodigoTributo3;
            double ImporteTributo3;
            TiposTributos CodigoTributo4;
            double ImporteTributo4;
            TiposTributos CodigoTributo5;
            double ImporteTributo5;
            TiposTributos CodigoTributo6;
            double ImporteTributo6;
            TiposTributos CodigoTributo7;
            double ImporteTributo7;
            TiposTributos CodigoTributo8;
            double ImporteTributo8;
            TiposTributos CodigoTributo9;
            double ImporteTributo9;
            TiposTributos CodigoTributo10;
            double ImporteTributo10;
            TiposTributos CodigoTributo11;
            double ImporteTributo11;

            /// <summary>
            /// The accessors follow the same plain get/set pattern as the other records. Each reads
            /// or writes one field with no checks, conversion or rounding.
            /// </summary>
            public TiposComprobante getCodigoComprobante() { return CodigoComprobante; }
            public void setCodigoComprobante(TiposComprobante CodigoComprobante) { this.CodigoComprobante = CodigoComprobante; }
            public int getNumeroInicial() { return NumeroInicial; }
            public void setNumeroInicial(int NumeroInicial) { this.NumeroInicial = NumeroInicial; }
            public int getNumeroFinal() { return NumeroFinal; }
            public void setNumeroFinal(int NumeroFinal) { this.NumeroFinal = NumeroFinal; }
            public int getCantidadCancelados() { return CantidadCancelados; }
            public void setCantidadCancelados(int CantidadCancelados) { this.CantidadCancelados = CantidadCancelados; }
            public double getTotal() { return Total; }
            public void setTotal(double Total) { this.Total = Total; }
            public double getTotalExento() { return TotalExento; }
            public void setTotalExento(double TotalExento) { this.TotalExento = TotalExento; }
            public double getTotalNoGravado() { return TotalNoGravado; }
            public void setTotalNoGravado(double TotalNoGravado) { this.TotalNoGravado = TotalNoGravado; }
            public double getTotalGravado() { return TotalGravado; }
            public void setTotalGravado(double TotalGravado) { this.TotalGravado = TotalGravado; }
            public double getTotalIVA() { return TotalIVA; }
            public void setTotalIVA(double TotalIVA) { this.TotalIVA = TotalIVA; }
            public double getTotalTributos() { return TotalTributos; }
            public void setTotalTributos(double TotalTributos) { this.TotalTributos = TotalTributos; }
            public double getAlicuotaIVA_1() { return AlicuotaIVA_1; }
            public void setAlicuotaIVA_1(double AlicuotaIVA_1) { this.AlicuotaIVA_1 = AlicuotaIVA_1; }
            public double getMontoIVA_1() { return MontoIVA_1; }
            public void setMontoIVA_1(double MontoIVA_1) { this.MontoIVA_1 = MontoIVA_1; }
            /// <summary>
            /// Each net-amount accessor pair follows its slot's VAT amount pair, keeping all three
            /// values of a slot together in the same order as the fields.
            /// </summary>
            public double getMontoNetoSinIVA_1() { return MontoNetoSinIVA_1; }
            public void setMontoNetoSinIVA_1(double MontoNetoSinIVA_1) { this.MontoNetoSinIVA_1 = MontoNetoSinIVA_1; }
            public double getAlicuotaIVA_2() { return AlicuotaIVA_2; }
            public void setAlicuotaIVA_2(double AlicuotaIVA_2) { this.AlicuotaIVA_2 = AlicuotaIVA_2; }
            public double getMontoIVA_2() { return MontoIVA_2; }
            public void setMontoIVA_2(double MontoIVA_2) { this.MontoIVA_2 = MontoIVA_2; }
            public double getMontoNetoSinIVA_2() { return MontoNetoSinIVA_2; }
            public void setMontoNetoSinIVA_2(double MontoNetoSinIVA_2) { this.MontoNetoSinIVA_2 = MontoNetoSinIVA_2; }
            public double getAlicuotaIVA_3() { return AlicuotaIVA_3; }
            public void setAlicuotaIVA_3(double AlicuotaIVA_3) { this.AlicuotaIVA_3 = AlicuotaIVA_3; }
            public double getMontoIVA_3() { return MontoIVA_3; }
            public void setMontoIVA_3(double MontoIVA_3) { this.MontoIVA_3 = MontoIVA_3; }
            public double getMontoNetoSinIVA_3() { return MontoNetoSinIVA_3; }
            public void setMontoNetoSinIVA_3(double MontoNetoSinIVA_3) { this.MontoNetoSinIVA_3 = MontoNetoSinIVA_3; }
            public double getAlicuotaIVA_4() { return AlicuotaIVA_4; }
            public void setAlicuotaIVA_4(double AlicuotaIVA_4) { this.AlicuotaIVA_4 = AlicuotaIVA_4; }
            public double getMontoIVA_4() { return MontoIVA_4; }
            public void setMontoIVA_4(double MontoIVA_4) { this.MontoIVA_4 = MontoIVA_4; }
            public double getMontoNetoSinIVA_4() { return MontoNetoSinIVA_4; }
            public void setMontoNetoSinIVA_4(double MontoNetoSinIVA_4) { this.MontoNetoSinIVA_4 = MontoNetoSinIVA_4; }
            public double getAlicuotaIVA_5() { return AlicuotaIVA_5; }
            public void setAlicuotaIVA_5(double AlicuotaIVA_5) { this.AlicuotaIVA_5 = AlicuotaIVA_5; }
            public double getMontoIVA_5() { return MontoIVA_5; }
            public void setMontoIVA_5(double MontoIVA_5) { this.MontoIVA_5 = MontoIVA_5; }
            public double getMontoNetoSinIVA_5() { return MontoNetoSinIVA_5; }
            public void setMontoNetoSinIVA_5(double MontoNetoSinIVA_5) { this.MontoNetoSinIVA_5 = MontoNetoSinIVA_5; }
            public double getAlicuotaIVA_6() { return AlicuotaIVA_6; }
            public void setAlicuotaIVA_6(double AlicuotaIVA_6) { this.AlicuotaIVA_6 = AlicuotaIVA_6; }
            public double getMontoIVA_6() { return MontoIVA_6; }
            public void setMontoIVA_6(double MontoIVA_6) { this.MontoIVA_6 = MontoIVA_6; }
            public double getMontoNetoSinIVA_6() { return MontoNetoSinIVA_6; }
            public void setMontoNetoSinIVA_6(double MontoNetoSinIVA_6) { this.MontoNetoSinIVA_6 = MontoNetoSinIVA_6; }
            public double getAlicuotaIVA_7() { return AlicuotaIVA_7; }
            public void setAlicuotaIVA_7(double AlicuotaIVA_7) { this.AlicuotaIVA_7 = AlicuotaIVA_7; }
            public double getMontoIVA_7() { return MontoIVA_7; }
            public void setMontoIVA_7(double MontoIVA_7) { this.MontoIVA_7 = MontoIVA_7; }
            public double getMontoNetoSinIVA_7() { return MontoNetoSinIVA_7; }
            public void setMontoNetoSinIVA_7(double MontoNetoSinIVA_7) { this.MontoNetoSinIVA_7 = MontoNetoSinIVA_7; }
            public double getAlicuotaIVA_8() { return AlicuotaIVA_8; }
            public void setAlicuotaIVA_8(double AlicuotaIVA_8) { this.AlicuotaIVA_8 = AlicuotaIVA_8; }
            public double getMontoIVA_8() { return MontoIVA_8; }
            public void setMontoIVA_8(double MontoIVA_8) { this.MontoIVA_8 = MontoIVA_8; }
            public double getMontoNetoSinIVA_8() { return MontoNetoSinIVA_8; }
            public void setMontoNetoSinIVA_8(double MontoNetoSinIVA_8) { this.MontoNetoSinIVA_8 = MontoNetoSinIVA_8; }
            public double getAlicuotaIVA_9() { return AlicuotaIVA_9; }
            public void setAlicuotaIVA_9(double AlicuotaIVA_9) { this.AlicuotaIVA_9 = AlicuotaIVA_9; }
            public double getMontoIVA_9() { return MontoIVA_9; }
            public void setMontoIVA_9(double MontoIVA_9) { this.MontoIVA_9 = MontoIVA_9; }
            public double getMontoNetoSinIVA_9() { return MontoNetoSinIVA_9; }
            public void setMontoNetoSinIVA_9(double MontoNetoSinIVA_9) { this.MontoNetoSinIVA_9 = MontoNetoSinIVA_9; }
            public double getAlicuotaIVA_10() { return AlicuotaIVA_10; }
            public void setAlicuotaIVA_10(double AlicuotaIVA_10) { this.AlicuotaIVA_10 = AlicuotaIVA_10; }
            public double getMontoIVA_10() { return MontoIVA_10; }
            public void setMontoIVA_10(double MontoIVA_10) { this.MontoIVA_10 = MontoIVA_10; }
            public double getMontoNetoSinIVA_10() { return MontoNetoSinIVA_10; }
            public void setMontoNetoSinIVA_10(double MontoNetoSinIVA_10) { this.MontoNetoSinIVA_10 = MontoNetoSinIVA_10; }
            /// <summary>
            /// The accessor pair for the first tax slot stores and returns the enum value as given,
            /// so a value outside the named TiposTributos members can pass through.
            /// </summary>
            public TiposTributos getCodigoTributo1() { return CodigoTributo1; }
            public void setCodigoTributo1(TiposTributos CodigoTributo1) { this.CodigoTributo1 = CodigoTributo1; }
        }
        #endregion

    }
}
