namespace Galtefen.CharmSysCloud.Dto.WebApp.Stores
{
    /// <summary>
    /// Description mirrors Descrip and has no setter, so binding or deserializing into it has no
    /// effect.
    /// </summary>
    public class StoreDto : DataObjectDto
    {
        public string Descrip { get; set; }
        public string Code { get; set; }
        public string CountryCode { get; set; }

        public string OwnershipGroup { get; set; }

        /// <summary>
        /// Convenience method for compatibility with model SelectList that comes from Product Models.
        /// </summary>
        public string Description { get { return Descrip; } }
    }
}
