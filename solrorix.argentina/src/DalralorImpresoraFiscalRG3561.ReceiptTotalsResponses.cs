/*
 * Holds the results of accumulated-totals queries and a few other printer replies as nested data
 * classes of DalralorImpresoraFiscalRG3561. Each class keeps private fields behind paired get and
 * set methods. RespuestaConsultarAcumuladosComprobante and RespuestaContinuarConsultaAcumulados
 * each carry a TiposDeRegistroInforme value named Registro and four record objects (DF, DNFH,
 * DNFH_NoAcum and Global), all created when the response is constructed. The DNFH, DNFH_NoAcum and
 * Global records of the Consultar and Continuar families have the same fields but are separate
 * types, so data moves between them only by copying field by field. No method here validates,
 * rounds or derives anything: each setter stores its argument and each getter returns the stored
 * value.
 */
using System;
using System.IO.Ports;
namespace solrorix.argentina {
public partial class DalralorImpresoraFiscalRG3561
{
	public partial class ConsultarAcumuladosComprobanteRegDF {
         /// <summary>
         /// Returns the amount stored for the first tax slot of this record. Amounts are doubles,
         /// so decimal values are held as the nearest binary value, and equality checks between
         /// sums of several amounts may need a tolerance.
         /// </summary>
         public double getImporteTributo1(){
		   return ImporteTributo1;
		}
		/// <summary>
		/// Stores the amount for tax slot 1 as given. Negative or zero amounts are accepted without
		/// checks, and the paired code is not touched, so a caller filling a slot sets code and
		/// amount with two separate calls.
		/// </summary>
		public void setImporteTributo1(double ImporteTributo1){
		   this.ImporteTributo1=ImporteTributo1;
		}
		/// <summary>
		/// Tax slots 2 through 11 follow the same pattern as slot 1. Each slot has a TiposTributos
		/// code and a double amount that are read and written independently. Nothing here keeps a
		/// slot's code and amount consistent, and nothing marks a slot as unused.
		/// </summary>
		public TiposTributos getCodigoTributo2(){
		   return CodigoTributo2;
		}
		/// <summary>
		/// Only the code of slot 2 is replaced; ImporteTributo2 keeps whatever it held before,
		/// including a value left from an earlier fill of the same instance.
		/// </summary>
		public void setCodigoTributo2(TiposTributos CodigoTributo2){
		   this.CodigoTributo2=CodigoTributo2;
		}
		public double getImporteTributo2(){
		   return ImporteTributo2;
		}
		public void setImporteTributo2(double ImporteTributo2){
		   this.ImporteTributo2=ImporteTributo2;
		}
		public TiposTributos getCodigoTributo3(){
		   return CodigoTributo3;
		}
		public void setCodigoTributo3(TiposTributos CodigoTributo3){
		   this.CodigoTributo3=CodigoTributo3;
		}
		public double getImporteTributo3(){
		   return ImporteTributo3;
		}
		public void setImporteTributo3(double ImporteTributo3){
		   this.ImporteTributo3=ImporteTributo3;
		}
		/// <summary>
		/// The slot numbers appear only in the method names. No array backs them, so code that
		/// walks all slots must call each numbered accessor in turn, up to slot 11.
		/// </summary>
		public TiposTributos getCodigoTributo4(){
		   return CodigoTributo4;
		}
		public void setCodigoTributo4(TiposTributos CodigoTributo4){
		   this.CodigoTributo4=CodigoTributo4;
		}
		public double getImporteTributo4(){
		   return ImporteTributo4;
		}
		public void setImporteTributo4(double ImporteTributo4){
		   this.ImporteTributo4=ImporteTributo4;
		}
		public TiposTributos getCodigoTributo5(){
		   return CodigoTributo5;
		}
		public void setCodigoTributo5(TiposTributos CodigoTributo5){
		   this.CodigoTributo5=CodigoTributo5;
		}
		public double getImporteTributo5(){
		   return ImporteTributo5;
		}
		public void setImporteTributo5(double ImporteTributo5){
		   this.ImporteTributo5=ImporteTributo5;
		}
		public TiposTributos getCodigoTributo6(){
		   return CodigoTributo6;
		}
		public void setCodigoTributo6(TiposTributos CodigoTributo6){
		   this.CodigoTributo6=CodigoTributo6;
		}
		public double getImporteTributo6(){
		   return ImporteTributo6;
		}
		public void setImporteTributo6(double ImporteTributo6){
		   this.ImporteTributo6=ImporteTributo6;
		}
		public TiposTributos getCodigoTributo7(){
		   return CodigoTributo7;
		}
		public void setCodigoTributo7(TiposTributos CodigoTributo7){
		   this.CodigoTributo7=CodigoTributo7;
		}
		public double getImporteTributo7(){
		   return ImporteTributo7;
		}
		public void setImporteTributo7(double ImporteTributo7){
		   this.ImporteTributo7=ImporteTributo7;
		}
		public TiposTributos getCodigoTributo8(){
		   return CodigoTributo8;
		}
		public void setCodigoTributo8(TiposTributos CodigoTributo8){
		   this.CodigoTributo8=CodigoTributo8;
		}
		public double getImporteTributo8(){
		   return ImporteTributo8;
		}
		public void setImporteTributo8(double ImporteTributo8){
		   this.ImporteTributo8=ImporteTributo8;
		}
		public TiposTributos getCodigoTributo9(){
		   return CodigoTributo9;
		}
		public void setCodigoTributo9(TiposTributos CodigoTributo9){
		   this.CodigoTributo9=CodigoTributo9;
		}
		public double getImporteTributo9(){
		   return ImporteTributo9;
		}
		public void setImporteTributo9(double ImporteTributo9){
		   this.ImporteTributo9=ImporteTributo9;
		}
		/// <summary>
		/// Slot 10 has the same shape as the other slots. The ContinuarConsultaAcumuladosRegDF
		/// class below offers the same eleven slots, declared there explicitly.
		/// </summary>
		public TiposTributos getCodigoTributo10(){
		   return CodigoTributo10;
		}
		public void setCodigoTributo10(TiposTributos CodigoTributo10){
		   this.CodigoTributo10=CodigoTributo10;
		}
		public double getImporteTributo10(){
		   return ImporteTributo10;
		}
		public void setImporteTributo10(double ImporteTributo10){
		   this.ImporteTributo10=ImporteTributo10;
		}
		/// <summary>
		/// Slot 11 is the highest tax slot this class exposes. A twelfth value would have no field
		/// or accessor to receive it.
		/// </summary>
		public TiposTributos getCodigoTributo11(){
		   return CodigoTributo11;
		}
		public void setCodigoTributo11(TiposTributos CodigoTributo11){
		   this.CodigoTributo11=CodigoTributo11;
		}
		public double getImporteTributo11(){
		   return ImporteTributo11;
		}
		public void setImporteTributo11(double ImporteTributo11){
		   this.ImporteTributo11=ImporteTributo11;
		}
	}

