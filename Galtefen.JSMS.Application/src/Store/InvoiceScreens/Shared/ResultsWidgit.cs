using System.Collections.Generic;

namespace Galtefen.JSMS.Application
{
    /// <summary>
    /// What a search selector (ProductSearch) hands back: the kind of thing chosen and its id (null
    /// when nothing was chosen). When several products are chosen at once, WidgitId is -1 and skus
    /// holds their style numbers.
    /// </summary>
    public class ResultsWidgit
    {
        public enum WidgitType
        {
            Product,
            GiftCertificate
        }

        public WidgitType type { get; set; }

        public int? WidgitId { get; set; }

        public List<string> skus { get; set; } = new List<string>();
    }
}
