namespace Galtefen.CharmSysCloud.Dto.WebApp.Product
{
    /// <summary>
    /// Description is read-only and mirrors Descrip, in the same way as StoreDto.
    /// </summary>
    public class ProductVendorDto : DataObjectDto
    {
        public string Descrip { get; set; }

        /// <summary>
        /// Convenience method for compatibility with model SelectList that comes from Product Models.
        /// </summary>
        public string Description { get { return Descrip; } }
    }
}