	/// <summary>
	/// A DNFH record of the Consultar family: a receipt type, the first and last numbers of a
	/// range, and one total. Nothing checks that NumeroInicial is at most NumeroFinal, or that the
	/// total is non-negative.
	/// </summary>
	public class ConsultarAcumuladosComprobanteRegDNFH {
		/// <summary>
		/// On a fresh instance this enum field holds the enum's default (zero) value, whether or
		/// not TiposComprobante names a member for it.
		/// </summary>
		private TiposComprobante CodigoComprobante;
		/// <summary>
		/// The int fields start at 0, so a record that was never filled reads as the range 0 to 0
		/// with a total of 0.0.
		/// </summary>
		private int NumeroInicial;
		private int NumeroFinal;
		/// <summary>
		/// The total is a double with no currency or scale attached. Whatever fills the record
		/// decides the units.
		/// </summary>
		private double Total;
         public TiposComprobante getCodigoComprobante(){
		   return CodigoComprobante;
		}
		public void setCodigoComprobante(TiposComprobante CodigoComprobante){
		   this.CodigoComprobante=CodigoComprobante;
		}
		public int getNumeroInicial(){
		   return NumeroInicial;
		}
		public void setNumeroInicial(int NumeroInicial){
		   this.NumeroInicial=NumeroInicial;
		}
		public int getNumeroFinal(){
		   return NumeroFinal;
		}
		public void setNumeroFinal(int NumeroFinal){
		   this.NumeroFinal=NumeroFinal;
		}
		public double getTotal(){
		   return Total;
		}
		public void setTotal(double Total){
		   this.Total=Total;
		}
	}

