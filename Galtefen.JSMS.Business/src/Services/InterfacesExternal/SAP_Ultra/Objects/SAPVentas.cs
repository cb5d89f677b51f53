/*
 * Models a three-level document with the same upper-case header strings as SAPCorteCaja plus
 * STDVRS: a list of ZE1WPB01 headers, each with ZE1WPB02 item lines, each item with its own
 * E1WPB03 entries. Every value, quantities included, is a string. The RESPONSE text and error
 * fields sit on the same object as the normal data, and ERROR defaults to false.
 */
namespace Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra.Objects
{
    using Galtefen.Charm.Objects;
    using System.Collections.Generic;
    using System.Web;

    public class SAPVentas
    {
        #region Properties Normal Response
        public string TABNAM { get; set; }
        public string STATUS { get; set; }
        public string DIRECT { get; set; }
        public string IDOCTYP { get; set; }
        public string MESTYP { get; set; }
        public string STDVRS { get; set; }
        public string STDMES { get; set; }
        public string SNDPOR { get; set; }
        public string SNDPRT { get; set; }
        public string SNDPRN { get; set; }
        public string RCVPOR { get; set; }
        public string RCVPRT { get; set; }
        public string RCVPRN { get; set; }

        /// <summary>
        /// Null until assigned. Each header owns its items, which own their E1WPB03 entries, so
        /// walking the data takes three nested loops with a null check at each level.
        /// </summary>
        public IList<ZE1WPB01> ze1wpb01 { get; set; }

        public string RESPONSE { get; set; }
        #endregion
        #region Properties Error Response
        public bool ERROR { get; set; }
        public string errSource { get; set; }
        public string errStackTrace { get; set; }
        public string errTargetSite { get; set; }
        #endregion
        #region Objetos SAP
        public class ZE1WPB01
        {
            public string VORGDATUM { get; set; }
            public string KASSIERER { get; set; }
            public string CSHNAME { get; set; }
            public string BELEGWAERS { get; set; }
            public string POSKURSF { get; set; }

            public IList<ZE1WPB02> ze1wpb02 { get; set; }

            public class ZE1WPB02
            {
                public string QUALARTNR { get; set; }
                public string ARTNR { get; set; }
                public string VORZEICHEN { get; set; }
                /// <summary>
                /// MENGE is held as text, so any arithmetic on it needs parsing first; the
                /// VORZEICHEN beside it is likewise a string with no fixed set of values here.
                /// </summary>
                public string MENGE { get; set; }
                public string ARTNR_LONG { get; set; }

                public IList<E1WPB03> e1wpb03 { get; set; }

                public class E1WPB03
                {
                    /// <summary>
                    /// This VORZEICHEN belongs to the E1WPB03 entry and is separate from the
                    /// item-level one above, so the two can differ.
                    /// </summary>
                    public string VORZEICHEN { get; set; }
                    public string KONDITION { get; set; }
                    public string KONDVALUE { get; set; }
                }
            }
        }
        #endregion
    }
}
