using System;

namespace Galtefen.JSMS.Application.Import
{
    /// <summary>
    /// A product read from the product XML file, as the import grid lists it: whether to import
    /// it, and once tried, whether it was imported or the error it gave.
    /// </summary>
    public class ProductClassImport
    {
        public bool import { get; set; }

        public Guid gid { get; set; }

        public string styleNumber { get; set; }

        public string title { get; set; }

        public int productType { get; set; }

        public bool imported { get; set; }

        public bool hasErrored { get; set; }

        public string result { get; set; }
    }

    /// <summary>
    /// A suggested or related product link read from the file: the product that names it and the
    /// linked product, joined once both are in the database.
    /// </summary>
    public class ProductMap
    {
        public Guid sourceProductGid { get; set; }

        public Guid linkedProductGid { get; set; }
    }

    /// <summary>
    /// How far the reading of the product XML file has got: the products found so far, reported
    /// to the form as the reader's progress.
    /// </summary>
    public class LoadState
    {
        public int ProductsFound { get; set; }
    }
}
