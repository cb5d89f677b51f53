/*
 * Describes a document body serialized to JSON with Newtonsoft.Json, holding issuer, buyer,
 * numbering and totals fields, ten free-text Campo slots, detail lines and optional files. Members
 * marked NullValueHandling.Ignore are left out of the JSON when null, so an optional value must
 * stay null, not empty, to disappear. Unmarked members are always written, and unset value types
 * go out as 0. The money, currency, payment and Cafc members are virtual so
 * BoliviaComprobanteNotaCredito can override them and keep them out of its own JSON.
 */
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Bolivia
{
    public class BoliviaComprobante
    {
        public BoliviaComprobante()
        {
            // Created here so callers can add lines at once; because it is non-null it is
            // serialized as [] even though Detalles carries the Ignore attribute.
            Detalles = new List<DetalleFacturaCompraVenta>();
            // Null keeps the Archivos key out of the JSON until a list is assigned; an assigned
            // empty list would still be written.
            Archivos = null;
        }
        public int NitEmisor { get; set; }
        public string RazonSocialEmisor { get; set; }
        public string Municipio { get; set; }
        public string Direccion { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Telefono { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NombreRazonSocial { get; set; }

        public int CodigoTipoDocumentoIdentidad { get; set; }

        public string NumeroDocumento { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Complemento { get; set; }
        public string CodigoCliente { get; set; }

        /// <summary>
        /// Nullable together with Ignore, so a missing code is omitted instead of being sent as 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? CodigoExcepcion { get; set; }
        /// <summary>
        /// Kept as a string, so the date reaches the JSON in exactly the format the caller chose;
        /// nothing here parses or checks it.
        /// </summary>
        public string FechaEmision { get; set; }
        public int CodigoSucursal { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? CodigoPuntoVenta { get; set; }
        public int NumeroFactura { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? DescuentoAdicional { get; set; }
        /// <summary>
        /// These virtual members and Cafc below are overridden with JsonIgnore in
        /// BoliviaComprobanteNotaCredito; here they are always written, except MontoGiftCard when
        /// null.
        /// </summary>
        public virtual decimal MontoTotal { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public virtual decimal? MontoGiftCard { get; set; }
        public virtual decimal MontoTotalSujetoIva { get; set; }
        public virtual int CodigoMoneda { get; set; }
        public virtual decimal TipoCambio { get; set; }
        public virtual decimal MontoTotalMoneda { get; set; }
        public virtual int CodigoMetodoPago { get; set; }
        public virtual string NumeroTarjeta { get; set; }
        public string Leyenda { get; set; }
        public int TipoEmisión { get; set; }
        public string Usuario { get; set; }
        public string NombreIntegracion { get; set; }
        public virtual string Cafc { get; set; }
        public string SecuencialERP { get; set; }
        public string Email { get; set; }
        public string EmailResponsable { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<Archivo> Archivos { get; set; }
        /// <summary>
        /// Campo1 to Campo10 are each dropped from the JSON when null but written when empty.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Campo1 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Campo2 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Campo3 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Campo4 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Campo5 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Campo6 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Campo7 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Campo8 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Campo9 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Campo10 { get; set; }
        /// <summary>
        /// The Ignore attribute only takes effect if a caller sets Detalles to null, since the
        /// constructor starts it as an empty list.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<DetalleFacturaCompraVenta> Detalles { get; set; }
    }

    /// <summary>
    /// One detail line; only NumeroSerie and NumeroImei can be left out of the JSON, and every
    /// other member is always written.
    /// </summary>
    public class DetalleFacturaCompraVenta
    {
        public int ActividadEconomica { get; set; }
        public int CodigoProductoSin { get; set; }
        public string CodigoProducto { get; set; } 
        public string Descripcion { get; set; }
        public int UnidadMedida { get; set; }
        public decimal Cantidad { get; set; }
        public decimal PrecioUnitario { get; set; }
        /// <summary>
        /// Nullable but without the Ignore attribute, so a null discount follows the serializer's
        /// own settings, which by default write an explicit null.
        /// </summary>
        public decimal? MontoDescuento { get; set; }
        public decimal SubTotal { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroSerie { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroImei { get; set; }
    }
    public class Archivo
    {
        public string Nombe { get; set; }
        public string File { get; set; }
    }
}
