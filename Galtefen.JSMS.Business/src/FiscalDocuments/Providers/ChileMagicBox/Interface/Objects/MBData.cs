/*
 * Carries one document as flat text fields, plus a list of detail lines held in nested
 * DetDocumento objects. Every value is a string, amounts and dates included, so no parsing,
 * rounding or range check happens here. Whatever builds an instance must format each value the way
 * the receiver expects. The class has no behaviour: callers fill it by setting properties, and
 * obj_DETDOCUMENTO stays null until a list is assigned.
 */
using Galtefen.Charm.Objects;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.ChileMagicBox.Interface.Objects
{
    public class MBData
    {
        public string TRX { get; set; }
        public string TTT { get; set; }
        public string CCCC { get; set; }
        public string AA { get; set; }
        public string MM { get; set; }
        public string DD { get; set; }
        public string HH { get; set; }
        public string NN { get; set; }
        public string NUM { get; set; }
        public string BLART { get; set; }
        public string ZNUMD { get; set; }
        public string ZARRI { get; set; }
        public string WAERS { get; set; }
        public string BLDAT { get; set; }
        public string ZHORA { get; set; }
        public string BUDAT { get; set; }
        public string BUPLA { get; set; }
        public string TVORG { get; set; }
        public string ZSECT { get; set; }
        public string MWSKZ { get; set; }
        public string VKONT { get; set; }
        public string RUTEMISOR { get; set; }
        public string RZNSOCEMISOR { get; set; }
        public string GIROEMISOR { get; set; }
        public string CDGSIISUCUR { get; set; }
        public string DIRORIGEN { get; set; }
        public string CMNAORIGEN { get; set; }
        public string CIUDADORIGEN { get; set; }
        public string RUTRECEP { get; set; }
        public string RZNSOCRECEP { get; set; }
        public string CONTACTO { get; set; }
        public string DIRRECEP { get; set; }
        public string CMNARECEP { get; set; }
        public string CIUDADRECEP { get; set; }

        /// <summary>
        /// Null by default, so code that adds lines must first assign a list, and code that reads
        /// it should allow for null as well as for an empty list. Each entry is one DetDocumento.
        /// </summary>
        public IList<DetDocumento> obj_DETDOCUMENTO { get; set; }
        /// <summary>
        /// Nested only for naming: outside code refers to it as MBData.DetDocumento, and an entry
        /// holds no link back to its parent.
        /// </summary>
        public class DetDocumento
        {
            public string NROLINDET { get; set; }
            public string ZCANT { get; set; }
            public string ZCODP { get; set; }
            public string ZCATE { get; set; }
            public string ZSUBC { get; set; }
            public string ZSEGM { get; set; }
            public string ZSUBS { get; set; }
            public string BETRW { get; set; }
            public string DESCUENTOMONTO { get; set; }
            public string ZIMAD { get; set; }
        }

        /// <summary>
        /// These totals are independent strings, and nothing here checks them against the detail
        /// lines, so a mismatch passes through unchanged.
        /// </summary>
        public string MNTNETO { get; set; }
        public string TASAIVA { get; set; }
        public string IVA { get; set; }
        public string MNTTOTAL { get; set; }
        public string NROLINDR { get; set; }
        public string TPOMOV { get; set; }
        public string GLOSADR { get; set; }
        public string TPOVALOR { get; set; }
        public string VALORDR { get; set; }

        public string MONTO_ESCRITO { get; set; }

        public string REFER { get; set; }
        public string NETO { get; set; }

        public string ESPECIFICACIONES { get; set; }
    }
}
