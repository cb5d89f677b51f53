/*
 * An editable promotion with its dates, active flag, error reporting and list of promoted items.
 * Each item gives the product, its normal price, its promo price and a minimum purchase
 * requirement.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Promo
{
    public class PromoEditDto : DataObjectDto
    {
        #region Intrinsic Properties

        public string Code { get; set; }

        public string Name { get; set; }

        public string PromoTitle { get; set; }

        public string PromoDetailText { get; set; }

        public string GroupName { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public bool Active { get; set; }

        public bool Errored { get; set; }

        public string ErrorMessage { get; set; }

        public int ImageId { get; set; }

        /// <summary>
        /// Products is a public field rather than a property, so code that reflects only over
        /// properties skips it. The constructor starts it as an empty list.
        /// </summary>
        public IList<PromoItemEditDto> Products;

        public PromoEditDto()
        {
            Products = new List<PromoItemEditDto>();
        }

        #endregion
    }

    public class PromoItemEditDto : DataObjectDto
    {
        #region Intrinsic Properties

        public int ProductId { get; set; }

        public string ProductStyleNumber { get; set; }
        
        public string ProductTitle { get; set; }

        public decimal ProductPrice { get; set; }

        public decimal PromoPrice { get; set; }

        public decimal MinimumPurchaseRequirement { get; set; }

        public string GroupOption { get; set; }
        
        #endregion
    }
}