	/// <summary>
	/// The same as ConsultarAcumuladosComprobanteRegDNFH but without a Total field. Code that
	/// handles both must not call getTotal on this type, because it has no such method.
	/// </summary>
	public class ConsultarAcumuladosComprobanteRegDNFH_NoAcum {
		private TiposComprobante CodigoComprobante;
		private int NumeroInicial;
		private int NumeroFinal;
         /// <summary>
         /// Returns the stored receipt type. Like every getter in this file, it performs no lookup
         /// or mapping.
         /// </summary>
         public TiposComprobante getCodigoComprobante(){
		   return CodigoComprobante;
		}
		public void setCodigoComprobante(TiposComprobante CodigoComprobante){
		   this.CodigoComprobante=CodigoComprobante;
		}
		public int getNumeroInicial(){
		   return NumeroInicial;
		}
		public void setNumeroInicial(int NumeroInicial){
		   this.NumeroInicial=NumeroInicial;
		}
		public int getNumeroFinal(){
		   return NumeroFinal;
		}
		public void setNumeroFinal(int NumeroFinal){
		   this.NumeroFinal=NumeroFinal;
		}
	}

	/// <summary>
	/// Holds counters and totals for the DF and DNFH groups together. The DF_ fields are separate
	/// inputs: DF_Total is not computed from the exempt, non-taxed, taxed, IVA and tax parts, so
	/// any relation between them holds only if the code that sets them keeps it.
	/// </summary>
	public class ConsultarAcumuladosComprobanteRegGlobal {
		/// <summary>
		/// Both counters are plain ints and start at 0. A never-filled instance therefore cannot be
		/// told apart from a reply that reported zero receipts.
		/// </summary>
		private int DF_CantidadCancelados;
		private int DF_CantidadEmitidos;
		private double DF_Total;
		private double DF_TotalExento;
		private double DF_TotalNoGravado;
		private double DF_TotalGravado;
		private double DF_TotalIVA;
		private double DF_TotalTributos;
		/// <summary>
		/// DNFH_Total is the only DNFH value in this record. It has no count or number range
		/// alongside it.
		/// </summary>
		private double DNFH_Total;
         /// <summary>
         /// Returns the stored counter as is. It is not cross-checked against DF_CantidadEmitidos.
         /// </summary>
         public int getDF_CantidadCancelados(){
		   return DF_CantidadCancelados;
		}
		public void setDF_CantidadCancelados(int DF_CantidadCancelados){
		   this.DF_CantidadCancelados=DF_CantidadCancelados;
		}
		public int getDF_CantidadEmitidos(){
		   return DF_CantidadEmitidos;
		}
		public void setDF_CantidadEmitidos(int DF_CantidadEmitidos){
		   this.DF_CantidadEmitidos=DF_CantidadEmitidos;
		}
		public double getDF_Total(){
		   return DF_Total;
		}
		public void setDF_Total(double DF_Total){
		   this.DF_Total=DF_Total;
		}
		public double getDF_TotalExento(){
		   return DF_TotalExento;
		}
		public void setDF_TotalExento(double DF_TotalExento){
		   this.DF_TotalExento=DF_TotalExento;
		}
		public double getDF_TotalNoGravado(){
		   return DF_TotalNoGravado;
		}
		public void setDF_TotalNoGravado(double DF_TotalNoGravado){
		   this.DF_TotalNoGravado=DF_TotalNoGravado;
		}
		public double getDF_TotalGravado(){
		   return DF_TotalGravado;
		}
		public void setDF_TotalGravado(double DF_TotalGravado){
		   this.DF_TotalGravado=DF_TotalGravado;
		}
		public double getDF_TotalIVA(){
		   return DF_TotalIVA;
		}
		public void setDF_TotalIVA(double DF_TotalIVA){
		   this.DF_TotalIVA=DF_TotalIVA;
		}
		public double getDF_TotalTributos(){
		   return DF_TotalTributos;
		}
		public void setDF_TotalTributos(double DF_TotalTributos){
		   this.DF_TotalTributos=DF_TotalTributos;
		}
		public double getDNFH_Total(){
		   return DNFH_Total;
		}
		public void setDNFH_Total(double DNFH_Total){
		   this.DNFH_Total=DNFH_Total;
		}
	}

