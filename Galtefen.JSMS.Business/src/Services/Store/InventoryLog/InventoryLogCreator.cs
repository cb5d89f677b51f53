/*
 * Works out which inventory log entries are still needed so that the posted log totals match the
 * inventory impact the current data calls for. Impacts and posted log rows are each collapsed into
 * one total per product and location, and the two sets are then compared pair by pair. Each
 * difference becomes a proposed record: a pair found only on the current side is proposed whole,
 * and a pair found only on the posted side is proposed negated. ProposedInventoryRecordList merges
 * proposals for the same pair and drops those whose four quantities all net to zero, while
 * InventoryImpactList builds the totals from log rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.Store.InventoryLog
{

    public class InventoryLogCreator
    {
        public IEnumerable<ProposedInventoryRecord> GetProposedLogRecords(IEnumerable<InventoryImpact> currentInventoryImpact,
            IEnumerable<ProductInventoryLog> postedRecords)
        {
            // Only log rows flagged as posted count toward the posted side, and they come back
            // already totalled per product and location.
            var postedInventoryImpact = ImpactFromLogRecords(postedRecords);
            return GetProposedLogRecords(currentInventoryImpact, postedInventoryImpact);
        }

        public IEnumerable<ProposedInventoryRecord> GetProposedLogRecords(IEnumerable<InventoryImpact> currentInventoryImpact,
            IEnumerable<InventoryImpact> postedInventoryImpact)
        {
            var ret = new ProposedInventoryRecordList();

            // Grouped returns a deferred query, so gci and gpi are regrouped each time the loops
            // below enumerate them; pairs still match because the Product and ProductLocation
            // references come from the input items.
            var gci = Grouped(currentInventoryImpact);
            var gpi = Grouped(postedInventoryImpact);

            foreach (var currentRec in gci)
            {
                // A pair present on both sides yields current minus posted; for example current
                // on-hand rows of 3 and 2 against a posted total of 4 give a proposal of +1, while
                // a posted total of 5 gives null, which Add ignores.
                foreach (var g in gpi.Where(p => p.Product == currentRec.Product && p.ProductLocation == currentRec.ProductLocation))
                {
                    ret.Add(CreateNeededLogRecord(currentRec, g));
                }
            }

            // Pairs with no posted counterpart are proposed in full, since nothing has been logged
            // for them yet.
            foreach (var c in gci.Where(ci => !gpi.Any(pi => pi.ProdAndLocMatch(ci))))
            {
                ret.Add(CreateNeededLogRecord(c, null));
            }

            // Pairs that were logged but are no longer in the current impact are reversed: a
            // posted on-hand of 2 becomes a proposal of -2.
            foreach (var p in gpi.Where(pi => !gci.Any(ci => ci.ProdAndLocMatch(pi))))
            {
                ret.Add(CreateNeededLogRecord(null, p));
            }

            // Summary hides rows whose merged quantities all came to zero, so an unchanged
            // inventory yields an empty sequence.
            return ret.Summary();
        }

        /// <summary>
        /// Returns null when there is nothing to propose: both inputs null, or a difference of zero
        /// in all four quantities. Whichever input is given must carry a Product and a
        /// ProductLocation, or ArgumentNullException is thrown.
        /// </summary>
        public ProposedInventoryRecord CreateNeededLogRecord(InventoryImpact currentImpact, InventoryImpact postedImpact)
        {
            if (currentImpact == null && postedImpact == null) { return null; }
            if (postedImpact != null)
            {
                if (postedImpact.Product == null)
                {
                    throw new ArgumentNullException("postedImpact.Product");
                }
                if (postedImpact.ProductLocation == null)
                {
                    throw new ArgumentNullException("postedImpact.ProductLocation");
                }
            }
            if (currentImpact != null)
            {
                if (currentImpact.Product == null)
                {
                    throw new ArgumentNullException("currentImpact.Product");
                }
                if (currentImpact.ProductLocation == null)
                {
                    throw new ArgumentNullException("currentImpact.ProductLocation");
                }
            }

            if (postedImpact == null)
            {
                // really just creating a new currentImpactrec
                return new ProposedInventoryRecord
                {
                    Product = currentImpact.Product,
                    ProductLocation = currentImpact.ProductLocation,
                    QtyOnHand = currentImpact.QtyOnHand,
                    QtyOnOrderReserved = currentImpact.QtyOnOrderReserved,
                    QtyOnHandReserved = currentImpact.QtyOnHandReserved,
                    QtyOnOrder = currentImpact.QtyOnOrder
                };
            }

            if (currentImpact == null)
            {
                // create a new currentImpact opposite of the posted ones
                return new ProposedInventoryRecord
                {
                    Product = postedImpact.Product,
                    ProductLocation = postedImpact.ProductLocation,
                    QtyOnHand = postedImpact.QtyOnHand * -1,
                    QtyOnOrder = postedImpact.QtyOnOrder * -1,
                    QtyOnOrderReserved = postedImpact.QtyOnOrderReserved * -1,
                    QtyOnHandReserved = postedImpact.QtyOnHandReserved * -1
                };
            }

            // the below shouldn't happen
            if (currentImpact.Product != postedImpact.Product)
            {
                // Inputs for different pairs are rejected with ArgumentException, since a
                // difference only makes sense within one product and location.
                throw new ArgumentException("Products don't match");
            }
            if (currentImpact.ProductLocation != postedImpact.ProductLocation)
            {
                throw new ArgumentException("Product Locations don't match");
            }

            // create a new record holding the difference between the current and the posted impact
            var ret = new ProposedInventoryRecord
            {
                Product = currentImpact.Product,
                ProductLocation = currentImpact.ProductLocation,
                QtyOnHand = currentImpact.QtyOnHand - postedImpact.QtyOnHand,
                QtyOnHandReserved = currentImpact.QtyOnHandReserved - postedImpact.QtyOnHandReserved,
                QtyOnOrder = currentImpact.QtyOnOrder - postedImpact.QtyOnOrder,
                QtyOnOrderReserved = currentImpact.QtyOnOrderReserved - postedImpact.QtyOnOrderReserved
            };

            // A zero difference in every quantity means the posted log already matches, so null is
            // returned instead of an empty record.
            if (ret.QtyOnHand != 0 || ret.QtyOnHandReserved != 0 || ret.QtyOnOrder != 0 || ret.QtyOnOrderReserved != 0)
            {
                return ret;
            }

            return null;
        }

        public IEnumerable<InventoryImpact> Grouped(IEnumerable<InventoryImpact> items)
        {
            // Groups by the Product and ProductLocation pair, compared through the anonymous key's
            // Equals, and sums each of the four quantities into a new InventoryImpact; the input
            // items are left unchanged.
            return items.GroupBy(i => new { i.Product, i.ProductLocation })
                         .Select(g => new InventoryImpact
                         {
                             Product = g.Key.Product,
                             ProductLocation = g.Key.ProductLocation,
                             QtyOnHand = g.Sum(i => i.QtyOnHand),
                             QtyOnHandReserved = g.Sum(i => i.QtyOnHandReserved),
                             QtyOnOrderReserved = g.Sum(i => i.QtyOnOrderReserved),
                             QtyOnOrder = g.Sum(i => i.QtyOnOrder)
                         });
        }

        public IEnumerable<InventoryImpact> ImpactFromLogRecords(IEnumerable<ProductInventoryLog> logRecords)
        {
            var ret = new InventoryImpactList();

            // Non-posted log rows are skipped entirely. Each posted row's quantities are added
            // into the running total for its location and product, and the totals then go through
            // Grouped so the result has the same shape as the current side.
            foreach (var p in logRecords.Where(p => p.posted == true))
            {
                var i = ret.GetOrCreateFor(p.productLocation, p.product);
                i.QtyOnHand += p.qtyOnHand;
                i.QtyOnHandReserved += p.qtyOnHandReserved;
                i.QtyOnOrder += p.qtyOnOrder;
                i.QtyOnOrderReserved += p.qtyOnOrderReserved;
            }
            return this.Grouped(ret);
        }
    }

    public class ProposedInventoryRecord
    {
        public Product Product { get; set; }
        public ProductLocation ProductLocation { get; set; }
        public int QtyOnHand { get; set; }
        public int QtyOnHandReserved { get; set; }
        public int QtyOnOrder { get; set; }
        public int QtyOnOrderReserved { get; set; }
    }

    public class ProposedInventoryRecordList : List<ProposedInventoryRecord>
    {
        /// <summary>
        /// Hides List.Add with new, so merging happens only when the call goes through a
        /// ProposedInventoryRecordList reference; calls through List or an interface reach the base
        /// Add. Null items are dropped, and the first item for a pair is copied into a fresh record
        /// rather than stored, so later merges never alter the caller's object.
        /// </summary>
        public new void Add(ProposedInventoryRecord item)
        {
            if (item == null) { return; }

            var matched = this.FirstOrDefault(r => r.Product == item.Product && r.ProductLocation == item.ProductLocation);
            if (matched == null)
            {
                matched = new ProposedInventoryRecord { Product = item.Product, ProductLocation = item.ProductLocation };
                base.Add(matched);
            }
            matched.QtyOnHand += item.QtyOnHand;
            matched.QtyOnHandReserved += item.QtyOnHandReserved;
            matched.QtyOnOrder += item.QtyOnOrder;
            matched.QtyOnOrderReserved += item.QtyOnOrderReserved;
        }

        /// <summary>
        /// Lazily filters out merged rows whose four quantities are all zero, such as +3 and -3 for
        /// the same pair.
        /// </summary>
        public IEnumerable<ProposedInventoryRecord> Summary()
        {
            return this.Where(p => p.QtyOnHand != 0 || p.QtyOnHandReserved != 0
                          || p.QtyOnOrder != 0 || p.QtyOnOrderReserved != 0);
        }
    }

    public class InventoryImpact
    {
        public Product Product { get; set; }
        public ProductLocation ProductLocation { get; set; }
        public int QtyOnHandReserved { get; set; }
        public int QtyOnOrderReserved { get; set; }
        public int QtyOnHand { get; set; }
        public int QtyOnOrder { get; set; }

        public bool ProdAndLocMatch(InventoryImpact other)
        {
            return Product == other.Product && ProductLocation == other.ProductLocation;
        }

        /// <summary>
        /// Equal only when the pair and all four quantities match; null and other types are never
        /// equal.
        /// </summary>
        public override bool Equals(object obj) // so we can get distinct to work
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var o = ((InventoryImpact)obj);
            if (o.Product != this.Product) { return false; }
            if (o.ProductLocation != this.ProductLocation) { return false; }
            if (o.QtyOnHand != this.QtyOnHand) { return false; }
            if (o.QtyOnHandReserved != this.QtyOnHandReserved) { return false; }
            if (o.QtyOnOrder != this.QtyOnOrder) { return false; }
            if (o.QtyOnOrderReserved != this.QtyOnOrderReserved) { return false; }

            return true;
        }
        /// <summary>
        /// Uses only the two ids, so objects that are equal under Equals always share a hash; for
        /// product id 2 and location id 3 the hash is 2*251+3*251 = 1255. Product and
        /// ProductLocation must be non-null here, or a NullReferenceException is thrown.
        /// </summary>
        public override int GetHashCode()
        {
            // need this to get distinct to work.
            return Product.id * 251 + ProductLocation.id * 251;
        }
    }

    public class InventoryImpactList : List<InventoryImpact>
    {
        /// <summary>
        /// Searches linearly by location and product using ==; when no match exists it appends a
        /// new impact with all quantities at zero and returns it, so callers can add to it
        /// directly.
        /// </summary>
        public InventoryImpact GetOrCreateFor(ProductLocation location, Product product)
        {
            InventoryImpact found = this.FirstOrDefault(x => x.ProductLocation == location && x.Product == product);
            if (found == null)
            {
                found = new InventoryImpact { Product = product, ProductLocation = location };
                Add(found);
            }

            return found;
        }

    }
}
