/*
 * Pairs one product with one web category by Guid; nothing here checks that either exists or that
 * a pair appears only once.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class WebCategoryLinkDTO : BaseDTO
    {
        #region constructor
        public WebCategoryLinkDTO()
        {
        }
        #endregion

        #region properties
        public Guid gid { get; set; }
        public Guid productGid { get; set; }
        public Guid webCategoryGid { get; set; }
        #endregion
    }

}
