/*
 * Holds one CUFE record as plain string properties, each one virtual so a subclass can override
 * it, plus a single check on whether the record counts as valid.
 */
namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Panama
{
    public class SiteckCUFEEdo
    {
        public virtual string REF { get; set; }
        public virtual string CUFE { get; set; }
        public virtual string RUC { get; set; }
        public virtual string fecha_registro { get; set; }
        public virtual string IP { get; set; }
        public virtual string fecha_factura { get; set; }
        public virtual string mf_numero { get; set; }
        public virtual string mf_texto { get; set; }
        public virtual string AU { get; set; }
        public virtual string dId { get; set; }
        public virtual string pac_gdi_respuesta { get; set; }
        public virtual string info_adicional { get; set; }
        public virtual string dgi_fecha_res { get; set; }
        public virtual string lote { get; set; }
        public virtual string facturatipo { get; set; }
        public virtual string monto { get; set; }

        /// <summary>
        /// Returns true only when AU is non-empty and pac_gdi_respuesta is exactly "0920". A null
        /// response, an empty response or any other code, such as "0921", gives false.
        /// </summary>
        public virtual bool IsValid()
        {
            return !string.IsNullOrEmpty(AU) && !string.IsNullOrEmpty(pac_gdi_respuesta) && pac_gdi_respuesta == "0920";
        }
    }
}
