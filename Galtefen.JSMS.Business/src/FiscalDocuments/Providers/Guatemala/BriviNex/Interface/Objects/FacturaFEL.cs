/*
 * Holds a flat, mutable invoice record whose fields are grouped by name prefix (grales_, emi_,
 * rec_, fra_, totimp_, tot_, ade_, pet_, not_, res_), with line items in a list of the nested
 * DETALLE type. Unlike Factura, every amount and date here is a string, so number and date
 * formatting is left to whoever fills the object. No property has logic or validation, and the
 * only preset values are three not_ strings.
 */
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Guatemala.BriviNex.Interface.Objects
{
    public class FacturaFEL
    {
        public string grales_CodigoMoneda { get; set; }
        public string grales_FechaHoraEmision { get; set; }
        public string grales_Tipo { get; set; }
        public string grales_Exportacion { get; set; }
        public string grales_NumeroAcceso { get; set; }
        public string emi_AfiliacionIVA { get; set; }
        /// <summary>
        /// emi_CodigoEstablecimiento is an int, so it defaults to 0 and can't represent an absent
        /// value.
        /// </summary>
        public int emi_CodigoEstablecimiento { get; set; }
        public string emi_CodigoPostal { get; set; }
        public string emi_CorreoEmisor { get; set; }
        public string emi_Pais { get; set; }
        public string emi_Departamento { get; set; }
        public string emi_Municipio { get; set; }
        public string emi_Direccion { get; set; }
        public string emi_NITEmisor { get; set; }
        public string emi_NombreEmisor { get; set; }
        public string emi_NombreComercial { get; set; }
        public string rec_IDReceptor { get; set; }
        public string rec_NombreReceptor { get; set; }
        public string rec_CodigoPostal { get; set; }
        public string rec_CorreoReceptor { get; set; }
        public string rec_Pais { get; set; }
        public string rec_Departamento { get; set; }
        public string rec_Municipio { get; set; }
        public string rec_Direccion { get; set; }
        public string rec_TipoEspecial { get; set; }
        /// <summary>
        /// fra_frase and fra_escenario are single ints, so an instance holds exactly one such pair,
        /// and both read as 0 until set.
        /// </summary>
        public int fra_frase { get; set; }
        public int fra_escenario { get; set; }
        /// <summary>
        /// deta stays null until a caller assigns a list.
        /// </summary>
        public List<DETALLE> deta { get; set; }
        /// <summary>
        /// There is only one totimp_ name and amount, so an instance carries a single tax total.
        /// The amount is a string formatted by the caller.
        /// </summary>
        public string totimp_NombreCorto { get; set; }
        public string totimp_TotalMontoImpuesto { get; set; }
        public string tot_GranTotal { get; set; }
        /// <summary>
        /// The ade_ group likewise holds a single key and value.
        /// </summary>
        public string ade_LLave { get; set; }
        public string ade_Valor { get; set; }
        public string pet_prefijo { get; set; }
        public string pet_llave { get; set; }
        public string pet_identificador { get; set; }
        public string pet_correo_copia { get; set; }
        public string pet_alias_pfx { get; set; }
        public string pet_llave_pfx { get; set; }
        /// <summary>
        /// pet_GeneraTransaccion reads as false unless a caller sets it.
        /// </summary>
        public bool pet_GeneraTransaccion { get; set; }
        public string not_FechaEmisionDocumentoOrigen { get; set; }
        /// <summary>
        /// Three not_ strings come preset and keep these values unless overwritten. The other not_
        /// properties start as null and must be filled by the caller.
        /// </summary>
        public string not_IDComplemento { get; set; } = "Notas";
        public string not_MotivoAjuste { get; set; }
        public string not_NumeroAutorizacionDocumentoOrigen { get; set; }
        public string not_NombreComplemento { get; set; } = "Notas";
        public string not_RegimenAntiguo { get; set; }
        public string not_SerieDocumentoOrigen { get; set; }
        public string not_URIComplemento { get; set; } = "http://www.sat.gob.gt/fel/notas.xsd";
        public string not_NumeroDocumentoOrigen { get; set; }
        /// <summary>
        /// res_resultado defaults to false, so an instance whose res_ fields were never filled
        /// reads as false here.
        /// </summary>
        public bool res_resultado { get; set; }
        public string res_fecha { get; set; }
        public string res_origen { get; set; }
        public string res_descripcion { get; set; }
        public string res_uuid { get; set; }
        public string res_serie { get; set; }
        public string res_numero { get; set; }
        public string res_xml_certificado { get; set; }

        /// <summary>
        /// This type is distinct from Factura.DETALLE despite the shared name.
        /// </summary>
        public class DETALLE
        {
            public string det_BienOServicio { get; set; }
            public string det_UnidadMedida { get; set; }
            public string det_Cantidad { get; set; }
            public string det_Descripcion { get; set; }
            /// <summary>
            /// det_NumeroLinea is not assigned automatically. Every line reads 0 until a caller
            /// numbers it.
            /// </summary>
            public int det_NumeroLinea { get; set; }
            public string det_PrecioUnitario { get; set; }
            public string det_Precio { get; set; }
            public string det_Descuento { get; set; }
            public string det_Total { get; set; }
            /// <summary>
            /// Each line has only one set of tax fields, all suffixed 1, so it can hold one tax
            /// entry.
            /// </summary>
            public string det_NombreCorto1 { get; set; }
            public int det_CodigoUnidadGravable1 { get; set; }
            public string det_CantidadUnidadesGravables1 { get; set; }
            public string det_MontoGravable1 { get; set; }
            public string det_MontoImpuesto1 { get; set; }
        }

    }
}