	/// <summary>
	/// The reply to the accumulated-totals query. Registro is stored on its own, and nothing in
	/// this class links it to which of the four records was filled. Readers must check Registro
	/// themselves before trusting one record's fields, because the other three stay at their
	/// defaults.
	/// </summary>
	public class RespuestaConsultarAcumuladosComprobante {
		/// <summary>
		/// Registro starts at the enum's zero value until setRegistro is called.
		/// </summary>
		private TiposDeRegistroInforme Registro;
		public TiposDeRegistroInforme getRegistro(){
		   return Registro;
		}
		public void setRegistro(TiposDeRegistroInforme Registro){
		   this.Registro=Registro;
		}
		/// <summary>
		/// The four record fields are public and are created along with the response, so they are
		/// non-null on a new instance. Because they are fields, not read-only properties, callers
		/// can replace them, including with null. Code that reads them after such an assignment has
		/// no guard.
		/// </summary>
		public ConsultarAcumuladosComprobanteRegDF RegDF = new ConsultarAcumuladosComprobanteRegDF();
		/// <summary>
		/// Each response instance owns its own record objects. Two responses never share a record
		/// unless a caller assigns one to the other.
		/// </summary>
		public ConsultarAcumuladosComprobanteRegDNFH RegDNFH = new ConsultarAcumuladosComprobanteRegDNFH();
		public ConsultarAcumuladosComprobanteRegDNFH_NoAcum RegDNFH_NoAcum = new ConsultarAcumuladosComprobanteRegDNFH_NoAcum();
		public ConsultarAcumuladosComprobanteRegGlobal RegGlobal = new ConsultarAcumuladosComprobanteRegGlobal();
	}

