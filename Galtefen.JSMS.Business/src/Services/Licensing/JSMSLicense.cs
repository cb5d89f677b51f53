namespace Galtefen.JSMS.Business.Services.Licensing
{
    public class JSMSLicense
    {
        /// <summary>
        /// These numbers are relied on as fixed values, so renumbering changes what an existing
        /// SystemType means.
        /// </summary>
        public enum CharmSystemType { Retail = 1, Wholesale = 2, Ixmezo = 3 }; // DO NOT CHANGE THE NUMBERING!

        // bools that control each of the features that we can control.
        public bool WebSync { get; set; }
        public bool InventorySync { get; set; }
        public bool SalesSync { get; set; }
        /// <summary>
        /// Whether or not Customer Orders are allowed.  Format the same as WebSync, InventorySync, SalesSync
        /// </summary>
        public bool CustomerOrders { get; set; }

        public System.DateTime UpdatedTime { get; set; }
        public CharmSystemType SystemType { get; set; }

        public string Info { get; set; }
        public string CouchUrl { get; set; }
        public string PublicCouchUrl { get; set; }
        public string CharmUrl { get; set; }

        /// <summary>
        /// Ixmezo counts as neither retail nor wholesale in these checks.
        /// </summary>
        public bool IsRetail()
        {
            return this.SystemType == CharmSystemType.Retail;
        }

        public bool IsWholesale()
        {
            return this.SystemType == CharmSystemType.Wholesale;
        }
    }
}
