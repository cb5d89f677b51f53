/*
 * Decides whether invoice lines satisfy a purchase rule made of a product filter, a minimum
 * quantity and a minimum money total. IsMatch checks one line against all three rules at once.
 * FindMatch walks many lines, ordered by price, and picks units per style number until both
 * minimums are met. It returns an empty result when the lines together fall short. The product
 * filter is delegated to ProductFilterCriteria, and a DTO can be copied in through the second
 * constructor.
 */
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Annotations;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Specs.Store.Filters;
using Galtefen.JSMS.Business.Services.Promotions;

namespace Galtefen.JSMS.Business.Helpers.Filters.Products
{
    [TypeConverter(typeof(MyExpandableObjectConverter))]
    public class InvoiceDetailFilterCriteria: IInvoiceDetailFilterCriteria, INotifyPropertyChanged {
        public ProductFilterCriteria PurchaseProductFilterCriteria { get; set; } = new ProductFilterCriteria();

        /// <summary>
        /// Exposes the concrete filter under the interface type so that callers holding the
        /// interface can read it.
        /// </summary>
        IProductFilterCriteria IInvoiceDetailFilterCriteria.PurchaseProductFilterCriteria => PurchaseProductFilterCriteria;

        int _minQuantity;

        public int MinQuantity {
            get { return _minQuantity; }
            set { _minQuantity = value; }
        }

        decimal _minTotal;

        public decimal MinTotal {
            get { return _minTotal; }
            set { _minTotal = value; }
        }

        public bool IsMatch(int qty, decimal unitPrice, string productStyleNumber, string productVendorName) {
            // The product filter is checked first, so a line from the wrong product fails whatever
            // its quantity or price.
            if (!this.PurchaseProductFilterCriteria.IsMatch(productStyleNumber, productVendorName)) {
                return false;
            }
            // Example: MinQuantity 2, MinTotal 50, qty 3 at 20 gives 3 >= 2 and 60 >= 50, so it
            // matches.
            if (qty >= this.MinQuantity && qty * unitPrice >= this.MinTotal) {
                return true;
            }
            return false;
        }

        public InvoiceDetailFilterCriteria() {
        }

        /// <summary>
        /// The filter is rebuilt from the DTO's filter, not shared with it.
        /// </summary>
        public InvoiceDetailFilterCriteria(IInvoiceDetailFilterCriteria dto) {
            this.MinQuantity = dto.MinQuantity;
            this.MinTotal = dto.MinTotal;
            this.PurchaseProductFilterCriteria = new ProductFilterCriteria(dto.PurchaseProductFilterCriteria);
        }

        /// <summary>
        /// returns dictionary with style number as key and quantity as values
        /// </summary>
        public Dictionary<string, int> FindMatch(IEnumerable<PromoInvoiceDetail> invoiceDetails, bool mostExpensiveFirst = true) {
            // The loop lowers Qty on the objects returned by Copy, not on the details passed in.
            var copy = invoiceDetails.Select(id=>id.Copy());
            var totalQty = 0;
            var totalPrice = 0M;
            var matches = new Dictionary<string, int>();
            // Negating the price turns the descending sort into an ascending one when
            // mostExpensiveFirst is false.
            foreach (var invoiceDetail in copy.OrderByDescending(p => mostExpensiveFirst ? p.ProductPrice : p.ProductPrice * -1)) {
                if (this.PurchaseProductFilterCriteria.IsMatch(invoiceDetail.ProductStyleNumber, invoiceDetail.ProductVendorName)) {
                    // Units taken toward MinQuantity, capped by what this line holds; it is zero
                    // once the minimum has been reached.
                    var qtyToMinQty = Math.Min(this.MinQuantity - totalQty, invoiceDetail.Qty);
                    totalQty += qtyToMinQty;
                    // A zero ProductPrice adds nothing to the total, so such a line takes no units
                    // here. Example: MinTotal 50, price 20 gives Ceiling(2.5) = 3 units.
                    var qtyToUnitPrice = invoiceDetail.ProductPrice == 0 ? 0 : (int)(Math.Min(Math.Ceiling((this.MinTotal - totalPrice) / invoiceDetail.ProductPrice), invoiceDetail.Qty));
                    // totalPrice grows only by the units counted for the total, not by newQty.
                    // Example: MinQuantity 2, MinTotal 50, one line at 30 with qty 5 gives 2 units
                    // for quantity and Ceiling(50/30) = 2 for total, so the result is {style: 2}.
                    totalPrice += qtyToUnitPrice * invoiceDetail.ProductPrice;

                    // A line gives the larger of the two unit counts, so one pick serves both
                    // minimums.
                    var newQty = Math.Max(qtyToMinQty, qtyToUnitPrice);
                    invoiceDetail.Qty -= newQty;
                    // Several lines with the same style number add to one entry; a first line that
                    // gives zero units gets no entry.
                    if (matches.ContainsKey(invoiceDetail.ProductStyleNumber)) {
                        matches[invoiceDetail.ProductStyleNumber] += newQty;
                    } else if (newQty > 0) {
                        matches[invoiceDetail.ProductStyleNumber] = newQty;
                    }
                }
            }

            if (totalQty >= MinQuantity && totalPrice >= MinTotal) {
                return matches;
            }

            // Partial picks are thrown away; callers see either a full match or none.
            return new Dictionary<string, int>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
