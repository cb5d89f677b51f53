/*
 * Mirrors the certifier's message as plain classes. ComprobantePanama bundles conf, PAC and rFE.
 * Rfe holds gDGen with the issuer (Gemis) and receiver (Gdatrec) blocks, the gItem lines with
 * their prices and ITBMS, and gTot with the totals, payments and instalments. GlobalError and
 * ResponseError shape the replies. No class has behaviour or defaults, so every nested object and
 * array stays null until the service assigns it.
 */
namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Panama
{
    /// <summary>
    /// The electronic invoice (rFE) PanamaGeneratingService sends to the certifier, with the
    /// certificate (conf) and the certifier's account (PAC). Names and nesting are the message's;
    /// every value is text as the service formats it.
    /// </summary>
    public class ComprobantePanama
    {
        public Conf conf { get; set; }
        public PAC PAC { get; set; }
        public Rfe rFE { get; set; }
    }

    public class Conf
    {
        /// <summary>
        /// Conf.pass and PAC.pass are separate values, so filling one does not fill the other.
        /// </summary>
        public string cer { get; set; }
        public string pass { get; set; }
    }

    public class PAC
    {
        public string usuario { get; set; }
        public string pass { get; set; }
        public string QR { get; set; }
    }

    public class Rfe
    {
        public string dVerForm { get; set; }
        public Gdgen gDGen { get; set; }
        /// <summary>
        /// An array, so its length is fixed when it is assigned, and the number of lines sent is
        /// that length.
        /// </summary>
        public Gitem[] gItem { get; set; }
        public Gtot gTot { get; set; }
    }

    /// <summary>The document's general data: type, number, point of sale, dates, issuer and receiver.</summary>
    public class Gdgen
    {
        public string iAmb { get; set; }
        public string iTpEmis { get; set; }
        public string iDoc { get; set; }
        public string dNroDF { get; set; }
        public string dPtoFacDF { get; set; }
        /// <summary>
        /// dSeg is the only int in the tree and every other scalar is a string, so an unset dSeg
        /// reads 0 while unset strings stay null.
        /// </summary>
        public int dSeg { get; set; }
        public string dFechaEm { get; set; }
        public string iNatOp { get; set; }
        public string iTipoOp { get; set; }
        public string iDest { get; set; }
        public string dEnvFE { get; set; }
        public string iFormCAFE { get; set; }
        public string iEntCAFE { get; set; }
        public string iProGen { get; set; }
        public string iTipoTranVenta { get; set; }
        public Gemis gEmis { get; set; }
        public Gdatrec gDatRec { get; set; }
    }

    public class Gemis
    {
        /// <summary>
        /// Grucemi and Grucrec have the same members, as do Gubiem and Gubirec. Each pair are
        /// distinct types, so an issuer block cannot be assigned to a receiver property without
        /// copying its fields.
        /// </summary>
        public Grucemi gRucEmi { get; set; }
        public string dNombEm { get; set; }
        public string dSucEm { get; set; }
        public string dCoordEm { get; set; }
        public string dDirecEm { get; set; }
        public Gubiem gUbiEm { get; set; }
        /// <summary>
        /// dTfnEm and dCorElectEmi are string arrays, while the receiver's dCorElectRec is a single
        /// string.
        /// </summary>
        public string[] dTfnEm { get; set; }
        public string[] dCorElectEmi { get; set; }
    }

    public class Grucemi
    {
        public string dTipoRuc { get; set; }
        public string dRuc { get; set; }
        public string dDV { get; set; }
    }

    public class Gubiem
    {
        public string dCodUbi { get; set; }
        public string dCorreg { get; set; }
        public string dDistr { get; set; }
        public string dProv { get; set; }
    }

    public class Gdatrec
    {
        public string iTipoRec { get; set; }
        public Grucrec gRucRec { get; set; }
        public string dNombRec { get; set; }
        public string dDirecRec { get; set; }
        public Gubirec gUbiRec { get; set; }
        /// <summary>
        /// gIdExt sits beside gRucRec. Either can be set or left null, and nothing here chooses
        /// between them.
        /// </summary>
        public GIdExt gIdExt { get; set; }
        public string dCorElectRec { get; set; }
        public string cPaisRec { get; set; }
    }

    public class Grucrec
    {
        public string dTipoRuc { get; set; }
        public string dRuc { get; set; }
        public string dDV { get; set; }
    }

    public class Gubirec
    {
        public string dCodUbi { get; set; }
        public string dCorreg { get; set; }
        public string dDistr { get; set; }
        public string dProv { get; set; }
    }

    public class GIdExt
    {
        public string dIdExt { get; set; }
        public string dPaisExt { get; set; }
    }

    /// <summary>One line: product, quantity, prices and its ITBMS tax.</summary>
    public class Gitem
    {
        public string dSecItem { get; set; }
        public string dDescProd { get; set; }
        public string dCodProd { get; set; }
        public string cUnidadCPBS { get; set; }
        public string dCantCodInt { get; set; }
        public string dCodCPBSabr { get; set; }
        public string dCodCPBScmp { get; set; }
        public Gprecios gPrecios { get; set; }
        public Gitbmsitem gITBMSItem { get; set; }
    }

    public class Gprecios
    {
        public string dPrUnit { get; set; }
        public string dPrUnitDesc { get; set; }
        public string dPrItem { get; set; }
        public string dValTotItem { get; set; }
    }

    public class Gitbmsitem
    {
        public string dTasaITBMS { get; set; }
        public string dValITBMS { get; set; }
    }

    /// <summary>The totals, the payment forms and the instalments.</summary>
    public class Gtot
    {
        public string dTotNeto { get; set; }
        public string dTotITBMS { get; set; }
        public string dTotGravado { get; set; }
        public string dTotDesc { get; set; }
        public string dVTot { get; set; }
        public string dTotRec { get; set; }
        public string dVuelto { get; set; }
        public string iPzPag { get; set; }
        /// <summary>
        /// dNroItems and dVTotItems are text set by the service, and nothing here keeps them in
        /// step with gItem's length or its line totals.
        /// </summary>
        public string dNroItems { get; set; }
        public string dVTotItems { get; set; }
        /// <summary>
        /// gFormaPago and gPagPlazo are independent arrays, and no member links an instalment to a
        /// payment form.
        /// </summary>
        public Gformapago[] gFormaPago { get; set; }
        public Gpagplazo[] gPagPlazo { get; set; }
    }

    public class Gformapago
    {
        public string iFormaPago { get; set; }
        public string dFormaPagoDesc { get; set; }
        public string dVlrCuota { get; set; }
    }

    public class Gpagplazo
    {
        /// <summary>
        /// Numbered on its own, apart from Gitem.dSecItem, though the member name is the same.
        /// </summary>
        public string dSecItem { get; set; }
        public string dFecItPlazo { get; set; }
        public string dValItPlazo { get; set; }
    }

    /// <summary>The certifier's error answer: MsgRes holds the list of errors as JSON.</summary>
    public class GlobalError
    {
        public string MsgRes { get; set; }
    }

    public class ResponseError
    {
        /// <summary>
        /// codigo and extra are plain strings, so any structure inside extra stays unparsed at this
        /// level.
        /// </summary>
        public string codigo { get; set; }
        public string extra { get; set; }
    }
}