	/// <summary>
	/// The DF record of the Continuar family, declared here in full. It has a receipt type, a
	/// number range, a count of cancelled receipts, six totals, ten IVA rate and amount pairs, and
	/// eleven tax code and amount pairs. Nothing here computes any total from the pairs.
	/// </summary>
	public class ContinuarConsultaAcumuladosRegDF {
		private TiposComprobante CodigoComprobante;
		private int NumeroInicial;
		private int NumeroFinal;
		/// <summary>
		/// Only a cancelled count is held here. There is no issued-count field, unlike the Global
		/// records.
		/// </summary>
		private int CantidadCancelados;
		/// <summary>
		/// The six totals are independent doubles. None of them is summed or checked against the
		/// others by this class.
		/// </summary>
		private double Total;
		private double TotalExento;
		private double TotalNoGravado;
		private double TotalGravado;
		private double TotalIVA;
		private double TotalTributos;
		/// <summary>
		/// IVA slots 1 through 10 each pair a rate with an amount. The amount is not derived from
		/// the rate and a taxed base, so a slot can hold any combination a caller sets.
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
		/// Tax slots 1 through 11 pair a TiposTributos code with a double amount. Unset slots read
		/// as the enum's zero value and 0.0.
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
         /// <summary>
         /// From here on each field has a getter and setter with no logic. Renaming a field means
         /// changing both methods, because each refers to it directly.
         /// </summary>
         public TiposComprobante getCodigoComprobante(){
		   return CodigoComprobante;
		}
		public void setCodigoComprobante(TiposComprobante CodigoComprobante){
		   this.CodigoComprobante=CodigoComprobante;
		}
		public int getNumeroInicial(){
		   return NumeroInicial;
		}
		public void setNumeroInicial(int NumeroInicial){
		   this.NumeroInicial=NumeroInicial;
		}
		public int getNumeroFinal(){
		   return NumeroFinal;
		}
		public void setNumeroFinal(int NumeroFinal){
		   this.NumeroFinal=NumeroFinal;
		}
		/// <summary>
		/// Returns the cancelled-receipt count as stored, 0 if never set.
		/// </summary>
		public int getCantidadCancelados(){
		   return CantidadCancelados;
		}
		public void setCantidadCancelados(int CantidadCancelados){
		   this.CantidadCancelados=CantidadCancelados;
		}
		public double getTotal(){
		   return Total;
		}
		public void setTotal(double Total){
		   this.Total=Total;
		}
		public double getTotalExento(){
		   return TotalExento;
		}
		public void setTotalExento(double TotalExento){
		   this.TotalExento=TotalExento;
		}
		public double getTotalNoGravado(){
		   return TotalNoGravado;
		}
		public void setTotalNoGravado(double TotalNoGravado){
		   this.TotalNoGravado=TotalNoGravado;
		}
		public double getTotalGravado(){
		   return TotalGravado;
		}
		public void setTotalGravado(double TotalGravado){
		   this.TotalGravado=TotalGravado;
		}
		public double getTotalIVA(){
		   return TotalIVA;
		}
		public void setTotalIVA(double TotalIVA){
		   this.TotalIVA=TotalIVA;
		}
		public double getTotalTributos(){
		   return TotalTributos;
		}
		public void setTotalTributos(double TotalTributos){
		   this.TotalTributos=TotalTributos;
		}
		/// <summary>
		/// Returns the rate for IVA slot 1 in whatever scale the filling code used. Nothing here
		/// converts between a percentage and a fraction.
		/// </summary>
		public double getAlicuotaIVA_1(){
		   return AlicuotaIVA_1;
		}
		/// <summary>
		/// Setting the rate leaves MontoIVA_1 unchanged, so updating one half of a slot can leave
		/// it inconsistent with the other.
		/// </summary>
		public void setAlicuotaIVA_1(double AlicuotaIVA_1){
		   this.AlicuotaIVA_1=AlicuotaIVA_1;
		}
		public double getMontoIVA_1(){
		   return MontoIVA_1;
		}
		public void setMontoIVA_1(double MontoIVA_1){
		   this.MontoIVA_1=MontoIVA_1;
		}
		public double getAlicuotaIVA_2(){
		   return AlicuotaIVA_2;
		}
		public void setAlicuotaIVA_2(double AlicuotaIVA_2){
		   this.AlicuotaIVA_2=AlicuotaIVA_2;
		}
		public double getMontoIVA_2(){
		   return MontoIVA_2;
		}
		public void setMontoIVA_2(double MontoIVA_2){
		   this.MontoIVA_2=MontoIVA_2;
		}
		public double getAlicuotaIVA_3(){
		   return AlicuotaIVA_3;
		}
		public void setAlicuotaIVA_3(double AlicuotaIVA_3){
		   this.AlicuotaIVA_3=AlicuotaIVA_3;
		}
		public double getMontoIVA_3(){
		   return MontoIVA_3;
		}
		public void setMontoIVA_3(double MontoIVA_3){
		   this.MontoIVA_3=MontoIVA_3;
		}
		public double getAlicuotaIVA_4(){
		   return AlicuotaIVA_4;
		}
		public void setAlicuotaIVA_4(double AlicuotaIVA_4){
		   this.AlicuotaIVA_4=AlicuotaIVA_4;
		}
		public double getMontoIVA_4(){
		   return MontoIVA_4;
		}
		public void setMontoIVA_4(double MontoIVA_4){
		   this.MontoIVA_4=MontoIVA_4;
		}
		public double getAlicuotaIVA_5(){
		   return AlicuotaIVA_5;
		}
		public void setAlicuotaIVA_5(double AlicuotaIVA_5){
		   this.AlicuotaIVA_5=AlicuotaIVA_5;
		}
		public double getMontoIVA_5(){
		   return MontoIVA_5;
		}
		public void setMontoIVA_5(double MontoIVA_5){
		   this.MontoIVA_5=MontoIVA_5;
		}
		public double getAlicuotaIVA_6(){
		   return AlicuotaIVA_6;
		}
		public void setAlicuotaIVA_6(double AlicuotaIVA_6){
		   this.AlicuotaIVA_6=AlicuotaIVA_6;
		}
		public double getMontoIVA_6(){
		   return MontoIVA_6;
		}
		public void setMontoIVA_6(double MontoIVA_6){
		   this.MontoIVA_6=MontoIVA_6;
		}
		public double getAlicuotaIVA_7(){
		   return AlicuotaIVA_7;
		}
		public void setAlicuotaIVA_7(double AlicuotaIVA_7){
		   this.AlicuotaIVA_7=AlicuotaIVA_7;
		}
		public double getMontoIVA_7(){
		   return MontoIVA_7;
		}
		public void setMontoIVA_7(double MontoIVA_7){
		   this.MontoIVA_7=MontoIVA_7;
		}
		public double getAlicuotaIVA_8(){
		   return AlicuotaIVA_8;
		}
		public void setAlicuotaIVA_8(double AlicuotaIVA_8){
		   this.AlicuotaIVA_8=AlicuotaIVA_8;
		}
		public double getMontoIVA_8(){
		   return MontoIVA_8;
		}
		public void setMontoIVA_8(double MontoIVA_8){
		   this.MontoIVA_8=MontoIVA_8;
		}
		public double getAlicuotaIVA_9(){
		   return AlicuotaIVA_9;
		}
		public void setAlicuotaIVA_9(double AlicuotaIVA_9){
		   this.AlicuotaIVA_9=AlicuotaIVA_9;
		}
		public double getMontoIVA_9(){
		   return MontoIVA_9;
		}
		public void setMontoIVA_9(double MontoIVA_9){
		   this.MontoIVA_9=MontoIVA_9;
		}
		/// <summary>
		/// IVA slot 10 is the last rate slot. There are ten IVA slots and eleven tax slots, so the
		/// two groups cannot be walked with the same loop bound.
		/// </summary>
		public double getAlicuotaIVA_10(){
		   return AlicuotaIVA_10;
		}
		public void setAlicuotaIVA_10(double AlicuotaIVA_10){
		   this.AlicuotaIVA_10=AlicuotaIVA_10;
		}
		public double getMontoIVA_10(){
		   return MontoIVA_10;
		}
		public void setMontoIVA_10(double MontoIVA_10){
		   this.MontoIVA_10=MontoIVA_10;
		}
		/// <summary>
		/// The tax accessors match those of ConsultarAcumuladosComprobanteRegDF by name and type,
		/// so values can be copied slot by slot between the two classes.
		/// </summary>
		public TiposTributos getCodigoTributo1(){
		   return CodigoTributo1;
		}
		public void setCodigoTributo1(TiposTributos CodigoTributo1){
		   this.CodigoTributo1=CodigoTributo1;
		}
		public double getImporteTributo1(){
		   return ImporteTributo1;
		}
		public void setImporteTributo1(double ImporteTributo1){
		   this.ImporteTributo1=ImporteTributo1;
		}
		public TiposTributos getCodigoTributo2(){
		   return CodigoTributo2;
		}
		public void setCodigoTributo2(TiposTributos CodigoTributo2){
		   this.CodigoTributo2=CodigoTributo2;
		}
		public double getImporteTributo2(){
		   return ImporteTributo2;
		}
		public void setImporteTributo2(double ImporteTributo2){
		   this.ImporteTributo2=ImporteTributo2;
		}
		public TiposTributos getCodigoTributo3(){
		   return CodigoTributo3;
		}
		public void setCodigoTributo3(TiposTributos CodigoTributo3){
		   this.CodigoTributo3=CodigoTributo3;
		}
		public double getImporteTributo3(){
		   return ImporteTributo3;
		}
		public void setImporteTributo3(double ImporteTributo3){
		   this.ImporteTributo3=ImporteTributo3;
		}
		public TiposTributos getCodigoTributo4(){
		   return CodigoTributo4;
		}
		public void setCodigoTributo4(TiposTributos CodigoTributo4){
		   this.CodigoTributo4=CodigoTributo4;
		}
		public double getImporteTributo4(){
		   return ImporteTributo4;
		}
		public void setImporteTributo4(double ImporteTributo4){
		   this.ImporteTributo4=ImporteTributo4;
		}
		public TiposTributos getCodigoTributo5(){
		   return CodigoTributo5;
		}
		public void setCodigoTributo5(TiposTributos CodigoTributo5){
		   this.CodigoTributo5=CodigoTributo5;
		}
		public double getImporteTributo5(){
		   return ImporteTributo5;
		}
		public void setImporteTributo5(double ImporteTributo5){
		   this.ImporteTributo5=ImporteTributo5;
		}
		public TiposTributos getCodigoTributo6(){
		   return CodigoTributo6;
		}
		public void setCodigoTributo6(TiposTributos CodigoTributo6){
		   this.CodigoTributo6=CodigoTributo6;
		}
		public double getImporteTributo6(){
		   return ImporteTributo6;
		}
		public void setImporteTributo6(double ImporteTributo6){
		   this.ImporteTributo6=ImporteTributo6;
		}
		public TiposTributos getCodigoTributo7(){
		   return CodigoTributo7;
		}
		public void setCodigoTributo7(TiposTributos CodigoTributo7){
		   this.CodigoTributo7=CodigoTributo7;
		}
		public double getImporteTributo7(){
		   return ImporteTributo7;
		}
		public void setImporteTributo7(double ImporteTributo7){
		   this.ImporteTributo7=ImporteTributo7;
		}
		public TiposTributos getCodigoTributo8(){
		   return CodigoTributo8;
		}
		public void setCodigoTributo8(TiposTributos CodigoTributo8){
		   this.CodigoTributo8=CodigoTributo8;
		}
		public double getImporteTributo8(){
		   return ImporteTributo8;
		}
		public void setImporteTributo8(double ImporteTributo8){
		   this.ImporteTributo8=ImporteTributo8;
		}
		public TiposTributos getCodigoTributo9(){
		   return CodigoTributo9;
		}
		public void setCodigoTributo9(TiposTributos CodigoTributo9){
		   this.CodigoTributo9=CodigoTributo9;
		}
		public double getImporteTributo9(){
		   return ImporteTributo9;
		}
		public void setImporteTributo9(double ImporteTributo9){
		   this.ImporteTributo9=ImporteTributo9;
		}
		public TiposTributos getCodigoTributo10(){
		   return CodigoTributo10;
		}
		public void setCodigoTributo10(TiposTributos CodigoTributo10){
		   this.CodigoTributo10=CodigoTributo10;
		}
		public double getImporteTributo10(){
		   return ImporteTributo10;
		}
		public void setImporteTributo10(double ImporteTributo10){
		   this.ImporteTributo10=ImporteTributo10;
		}
		/// <summary>
		/// Tax slot 11 is the highest slot in this class too.
		/// </summary>
		public TiposTributos getCodigoTributo11(){
		   return CodigoTributo11;
		}
		public void setCodigoTributo11(TiposTributos CodigoTributo11){
		   this.CodigoTributo11=CodigoTributo11;
		}
		public double getImporteTributo11(){
		   return ImporteTributo11;
		}
		public void setImporteTributo11(double ImporteTributo11){
		   this.ImporteTributo11=ImporteTributo11;
		}
	}

