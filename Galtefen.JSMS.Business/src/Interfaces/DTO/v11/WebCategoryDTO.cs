/*
 * Carries one web category's data; hasChildren and totalProducts are stored as given, not computed
 * from other categories.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class WebCategoryDTO : BaseDTO
    {
        #region constructors
        public WebCategoryDTO()
        {
        }
        #endregion

        #region properties
        public int oid { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Held as a string while Gid is a Guid, so matching a parent against a category's Gid
        /// needs a conversion.
        /// </summary>
        public string parentGid { get; set; }
        public bool hasChildren { get; set; }
        public int totalProducts { get; set; }
        public Guid Gid { get; set; }
        public string Code { get; set; }
        public string Url { get; set; }
        public bool seoCategory { get; set; }

        #endregion
    }

}
