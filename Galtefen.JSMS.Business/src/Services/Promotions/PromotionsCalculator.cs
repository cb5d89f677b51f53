/*
 * Models an invoice for promotion math and applies promotion results back to stored invoices.
 * PromoInvoice holds detail lines that each carry their own stack of promotions, and it recomputes
 * its totals from the per-line discounts. Discount plans are first checked against line quantities
 * and prices, then applied by splitting lines so that only the planned quantity carries the
 * discount. PromotionsCalculatorService links persisted Invoice objects to this model. Its
 * RecalcuatePromotionOnInvoice wipes discounts, merges duplicate lines, builds a PromoInvoice,
 * lets the Promotion calculate it, and writes discounts, prices and quantities back, creating
 * invoice lines for any split-off details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Helpers.Filters.Products;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store.Promotions;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Promotions
    {
    /// <summary>
    /// Working copy of an invoice for promotion calculation; SubTotal, TotalDiscount and Total are
    /// only correct after UpdateTotals has run over the current Details.
    /// </summary>
    public class PromoInvoice
        {
        public List<PromoInvoiceDetail> Details {get;set;} = new List<PromoInvoiceDetail>();
        public decimal SubTotal { get; set; }
        public decimal TotalDiscount { get; set; }
        public decimal Total { get; set; }

        public bool PromoApplied { get; set; } = false;

        public List<PromoInvoicePromoApplied> PromosApplied { get; set; } = new List<PromoInvoicePromoApplied>();
        public int PromoTimesApplied { get; set; } = 0;
        public string PromoCodeApplied { get; set; } = string.Empty;


        /// <summary>
        /// Deep-copies details and applied promotions so the copy can be changed freely; Total and
        /// PromoTimesApplied are not assigned and start at 0 until UpdateTotals or a plan
        /// application sets them.
        /// </summary>
        public PromoInvoice Copy () =>
            new PromoInvoice
                {
                SubTotal = this.SubTotal,
                PromoApplied = this.PromoApplied,
                TotalDiscount = this.TotalDiscount,
                PromoCodeApplied = this.PromoCodeApplied,
                Details = Details.Select ( d=> d.Copy ()).ToList (),
                PromosApplied = PromosApplied.Select ( p => p.Copy() ).ToList()
                };


        public (int qty, decimal subTotal) GetSubTotalWithProductFilter (ProductFilterCriteria criteria, bool excludePromoItems = true)
            {
            decimal subTotal = 0;
            int totalQty = 0;
            foreach (var det in this.Details)
                {
                if (det.IsPromoItemForAnyPromotion()) continue;

                if (criteria.IsMatch (det.ProductStyleNumber, det.ProductVendorName)) 
                    {
                    subTotal += det.ProductPrice * det.Qty;
                    totalQty += det.Qty;
                    }

                }

            return (qty: totalQty, subTotal: subTotal);
            }


        /// <summary>
        /// For each detail, totals the quantities of the plan lines that point at it by
        /// InternalGid; fails when that total exceeds the detail's quantity or any such plan line's
        /// discount exceeds its price, e.g. qty 3 with plan lines of 2 and 2 needs 4 and fails.
        /// Plan lines matching no detail are not checked here.
        /// </summary>
        public bool CanApplyDiscountPlan (DiscountPlan? plan)
            {
            if (plan == null) return false;

            foreach (var det in this.Details)
                {
                int qtyNeeded = 0;
                foreach(DiscountPlanDetail planLine in plan.Details)
                    {
                    if (planLine.RefPromoInvoiceDetail == det.InternalGid)
                        {
                        qtyNeeded += planLine.Qty;
                        if (planLine.DiscountAmount > det.ProductPrice) return false;
                        }
                    }

                if (det.Qty < qtyNeeded) return false;
                }

            return true;
            }

        /// <summary>
        /// Applies plan lines in order and stops at the first failure, leaving the lines applied
        /// before it changed and the totals not recomputed. Only a full success marks the invoice,
        /// counts the application and recomputes totals.
        /// </summary>
        public bool ApplyDiscountPlan (DiscountPlan? plan)
            {
            if (plan == null) return false;

            foreach (DiscountPlanDetail planLine in plan.Details)
                {
                bool success = this.ApplyDiscountPlanLine (planLine, plan.PromoCode);
                if (!success) return false;
                }

            PromoApplied = true;
            PromoCodeApplied = plan.PromoCode;
            PromoTimesApplied++;
            UpdateTotals ();
            return true;
            }

        /// <summary>
        /// Finds the target line by InternalGid. When the plan covers only part of it, the planned
        /// quantity is split into a new line, e.g. qty 5 with plan qty 2 leaves 3 on the original
        /// and adds a discounted line of 2. The split line's InvoideDetailGid is cleared so that it
        /// matches no existing invoice line.
        /// </summary>
        private bool ApplyDiscountPlanLine (DiscountPlanDetail planLine, string promoCode)
            {
            var detail = Details.FirstOrDefault (d => d.InternalGid == planLine.RefPromoInvoiceDetail);
            if (detail == null) return false;

            if (detail.Qty != planLine.Qty)
                {
                // The copy keeps the same InternalGid, so later lookups by that id still find the
                // original line first in Details.
                var newDetail = detail.Copy();
                newDetail.InvoideDetailGid = Guid.Empty;
                newDetail.Qty = planLine.Qty;
                detail.Qty = detail.Qty - newDetail.Qty;
                this.Details.Add (newDetail);
                detail = newDetail;
                }

            // This value is temporary: UpdateTotals recomputes ProductDiscountAmount as the sum of
            // the line's Promotions, which SetPromoItem has just updated.
            detail.ProductDiscountAmount = planLine.DiscountAmount;
            detail.SetPromoItem (promoCode, 1, planLine.DiscountAmount);

            return true;
            }

        /// <summary>
        /// Merges lines that are equal on location, product, discount, price and style number into
        /// the first one seen, adding their quantities; the first line keeps its own Promotions. It
        /// changes this invoice in place and returns it for chaining.
        /// </summary>
        public PromoInvoice RemoveDuplicateLineItems ()
            {
            List<PromoInvoiceDetail> processedDetails = new List<PromoInvoiceDetail>();
            foreach (var line in this.Details)
                {
                var dupe = processedDetails.FirstOrDefault (seen=> 
                    seen.LocationGid == line.LocationGid && 
                    seen.ProductGid == line.ProductGid && 
                    seen.ProductDiscountAmount == line.ProductDiscountAmount && 
                    seen.ProductPrice == line.ProductPrice && 
                    seen.ProductStyleNumber == line.ProductStyleNumber);

                if (dupe != null)
                    {
                    dupe.Qty += line.Qty;
                    }
                else
                    {
                    processedDetails.Add (line);
                    }
                }

            this.Details = processedDetails;
            return this;
            }

        /// <summary>
        /// Resets the invoice-level promotion state and removes only the given code from each line,
        /// but clears every entry of PromosApplied whatever its code. Totals are recomputed from
        /// the remaining line promotions before that list is cleared.
        /// </summary>
        public void ClearPromotions (string code)
            {
            this.TotalDiscount = 0.00m;
            this.PromoApplied = false;
            this.PromoTimesApplied = 0;
            this.PromoCodeApplied = "";
            this.Details.ForEach(d =>
                {
                d.ClearPromotion (code);
                });
            this.UpdateTotals ();
            this.PromosApplied.Clear();
            }

        /// <summary>
        /// Keeps one entry per code and subCode pair, adding to its count and discount on repeats.
        /// A new entry's Sequence is the list length before adding, so sequences run 0, 1, 2 in
        /// insertion order.
        /// </summary>
        public void AddAppliedPromotion (string code, int subCode, decimal totalDiscount)
            {
            PromoInvoicePromoApplied existing = this.PromosApplied.FirstOrDefault (p => p.Code == code && p.SubCode == subCode);

            if (existing != null)
                {
                existing.TimesApplied++;
                existing.TotalDiscounted += totalDiscount;
                }
            else
                {
                this.PromosApplied.Add (new PromoInvoicePromoApplied {Code = code, SubCode = subCode, Sequence = PromosApplied.Count(), TotalDiscounted = totalDiscount, TimesApplied = 1 });
                }
            }

        /// <summary>
        /// Because AddAppliedPromotion keeps at most one entry per pair, this is that entry's
        /// count, or 0 when the pair was never applied.
        /// </summary>
        public int GetTimesApplied (string code, int subCode) => this.PromosApplied.Where (p => p.Code == code && p.SubCode == subCode).Sum (p => p.TimesApplied);

        /// <summary>
        /// A line's discount is the sum of all its stacked promotion amounts. For example, price 20
        /// with promotions of 3 and 2 at qty 2 gives a discount of 5, adds 10 to TotalDiscount, 40
        /// to SubTotal and 30 to Total.
        /// </summary>
        public void UpdateTotals ()
            {
            this.TotalDiscount = 0.00m;
            this.SubTotal = 0.00m;
            this.Total = 0.00m;
            foreach (var det in Details)
                {
                det.ProductDiscountAmount = det.Promotions.Sum (d => d.DiscountAmount);
                this.TotalDiscount += det.ProductDiscountAmount * det.Qty;
                this.SubTotal += det.ProductPrice * det.Qty;
                this.Total += (det.ProductPrice - det.ProductDiscountAmount) * det.Qty;
                }
            }

        /// <summary>
        /// Groups lines by style number and location, keeping a copy of the first line of each
        /// group and adding the later quantities to it. Price and discount are not compared, so the
        /// first line's values win, and the copies start with no promotions.
        /// </summary>
        public void RollupDetails ()
            {
            List<PromoInvoiceDetail> rolledUpDetails = new();
            foreach (var det in this.Details)
                {
                PromoInvoiceDetail group = rolledUpDetails.FirstOrDefault(d => d.ProductStyleNumber == det.ProductStyleNumber && d.LocationGid == det.LocationGid);
                if (group == null)
                    {
                    var newInvoiceDetail = det.Copy();
                    rolledUpDetails.Add(newInvoiceDetail);
                    }
                else
                    {
                    group.Qty += det.Qty;
                    }
                }

            this.Details = rolledUpDetails;
            }

        }


    /// <summary>
    /// One promotion applied to the invoice, with how often it was applied and the discount it gave
    /// in total.
    /// </summary>
    public class PromoInvoicePromoApplied
        {
        public int Sequence { get; set;}
        public string Code { get; set;}
        public int SubCode { get; set; }
        public decimal TotalDiscounted { get; set; }
        public int TimesApplied { get; set; }

        public PromoInvoicePromoApplied Copy () => new PromoInvoicePromoApplied {Sequence = Sequence, Code = Code, SubCode = SubCode, TotalDiscounted = TotalDiscounted, TimesApplied = TimesApplied};
        }


    /// <summary>
    /// One invoice line as seen by the promotion engine, with its own list of promotions that stack
    /// to form its discount.
    /// </summary>
    public class PromoInvoiceDetail
        {
        /// <summary>
        /// Identity used by discount plans to reference this line; a new value is made per
        /// instance, but Copy carries it over.
        /// </summary>
        public Guid InternalGid { get; set; } = Guid.NewGuid();
        public string ProductStyleNumber { get; set; }
        public string ProductVendorName { get; set; }
        public int Qty { get; set; }
        public decimal ProductPrice { get; set; }
        public decimal ProductDiscountAmount { get; set; }
        public Guid ProductGid { get; set; }
        /// <summary>
        /// Links the line back to InvoiceDetail.gid; split lines carry Guid.Empty, which
        /// RecalcuatePromotionOnInvoice treats as a new invoice line.
        /// </summary>
        public Guid InvoideDetailGid { get; set; }
        public Guid LocationGid { get; set; }

        public List<PromoInvoiceDetailPromo> Promotions {get;set;} = new List<PromoInvoiceDetailPromo>();

        /// <summary>
        /// Checks of this line item has been processed for a discount by the promotion. 
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool IsPromoItemForPromotion (string code) => Promotions.Any (p => p.Code == code);
        /// <summary>
        /// Any promotion entry counts, including one recorded with a zero discount.
        /// </summary>
        public bool IsPromoItemForAnyPromotion () => Promotions.Any ();

        /// <summary>
        /// Keeps one entry per code. A new code stacks above the highest existing StackOrder (1 if
        /// none, 3 when 1 and 2 exist). An existing code gets its sequence and discount replaced
        /// but keeps its stack position.
        /// </summary>
        public void SetPromoItem (string code, int seq, decimal discountAmount)
            {
            var promo = this.Promotions.FirstOrDefault (c => c.Code == code);
            if (promo == null)
                {
                this.Promotions.Add (promo = new PromoInvoiceDetailPromo {Code = code, StackOrder = this.Promotions.Any () ? this.Promotions.Max (p => p.StackOrder) + 1 : 1} );
                }

            promo.Sequence = seq;
            promo.DiscountAmount = discountAmount;
            }

        /// <summary>
        /// Needs both code and sequence to match and returns null when no entry does, so callers
        /// can tell a missing promotion from a zero discount.
        /// </summary>
        public decimal? GetPromoItemDiscount (string code, int seq)
            {
            var line = this.Promotions.FirstOrDefault (c => c.Code == code && c.Sequence == seq);
            return line?.DiscountAmount;
            }

        /// <summary>
        /// Removes only the first entry with the code, which is enough because SetPromoItem keeps
        /// one entry per code.
        /// </summary>
        public void ClearPromotion (string code)
            {
            var line = this.Promotions.FirstOrDefault (p => p.Code == code);
            if (line == null) return;
            this.Promotions.Remove (line);
            }


        /// <summary>
        /// Copies the line's values and its InternalGid, but the new line starts with an empty
        /// Promotions list.
        /// </summary>
        public PromoInvoiceDetail Copy () => new PromoInvoiceDetail
            {
            InvoideDetailGid = this.InvoideDetailGid,
            LocationGid = this.LocationGid,
            ProductDiscountAmount = this.ProductDiscountAmount,
            ProductPrice = this.ProductPrice,
            ProductStyleNumber = this.ProductStyleNumber,
            ProductVendorName = this.ProductVendorName,
            Qty = this.Qty,
            ProductGid = this.ProductGid,
            InternalGid = this.InternalGid
            };

        /// <summary>
        /// Changes this line in place and returns it, so calls can be chained when building lines.
        /// </summary>
        public PromoInvoiceDetail WithQtyPrice (int q, decimal price)
            {
            Qty = q; 
            ProductPrice = price;
            return this;
            }

        /// <summary>
        /// Records the promotion entry and sets the discount directly; a later UpdateTotals
        /// replaces that discount with the sum of the line's promotion entries.
        /// </summary>
        public PromoInvoiceDetail AsPromoWithDiscount (decimal discountAmount, string code = "", int seq = 1)
            {
            SetPromoItem (code, seq, discountAmount);
            ProductDiscountAmount = discountAmount;
            return this;
            }

        /// <summary>
        /// Builds a line with a fresh InternalGid and no promotion entries, even when
        /// discountAmount is given.
        /// </summary>
        public static PromoInvoiceDetail For (string styleNumber, string vendorName, int qty, decimal price, Guid detailGid, Guid locGid, decimal discountAmount = 0)
            {
            return new PromoInvoiceDetail {ProductStyleNumber = styleNumber, ProductVendorName = vendorName, Qty = qty, ProductPrice = price, InvoideDetailGid = detailGid, LocationGid = locGid, ProductDiscountAmount = discountAmount};
            }
        }


    /// <summary>
    /// One promotion stacked on a line; StackOrder records the order in which codes were added to
    /// that line.
    /// </summary>
    public class PromoInvoiceDetailPromo 
        {
        public int StackOrder {get;set;}
        public string Code {get;set;}
        public int Sequence {get;set;}
        public decimal DiscountAmount {get;set;}
        }


    /// <summary>
    /// Applies promotions to stored invoices through sessions from the given IAppSession.
    /// </summary>
    public class PromotionsCalculatorService
        {
        private IAppSession _appSession;

        public PromotionsCalculatorService(IAppSession appSession)
            {
            _appSession = appSession;
            }

        public PromoInvoice CalculatePromo (PromoInvoice invoice)
            {


            return null;
            }


        /// <summary>
        /// Calcuates a promo based on a PromoInvoice. Essentially a transaction that is passed back and forth. 
        /// 
        /// Take a pure PromoInvoice with the list of SKUs. Each SKU is separate in the list (Not grouped by qty).
        /// </summary>
        /// <param name="invoice"></param>
        /// <returns></returns>
        public PromoInvoice CalculatePromo (PromoInvoice invoice, Promotion promo)
            {
            var inv = invoice.Copy();

            inv.ClearPromotions (promo.comments);

            return null;
            }



        /// <summary>
        /// Returns code-to-title pairs for promotions whose start date is on or before now and
        /// whose end date is today or later. ToDictionary throws if two such promotions share a
        /// code. The unit of work is disposed when the method returns.
        /// </summary>
        public Dictionary<string, string> GetActivePromotions ()
            {
            using var uow = this._appSession.BeginUnitOfWork();
            var promos = uow.Query<Promotion>().Where(p=>
                p.StartDate.Date <= DateTime.Now && 
                p.EndDate.Date >= DateTime.Now.Date)
                .Select(p=> new { Code = p.Code, Title = p.Title})
                .ToDictionary(k => k.Code, v=> v.Title);
            return promos;
            }


        /// <summary>
        /// Returns null when no promotion has the code. The session is disposed before the
        /// promotion is returned.
        /// </summary>
        public Promotion GetPromotionWithCode (string code)
            {
            Promotion promo = null;

            using (var session = this._appSession.BeginNewSession())
                {
                promo = session.Query<Promotion>().FirstOrDefault(p=>p.Code == code);
                }

            return promo;
            }

        /// <summary>
        /// Does nothing once the invoice no longer accepts products; otherwise drops the code and
        /// resets every line's discount.
        /// </summary>
        public void ClearPromotionsFromInvoice (Invoice invoice)
            {
            if (!invoice.CanAddProductsToInvoice()) return;
            invoice.PromotionCode = "";
            this.WipeAllDiscountsFromInvoice(invoice);
            }

        /// <summary>
        /// Resets every line to list price with no discount and no promotion entries.
        /// </summary>
        public void  WipeAllDiscountsFromInvoice (Invoice invoice)
            {
            if (!invoice.CanAddProductsToInvoice()) return;

            foreach (var idet in invoice.details)
                {
                idet.discountAmount = 0;
                idet.discountPercent = 0;
                idet.discountType = InvoiceDetail.DiscountType.None;
                idet.price = idet.listPrice;
                idet.ClearPromotions();
                }
            }

        /// <summary>
        /// Rebuilds the invoice's promotion discounts from scratch. A null code stops here, but an
        /// empty code goes on to the lookup; a code that finds no promotion is cleared, and all
        /// discounts are wiped.
        /// </summary>
        public void RecalcuatePromotionOnInvoice (Invoice invoice)
            {
            if (!invoice.CanAddProductsToInvoice()) return;

            // first clear all discounts and rollup details
            if (invoice.PromotionCode == null) return;

            // The order matters: wiping first puts prices back to list, and rolling up leaves one
            // line per product and location, so the promotion sees full quantities and
            // undiscounted prices.
            this.WipeAllDiscountsFromInvoice  (invoice);
            this.RollupInvoiceDetails (invoice);
            invoice.CalculateTotals ();


            // get the promotion
            Promotion promo = this.GetPromotionWithCode (invoice.PromotionCode);

            if (promo != null)
                {
                // Lines without a product or location, and gift products, are left out. Each line
                // is priced at the product's tax-inclusive price for tax-inclusive promotions,
                // otherwise at the line price, which the wipe has reset to list price.
                var promoInvoice = new PromoInvoice {
                    Details = invoice.details
                                .Where (p=> p.product != null && p.location != null && (int)p.product.productType != (int)Galtefen.Charm.Objects.Specs.Store.Inventory.ProductType.Gift)
                                .Select (idet => new PromoInvoiceDetail {
                        ProductStyleNumber = idet.product.styleNumber, 
                        ProductVendorName = idet.product.vendor?.name ?? "", 
                        InvoideDetailGid = idet.gid,
                        LocationGid = idet.location.Gid,
                        ProductPrice = promo.IsTaxInclusive ? idet.product.PriceWithTax : idet.price,
                        Qty = idet.qty,
                        ProductGid = idet.product.Gid
                        }).ToList()
                    };

                var priomoInvoice = promo.CalculatePromo (promoInvoice, true);

                foreach (PromoInvoiceDetail pdet in priomoInvoice.Details)
                    {
                    // Lines split off by the promotion carry Guid.Empty and match nothing, so a
                    // new invoice line is created for them.
                    InvoiceDetail idet = invoice.details.FirstOrDefault (id => id.gid == pdet.InvoideDetailGid);

                    // new products are added to the invoice here - no idet present
                    if (idet == null)
                        {
                        // Product and location are taken from existing lines with the same ids;
                        // First throws if no such line exists.
                        Product product =  invoice.details.First (p=> p.product?.Gid == pdet.ProductGid).product;
                        ProductLocation location = invoice.details.First (p=> p.location?.Gid == pdet.LocationGid).location;
                        idet = invoice.CreateInvoiceDetailWithCurrentUser (product, location);
                        }

                    idet.ClearPromotions ();

                    // Lines marked with the promotion code or the code with "_S" appended are
                    // treated as promotion lines.
                    if (pdet.IsPromoItemForPromotion (promo.Code) || pdet.IsPromoItemForPromotion (promo.Code + "_S"))
                        {
                        if (pdet.ProductDiscountAmount > 0)
                            {
                            if (promo.IsTaxInclusive)
                                {
                                // For tax-inclusive promotions the discounted post-tax price is
                                // turned back into a pre-tax price, and the discount is list price
                                // minus that. For example, 110 less 11 is 99; if that is 90 before
                                // tax and the product price is 100, the discount is 10.
                                decimal finalPostTaxPrice = pdet.ProductPrice - pdet.ProductDiscountAmount;
                                decimal finalPreTaxPrice = invoice.TaxCalculator.PreTaxPriceFor(finalPostTaxPrice, idet.product.Taxable, idet.product.Taxable2);
                                idet.discountAmount = idet.product.price - finalPreTaxPrice;
                                }
                            else
                                {
                                idet.discountAmount = pdet.ProductDiscountAmount;
                                }
                            idet.discountType = InvoiceDetail.DiscountType.Fixed;
                            idet.discountPercent = 0;
                            idet.AddPromotion (promo.Code, 1, idet.discountAmount);
                            }
                        else
                            {
                            // Lines the promotion covers but does not discount still get an entry
                            // with a zero amount.
                            idet.AddPromotion (promo.Code, 1, 0.00m);
                            }
                        }
                    else
                        {
                        idet.discountAmount = 0;
                        idet.discountType = InvoiceDetail.DiscountType.None;
                        idet.discountPercent = 0;
                        }

                    // Price is always rebuilt from the product's list price, and quantity is taken
                    // from the promotion result, so a line that was split shrinks to its remaining
                    // quantity.
                    idet.listPrice = idet.product.price;
                    idet.price = idet.listPrice - idet.discountAmount;
                    idet.qty = pdet.Qty;
                    }

                invoice.CalculateTotals();
                }
            else
                {
                // clear promotion
                invoice.PromotionCode = null;
                this.WipeAllDiscountsFromInvoice  (invoice);
                }
            }


        /// <summary>
        /// If there are multiple line items for the same SKU they are combined. 
        /// 
        /// We do this so the quantities are accurate for promotion calculations.
        /// </summary>
        /// <param name="invoice"></param>
        public void RollupInvoiceDetails (Invoice invoice)
            {
            List<InvoiceDetail> destroyDetails = new List<InvoiceDetail>();
            List<InvoiceDetail> rollupDetails = new List<InvoiceDetail>();
            foreach (var det in invoice.details.Where (d=> d.product != null))
                {
                // look for a match
                InvoiceDetail match = rollupDetails.FirstOrDefault (id=> id.product.id == det.product.id && (id.location?.id ?? 0) == (det.location?.id ?? 0));

                if (match != null)
                    {
                    match.qty += det.qty;
                    destroyDetails.Add (det);
                    }
                else
                    {
                    rollupDetails.Add (det);
                    }
                }

            // Lines are removed only after the loop so the collection being enumerated is not
            // changed mid-iteration; each merged line is also deleted.
            foreach (var det in destroyDetails)
                {
                invoice.details.Remove (det);
                det.Delete();
                }
            }
        }
    }