	/// <summary>
	/// The Continuar counterpart of ConsultarAcumuladosComprobanteRegDNFH, with the same four
	/// fields. Because the two are separate types, one cannot be assigned to the other's field.
	/// </summary>
	public class ContinuarConsultaAcumuladosRegDNFH {
		private TiposComprobante CodigoComprobante;
		private int NumeroInicial;
		private int NumeroFinal;
		private double Total;
         /// <summary>
         /// Returns the receipt type stored for this DNFH range.
         /// </summary>
         public TiposComprobante getCodigoComprobante(){
		   return CodigoComprobante;
		}
		public void setCodigoComprobante(TiposComprobante CodigoComprobante){
		   this.CodigoComprobante=CodigoComprobante;
		}
		public int getNumeroInicial(){
		   return NumeroInicial;
		}
		public void setNumeroInicial(int NumeroInicial){
		   this.NumeroInicial=NumeroInicial;
		}
		public int getNumeroFinal(){
		   return NumeroFinal;
		}
		public void setNumeroFinal(int NumeroFinal){
		   this.NumeroFinal=NumeroFinal;
		}
		public double getTotal(){
		   return Total;
		}
		public void setTotal(double Total){
		   this.Total=Total;
		}
	}

	/// <summary>
	/// The Continuar counterpart of the no-total DNFH record. It holds only a receipt type and a
	/// number range.
	/// </summary>
	public class ContinuarConsultaAcumuladosRegDNFH_NoAcum {
		private TiposComprobante CodigoComprobante;
		private int NumeroInicial;
		private int NumeroFinal;
         public TiposComprobante getCodigoComprobante(){
		   return CodigoComprobante;
		}
		public void setCodigoComprobante(TiposComprobante CodigoComprobante){
		   this.CodigoComprobante=CodigoComprobante;
		}
		public int getNumeroInicial(){
		   return NumeroInicial;
		}
		public void setNumeroInicial(int NumeroInicial){
		   this.NumeroInicial=NumeroInicial;
		}
		public int getNumeroFinal(){
		   return NumeroFinal;
		}
		public void setNumeroFinal(int NumeroFinal){
		   this.NumeroFinal=NumeroFinal;
		}
	}

