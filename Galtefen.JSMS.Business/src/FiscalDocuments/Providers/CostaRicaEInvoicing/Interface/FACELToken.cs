/*
 * Holds an access token with its token_type and expires_in count, the cia and user fields, and
 * issued and expires timestamps.
 */
using System;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.CostaRicaEInvoicing.Interface
{
    public class FACELToken
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public string cia { get; set; }
        public string uTipo { get; set; }
        public bool uActivo { get; set; }
        public string cId { get; set; }
        public string ciaName { get; set; }
        public string cMon { get; set; }
        public string cMonId { get; set; }
        public string cDec { get; set; }
        public string cIden { get; set; }
        public string cIdenTipo { get; set; }
        public string userName { get; set; }
        public string userId { get; set; }
        public string vigente { get; set; }
        public string cta_id { get; set; }
        /// <summary>
        /// vigente and fechaVencimiento are strings while issued and expires are DateTime. Nothing
        /// here derives one from another or from expires_in, and an absent DateTime reads as
        /// DateTime.MinValue.
        /// </summary>
        public string fechaVencimiento { get; set; }
        public DateTime issued { get; set; }
        public DateTime expires { get; set; }
    }
}
