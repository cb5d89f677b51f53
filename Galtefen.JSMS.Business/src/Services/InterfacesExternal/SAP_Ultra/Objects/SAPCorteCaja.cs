/*
 * Models a two-level document: upper-case header strings, a list of E1WPF01 records each holding
 * its own list of E1WPF02 lines, then a RESPONSE string and a group of error fields. One class
 * carries both the normal and the error shape, so both sets of fields can be present on the same
 * instance and ERROR is the flag that tells them apart.
 */
namespace Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra.Objects
{
    using Galtefen.Charm.Objects;
    using System.Collections.Generic;
    using System.Web;

    public class SAPCorteCaja
    {
        #region Properties Normal Response
        public string TABNAM { get; set; }
        public string STATUS { get; set; }
        public string DIRECT { get; set; }
        public string IDOCTYP { get; set; }
        public string MESTYP { get; set; }
        public string STDMES { get; set; }
        public string SNDPOR { get; set; }
        public string SNDPRT { get; set; }
        public string SNDPRN { get; set; }
        public string RCVPOR { get; set; }
        public string RCVPRT { get; set; }
        public string RCVPRN { get; set; }

        /// <summary>
        /// Null until assigned rather than empty, so a consumer must check it before iterating.
        /// </summary>
        public IList<E1WPF01> e1wpb01 { get; set; }

        public string RESPONSE { get; set; }
        #endregion
        #region Properties Error Response
        /// <summary>
        /// Defaults to false, so an instance never marked otherwise reads as a normal response.
        /// </summary>
        public bool ERROR { get; set; }
        public string errSource { get; set; }
        public string errStackTrace { get; set; }
        public string errTargetSite { get; set; }
        #endregion
        #region Objetos SAP
        public class E1WPF01
        {
            public string VORGDATUM { get; set; }
            public string BONNUMMER { get; set; }
            public string VORGANGART { get; set; }

            public IList<E1WPF02> e1wpb02 { get; set; }

            public class E1WPF02
            {
                public string POSNR { get; set; }
                public string ZUONR { get; set; }
                public string KNTOBJECT { get; set; }
                /// <summary>
                /// WRBTR is a string like every field here, so parsing the amount, including its
                /// decimal separator, is left to the consumer.
                /// </summary>
                public string WRBTR { get; set; }
                public string WAERS { get; set; }
            }
        }
        #endregion
    }
}
