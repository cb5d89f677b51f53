/*
 * Moves product stock between locations by posting inventory adjustments in an XPO session, and
 * reads on-hand quantities from ProductListByLocation rows. DTO-based moves go through
 * ProcessMoveRequest, which checks the request and turns its GUIDs into entities before calling
 * the private moveProduct overloads. List-based moves call the public moveProduct directly, and a
 * caller can first run canMoveAllProdQty to flag items that are short of stock. Each product moved
 * gets its own adjustment, which holds one move and is posted at once. All queries and adjustments
 * share the session and AppSession given to the constructor.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services
{
    public class MoveManager
    {
        /// <summary>
        /// Every query and every adjustment goes through this session, so all the work happens in
        /// the caller's unit of work.
        /// </summary>
        Session _xpoSession;
        private readonly IAppSession _appSession;

        public MoveManager(Session xpoSession, IAppSession appSession)
        {
            _xpoSession = xpoSession;
            _appSession = appSession;
        }

        /// <summary>
        /// Returns the first product whose style number matches, or null if none does. If several
        /// match, the order of the query decides which one is returned.
        /// </summary>
        public Product getProductByStyleNumber(string p)
        {
            return _xpoSession.Query<Product>().FirstOrDefault(p1 => p1.styleNumber == p);
        }

        /// <summary>
        /// True when any row exists for this product and location, even one with zero on hand. prd
        /// must not be null, because its id is read.
        /// </summary>
        public bool productExistsInLocation(Product prd, int p)
        {
            if (_xpoSession.Query<ProductListByLocation>().FirstOrDefault(ll => ll.productId == prd.id && ll.locationId == p)!=null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Posts one adjustment per item, in list order, and does not check stock itself. If a post
        /// throws, the adjustments before it have already been posted.
        /// </summary>
        public void moveProduct(List<ProductMove> itemsToMove, int fromLocationId, int toLocationId, string comments)
        {
            foreach(ProductMove pm in itemsToMove){
                moveProduct(pm.prd, pm.qty, fromLocationId, toLocationId,comments);
            }
        }


        /// <summary>
        /// Checks run in this order: both location GUIDs non-empty, quantity positive, both
        /// locations found, locations different, product found. The first failing check is reported
        /// through ValidationFailedException.throwSingle. The move is made with no comments, so the
        /// default comment text is used.
        /// </summary>
        public void ProcessMoveRequest(ProductMoveRequestDTO dto)
        {
            // Find the from and to productLocation by id
            // validate that both exists 
            // validate that they are not the same 

            // Look up the from  product location
            if (dto.fromProductLocationGid.Equals(Guid.Empty))
            {
                ValidationFailedException.throwSingle("VF", "Invalid From Guid");
            }
            if (dto.toProductLocationGid.Equals(Guid.Empty))
            {
                ValidationFailedException.throwSingle("VF", "Invalid To Guid");
            }
            // A quantity of 0 or any negative value is rejected here, so only moves of at least
            // one unit get through.
            if (dto.qtyToMove <= 0)
            {
                ValidationFailedException.throwSingle("VF", "Invalid Quantity");
            }
            ProductLocation fromLoc = _xpoSession.Query<ProductLocation>().FirstOrDefault(pl => pl.Gid == dto.fromProductLocationGid);
            if (fromLoc == null) ValidationFailedException.throwSingle("VF", "Unable to find from location");
            ProductLocation toLoc = _xpoSession.Query<ProductLocation>().FirstOrDefault(pl => pl.Gid == dto.toProductLocationGid);
            if (toLoc == null) ValidationFailedException.throwSingle("VF", "Unable to find to location");
            // Compares the database ids after both lookups, so two different GUIDs that resolve to
            // the same location are still rejected.
            if (toLoc.id == fromLoc.id)
            {
                ValidationFailedException.throwSingle("VF", "Can't move from same location to same location");
            }
            // productGid is not checked against Guid.Empty; an empty or unknown GUID is caught by
            // the null check that follows.
            Product prd = _xpoSession.Query<Product>().FirstOrDefault(p => p.Gid == dto.productGid);
            if (prd == null)
            {
                ValidationFailedException.throwSingle("VF", "Can't find product");
            }
            // No on-hand quantity check is made on this path before the adjustment is posted.
            moveProduct(prd, dto.qtyToMove, fromLoc.id, toLoc.id);
        }



        private void moveProduct(Product product, int qty, int fromLocationId, int toLocationId)
        {
            moveProduct(product,qty,fromLocationId,toLocationId,null);

        } 

        /// <summary>
        /// A null or empty comment becomes "Move Inventory Adjustment". The product and both
        /// locations are queried again by id in the same session, then added as one move and
        /// posted.
        /// </summary>
        private void moveProduct(Product product, int qty, int fromLocationId, int toLocationId, string comments)
        {
            ProductInventoryAdjustment adjustment = ProductInventoryAdjustment.CreateNew(_xpoSession,_appSession, Galtefen.Charm.Objects.DTO.Inventory.ProductInventoryAdjustmentType.moveProductRequest);
            adjustment.comments = string.IsNullOrEmpty(comments) ? "Move Inventory Adjustment" : comments;
            adjustment.AddMove(
                getProductById(product.id),
                getLocationById(fromLocationId),
                getLocationById(toLocationId),
                qty
            );
            adjustment.Post();
        }

        private ProductLocation getLocationById(int l)
        {
            return _xpoSession.Query<ProductLocation>().FirstOrDefault(ll => ll.id == l);
        }

        private Product getProductById(int p)
        {
            return _xpoSession.Query<Product>().FirstOrDefault(prd => prd.id == p);
        }

        /// <summary>
        /// Goes through every item instead of stopping at the first short one, so each short item
        /// gets qtyError set. Flags already set on items that now pass are not cleared. For
        /// example, 3 on hand and a request for 5 flags that item and returns false.
        /// </summary>
        public bool canMoveAllProdQty(List<ProductMove> itemsToMove, int fromLocationId, int toLocationId)
        {
            bool returnVal = true;
            foreach (ProductMove pm in itemsToMove)
            {
                if (getCurrentProductQty(pm.prd.id, fromLocationId) < pm.qty)
                {
                    pm.qtyError = true;
                    returnVal = false;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// A missing row counts as 0 on hand, so a product that has no row at the location fails
        /// any positive quantity.
        /// </summary>
        private int getCurrentProductQty(int p, int fromLocationId)
        {
            ProductListByLocation plbl = _xpoSession.Query<ProductListByLocation>().FirstOrDefault(pl => pl.locationId == fromLocationId && pl.productId == p);

            if (plbl != null)
            {
                return plbl.qtyOnHand;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Delegates to RefData built on the same session.
        /// </summary>
        public ProductLocation getDefaultLocation()
        {
           
            RefData data = new RefData(_xpoSession);
            return data.getInventoryDefaultLocation();
        }


        /// <summary>
        /// Gives the same result as getCurrentProductQty but takes a Product; a product with no row
        /// at the location returns 0.
        /// </summary>
        public int getLocationTotal(int _fromLocation, Galtefen.JSMS.Business.Model.Product prd)
        {
            return getTotalForLocation(_fromLocation, prd);
            
        }

        private int getTotalForLocation(int _fromLocation, Product prd)
        {
            ProductListByLocation plbl = _xpoSession.Query<ProductListByLocation>().FirstOrDefault(pl => pl.locationId == _fromLocation && pl.productId == prd.id);
            if (plbl != null)
            {
                return plbl.qtyOnHand;
            }
            else
            {
                return 0;
            }
        }
    }
}
