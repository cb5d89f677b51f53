/*
 * Maps each row of the persistent source named viewProductList to a product summary. The fields
 * cover identifiers, style, title, cost and price, vendor and department, several quantity
 * columns, tax flags and amounts, match information and a web quantity. Every member is a plain
 * auto-property loaded from its column, so this class computes nothing. Values that look derived,
 * such as qtyTimesCost or PriceWithTax, arrive exactly as the source stores them.
 */
using DevExpress.Xpo;
using System;
using Galtefen.Charm.Objects.Specs.Store.Inventory;

namespace Galtefen.JSMS.Business.Model.listViews
{
    /// <summary>
    /// The name given to Persistent is what XPO reads from; the class name is not used for the
    /// mapping.
    /// </summary>
    [Persistent("viewProductList")]
    public class ProductList : XPLiteObject
    {
        public ProductList(Session s)
            : base(s)
        {
        }

        [Key]
        public int id
        {
            get;
            set;
        }

        public Guid gid
        {
            get;
            set;
        }

        public string styleNumber
        {
            get;
            set;
        }

        public string title
        {
            get;
            set;
        }
        
        public decimal cost
        {
            get;
            set;
        }

        public decimal price
        {
            get;
            set;
        }
        
        public string vendor
        {
            get;
            set;
        }
        
        public string department
        {
            get;
            set;
        }
        
        public int qtyOnHand
        {
            get;
            set;
        }
        
        public int qtyOnHandReserved
        {
            get;
            set;
        }
        
        public int qtyOnOrder
        {
            get;
            set;
        }

        public int qtyOnOrderReserved
        {
            get;
            set;
        }
        
        public bool Active
        {
            get;
            set;
        }

        /// <summary>
        /// Read as stored, not computed here from qtyOnHand and cost, so any change to how it is
        /// derived belongs in the source, not in this class.
        /// </summary>
        public decimal qtyTimesCost
        {
            get;
            set;
        }

        public decimal qtyTimesCostIgnoringNegative
        {
            get;
            set;
        }

        public int totalOnHand
        {
            get;
            set;
        }
        
        public string vendorSku
        {
            get;
            set;
        }

        /// <summary>
        /// XPO maps the stored column onto the ProductType enum, so stored values have to
        /// correspond to that enum's values.
        /// </summary>
        public ProductType productType
        {
            get;
            set;
        }

        public string bin
        {
            get;
            set;
        }

        public string ean
        {
            get;
            set;
        }


        public string release
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a row with no recorded match attempt loads as null instead of a default
        /// DateTime.
        /// </summary>
        public DateTime? lastMatchAttempt
        {
            get;
            set;
        }

        public bool lastMatchSuccess
        {
            get;
            set;
        }

        public decimal PriceWithTax
         {
             get;
             set;
         }

        public string ExternalItemNumber
        {
            get;
            set;
        }

        public bool Taxable
        {
            get;
            set;
        }

        public bool Taxable2
        {
            get;
            set;
        }

        public decimal TaxAmount
        {
            get;
            set;
        }

        public decimal TaxAmount2
        {
            get;
            set;
        }

        public int webQty
        {
            get;
            set;
        }
    }

}