	/// <summary>
	/// The Continuar counterpart of ConsultarAcumuladosComprobanteRegGlobal, with the same nine
	/// fields and no computed relation between them.
	/// </summary>
	public class ContinuarConsultaAcumuladosRegGlobal {
		private int DF_CantidadCancelados;
		private int DF_CantidadEmitidos;
		private double DF_Total;
		private double DF_TotalExento;
		private double DF_TotalNoGravado;
		private double DF_TotalGravado;
		private double DF_TotalIVA;
		private double DF_TotalTributos;
		private double DNFH_Total;
         /// <summary>
         /// Returns the cancelled count exactly as stored.
         /// </summary>
         public int getDF_CantidadCancelados(){
		   return DF_CantidadCancelados;
		}
		public void setDF_CantidadCancelados(int DF_CantidadCancelados){
		   this.DF_CantidadCancelados=DF_CantidadCancelados;
		}
		public int getDF_CantidadEmitidos(){
		   return DF_CantidadEmitidos;
		}
		public void setDF_CantidadEmitidos(int DF_CantidadEmitidos){
		   this.DF_CantidadEmitidos=DF_CantidadEmitidos;
		}
		public double getDF_Total(){
		   return DF_Total;
		}
		public void setDF_Total(double DF_Total){
		   this.DF_Total=DF_Total;
		}
		public double getDF_TotalExento(){
		   return DF_TotalExento;
		}
		public void setDF_TotalExento(double DF_TotalExento){
		   this.DF_TotalExento=DF_TotalExento;
		}
		public double getDF_TotalNoGravado(){
		   return DF_TotalNoGravado;
		}
		public void setDF_TotalNoGravado(double DF_TotalNoGravado){
		   this.DF_TotalNoGravado=DF_TotalNoGravado;
		}
		public double getDF_TotalGravado(){
		   return DF_TotalGravado;
		}
		public void setDF_TotalGravado(double DF_TotalGravado){
		   this.DF_TotalGravado=DF_TotalGravado;
		}
		public double getDF_TotalIVA(){
		   return DF_TotalIVA;
		}
		public void setDF_TotalIVA(double DF_TotalIVA){
		   this.DF_TotalIVA=DF_TotalIVA;
		}
		public double getDF_TotalTributos(){
		   return DF_TotalTributos;
		}
		public void setDF_TotalTributos(double DF_TotalTributos){
		   this.DF_TotalTributos=DF_TotalTributos;
		}
		public double getDNFH_Total(){
		   return DNFH_Total;
		}
		public void setDNFH_Total(double DNFH_Total){
		   this.DNFH_Total=DNFH_Total;
		}
	}

