/*
 * Describes one invoice as a tree of string properties: header and issuer fields, totals,
 * reference fields, fifteen numbered extra fields, a list of line items of the nested
 * DetalleFactura type, and more header fields after it. It holds no logic, so every amount, date
 * and percentage is text whose format is set by the code that fills it.
 */
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.PeruJDM.Interface.Objects
{
    /// <summary>
    /// Shares most header property names with JDMAnulacion, but has neither Prefijo nor
    /// MotivoAnulacion.
    /// </summary>
    public class JDMFactura
    {
        public string RUCEmisor { get; set; }
        public string SucEmisor { get; set; }
        public string Correlativo { get; set; }
        public string FecEnvio { get; set; }
        public string TipoDoc { get; set; }
        public string VersionTXT { get; set; }
        public string VersionTXTCab { get; set; }
        public string IdDocumento { get; set; }
        public string TipoDocCab { get; set; }
        public string TipoOp { get; set; }
        public string RUCEmisorCab { get; set; }
        public string SucEmisorCab { get; set; }
        public string FecEmision { get; set; }
        public string FecVencimiento { get; set; }
        public string Moneda { get; set; }
        public string Subtotal { get; set; }
        public string TotDesc { get; set; }
        public string TotBaseImponible { get; set; }
        public string TotISC { get; set; }
        public string TotIGV { get; set; }
        public string TotOtrosCargos { get; set; }
        public string TotOtrosTributos { get; set; }
        public string ImporteTotal { get; set; }
        public string TienDocRef { get; set; }
        public string TipoDocRef { get; set; }
        public string SerieDocRef { get; set; }
        public string NumDocRef { get; set; }
        public string SerieDocEmitir { get; set; }
        public string NumDocEmitir { get; set; }
        public string UsuarioId { get; set; }
        /// <summary>
        /// The property name contains an accented letter, so a serializer that keys on property
        /// names emits that letter in the key.
        /// </summary>
        public string Observación { get; set; }
        public string CondicionPago { get; set; }
        public string NumOrdenCompra { get; set; }
        public string GuiaRemision { get; set; }
        public string MensajeDetraccion { get; set; }
        public string TransferenciaGratuita { get; set; }
        public string DocRelacionado { get; set; }
        public string DescGlobal { get; set; }
        public string OtrosCargosGlobales { get; set; }
        public string Anticipo { get; set; }
        /// <summary>
        /// CAdicional01 to CAdicional15 are fifteen numbered free slots with no meaning fixed by
        /// this class.
        /// </summary>
        public string CAdicional01 { get; set; }
        public string CAdicional02 { get; set; }
        public string CAdicional03 { get; set; }
        public string CAdicional04 { get; set; }
        public string CAdicional05 { get; set; }
        public string CAdicional06 { get; set; }
        public string CAdicional07 { get; set; }
        public string CAdicional08 { get; set; }
        public string CAdicional09 { get; set; }
        public string CAdicional10 { get; set; }
        public string CAdicional11 { get; set; }
        public string CAdicional12 { get; set; }
        public string CAdicional13 { get; set; }
        public string CAdicional14 { get; set; }
        public string CAdicional15 { get; set; }
        
        /// <summary>
        /// Stays null until a list is assigned, so callers must set it before adding line items.
        /// </summary>
        public IList<DetalleFactura> DetFact { get; set; }
        /// <summary>
        /// Nested type, referred to from outside as JDMFactura.DetalleFactura; each instance is one
        /// line of DetFact.
        /// </summary>
        public class DetalleFactura
        {
            public string IdDetalle { get; set; }
            public string TipoItem { get; set; }
            public string TipoAfectacionIGV { get; set; }
            public string UnidadMedida { get; set; }
            public string CodInterno { get; set; }
            public string CodProdSUNAT { get; set; }
            public string Descripcion { get; set; }
            /// <summary>
            /// Quantity, unit value, discount and tax amounts of a line are strings too, so no
            /// arithmetic or rounding happens here.
            /// </summary>
            public string Cantidad { get; set; }
            public string ValorUnitario { get; set; }
            public string Descuento { get; set; }
            public string PorcDescuento { get; set; }
            public string BaseImponible { get; set; }
            public string IGV { get; set; }
            public string ISC { get; set; }
            public string PorcISC { get; set; }
            public string OtrosCargos { get; set; }
            public string PorcOtrosCargos { get; set; }
            public string OtrosTributos { get; set; }
            public string PorcOtrosTributos { get; set; }
            public string ImporteTotalDetalle { get; set; }
        }
        /// <summary>
        /// These properties follow the nested class in the source but are ordinary members of
        /// JDMFactura; a serializer that follows declaration order writes them after DetFact.
        /// </summary>
        public string IdDiferencial { get; set; }
        public string TipoDocCliente { get; set; }
        public string DocCliente { get; set; }
        public string NomCliente { get; set; }
        public string NomComercialCliente { get; set; }
        public string Pais { get; set; }
        public string Ubigeo { get; set; }
        public string Direccion { get; set; }
        public string Telefono { get; set; }
        public string Correo { get; set; }
    }
}
