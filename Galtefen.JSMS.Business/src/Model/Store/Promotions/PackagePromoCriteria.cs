/*
 * Holds a package promotion's list of per-item criteria, converts it to and from JSON and a Charm
 * DTO, and matches invoice details against it. FindMatches works on copies of the details, applies
 * the criteria in SelectionOrder, and records each criterion's matches with its DiscountOrder.
 * Matched quantities are taken off the copies, so a later criterion cannot reuse them, and if any
 * criterion finds nothing the whole result is empty.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Specs.Store.Promotions;
using System.Globalization;
using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.JSMS.Business.Helpers.Filters.Products;
using Galtefen.JSMS.Business.Services.Promotions;

namespace Galtefen.JSMS.Business.Model.Store.Promotions
{
    [TypeConverter(typeof(Helpers.Filters.Products.MyExpandableObjectConverter))]
    
    public class PackagePromoCriteria : IPackagePromoCriteria
    {
        /// <summary>
        /// Exposes the BindingList through the interface as a plain enumerable.
        /// </summary>
        IEnumerable<IPackageInvoiceDetailCriteria> IPackagePromoCriteria.InvoiceDetailCriteria => InvoiceDetailCriteria;

        public BindingList<PackageInvoiceDetailCriteria> InvoiceDetailCriteria { get; set; } =
            new BindingList<PackageInvoiceDetailCriteria>();

        public PackagePromoCriteria()
        {
        }

        public PackagePromoCriteria(IPackagePromoCriteria dto)
        {
            // Wraps each DTO criterion in a new PackageInvoiceDetailCriteria, so the model holds
            // its own list rather than the DTO's.
            InvoiceDetailCriteria = new BindingList<PackageInvoiceDetailCriteria>(dto.InvoiceDetailCriteria.Select(x =>
            {
                return new PackageInvoiceDetailCriteria(x);
            }).ToList());
        }

        public static PackagePromoCriteria FromJson(string json)
        {
            // With TypeNameHandling.None, any $type metadata in the JSON is ignored, and values
            // are parsed with invariant culture.
            var settings = new JsonSerializerSettings()
            {
                TypeNameHandling = TypeNameHandling.None,
                Culture = CultureInfo.InvariantCulture
            };

            return JsonConvert.DeserializeObject<PackagePromoCriteria>(json, settings);
        }

        public Galtefen.Charm.Objects.DTO.Promotions.PackagePromoCriteriaDto AsCharmObject()
        {
            // Select is deferred, so the DTO's criteria are converted only when enumerated, from
            // whatever the list holds then.
            return new Charm.Objects.DTO.Promotions.PackagePromoCriteriaDto()
            {
                InvoiceDetailCriteria = InvoiceDetailCriteria.Select(x =>
                {
                    return x.AsCharmObject();
                })
            };
        }

        /// <summary>
        /// Finds all the matches in the given list of details for this criteria
        /// </summary>
        /// <param name="details"></param>
        /// <returns>if there are no matches for all criterias in the criteris list return an empty list. If there are return a list for each for each criterial</returns>
        public IEnumerable<PackagePromoMatches> FindMatches(string promoCode,
            IEnumerable<PromoInvoiceDetail> details, bool mostExpensiveFirst = true)
        {
            // Details already serving as promo items for this code are skipped, and copying
            // protects the caller's quantities. ToList keeps the same copies alive so the
            // reductions below persist across criteria.
            IEnumerable<PromoInvoiceDetail> clonedDetails = details
                .Where(det => !det.IsPromoItemForPromotion(promoCode))
                .Select(d => d.Copy())
                .ToList();

            List<PackagePromoMatches> invDetCriteriaMathces = new List<PackagePromoMatches>();
            // Order matters because earlier criteria consume quantity first.
            foreach (var invDetCriteria in InvoiceDetailCriteria.OrderBy(i => i.SelectionOrder))
            {
                var matches = invDetCriteria.FindMatch(clonedDetails, mostExpensiveFirst);

                // Every criterion must match, or no package applies.
                if (!matches.Any())
                {
                    return Enumerable.Empty<PackagePromoMatches>();
                }

                invDetCriteriaMathces.Add(new PackagePromoMatches()
                {
                    DiscountOrder = invDetCriteria.DiscountOrder,
                    Items = matches
                });

                foreach (var match in matches.Keys)
                {
                    var mqty = matches[match];

                    // remove matches/items from cloned details
                    foreach (PromoInvoiceDetail detail in clonedDetails.Where(cdet => !cdet.IsPromoItemForPromotion(promoCode) && cdet.ProductStyleNumber == match))
                    {
                        // Example: copies of one style with Qty 2 and 3 and a matched quantity of
                        // 4 become 0 and 1, leaving mqty at 0.
                        int removeQty = Math.Min(detail.Qty, mqty);
                        detail.Qty -= removeQty;
                        mqty -= removeQty;
                    }
                }
            }

            return invDetCriteriaMathces;
        }
    }
}
