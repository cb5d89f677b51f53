/*
 * Reuses the document body for a credit/debit note. The nine virtual money, currency, payment and
 * Cafc members are overridden with JsonIgnore, which keeps them out of this type's JSON whatever
 * they hold. Seven new members carry the note number, NumeroAutorizacionCuf, the invoice date and
 * four amounts.
 */
namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Bolivia
{
    using Newtonsoft.Json;

    public class BoliviaComprobanteNotaCredito : BoliviaComprobante
    {
        /// <summary>
        /// Values assigned to these members, even through a BoliviaComprobante reference, stay on
        /// the object but are never serialized.
        /// </summary>
        [JsonIgnore]
        public override decimal MontoTotal { get; set; }
        
        [JsonIgnore]
        public override decimal? MontoGiftCard { get; set; }
        
        [JsonIgnore]
        public override decimal MontoTotalSujetoIva { get; set; }
        
        [JsonIgnore]
        public override int CodigoMoneda { get; set; }
        
        [JsonIgnore]
        public override decimal TipoCambio { get; set; }
        
        [JsonIgnore]
        public override decimal MontoTotalMoneda { get; set; }
        
        [JsonIgnore]
        public override int CodigoMetodoPago { get; set; }
        
        [JsonIgnore]
        public override string NumeroTarjeta { get; set; }
        
        [JsonIgnore]
        public override string Cafc { get; set; }

        public int NumeroNotaCreditoDebito { get; set; }
        public string NumeroAutorizacionCuf { get; set; }
        public string FechaEmisionFactura { get; set; }
        public decimal MontoTotalOriginal { get; set; }
        public decimal MontoTotalDevuelto { get; set; }
        public decimal MontoDescuentoCreditoDebito { get; set; }
        public decimal MontoEfectivoCreditoDebito { get; set; }
    }
}