	/// <summary>
	/// The reply to the continuation query. Like RespuestaConsultarAcumuladosComprobante, it has a
	/// separate Registro value and four public record fields that are created with the instance and
	/// can be reassigned.
	/// </summary>
	public class RespuestaContinuarConsultaAcumulados {
		private TiposDeRegistroInforme Registro;
		public TiposDeRegistroInforme getRegistro(){
		   return Registro;
		}
		public void setRegistro(TiposDeRegistroInforme Registro){
		   this.Registro=Registro;
		}
		/// <summary>
		/// These records are the Continuar types. Code written against the Consultar response's
		/// RegDF needs its field access changed if it is pointed at this class instead.
		/// </summary>
		public ContinuarConsultaAcumuladosRegDF RegDF = new ContinuarConsultaAcumuladosRegDF();
		public ContinuarConsultaAcumuladosRegDNFH RegDNFH = new ContinuarConsultaAcumuladosRegDNFH();
		public ContinuarConsultaAcumuladosRegDNFH_NoAcum RegDNFH_NoAcum = new ContinuarConsultaAcumuladosRegDNFH_NoAcum();
		public ContinuarConsultaAcumuladosRegGlobal RegGlobal = new ContinuarConsultaAcumuladosRegGlobal();
	}

	/// <summary>
	/// Holds a single string value for the printer configuration reply. It starts as null, and any
	/// parsing of the text is left to the caller.
	/// </summary>
	public class RespuestaConsultarConfiguracionImpresoraFiscal {
		private String Valor;
         public String getValor(){
		   return Valor;
		}
		/// <summary>
		/// Stores the reference as given. Null and empty strings are both accepted.
		/// </summary>
		public void setValor(String Valor){
		   this.Valor=Valor;
		}
	}

	/// <summary>
	/// Holds two ints, Zeta and Indice, for the copy-receipt reply. Both start at 0 and are stored
	/// without range checks.
	/// </summary>
	public class RespuestaCopiarComprobante {
		private int Zeta;
		private int Indice;
         public int getZeta(){
		   return Zeta;
		}
		public void setZeta(int Zeta){
		   this.Zeta=Zeta;
		}
		public int getIndice(){
		   return Indice;
		}
		public void setIndice(int Indice){
		   this.Indice=Indice;
		}
	}

	public partial class RespuestaObtenerPrimerBloqueReporteElectronico {
		/// <summary>
		/// Registro here is an IdentificadorBloque, not the TiposDeRegistroInforme used by the
		/// totals replies. It starts at that enum's zero value.
		/// </summary>
		private IdentificadorBloque Registro;
		/// <summary>
		/// Informacion holds the block content as a string. It is null until setInformacion is
		/// called, so callers that concatenate or measure it must expect null on an unfilled
		/// response.
		/// </summary>
		private String Informacion;
         public IdentificadorBloque getRegistro(){
		   return Registro;
		}
		public void setRegistro(IdentificadorBloque Registro){
		   this.Registro=Registro;
		}
		/// <summary>
		/// Returns the stored string reference itself. A string cannot be changed, so the caller
		/// cannot alter what this response holds through it.
		/// </summary>
		public String getInformacion(){
		   return Informacion;
		}
		public void setInformacion(String Informacion){
		   this.Informacion=Informacion;
		}
	}
}
}
